using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using System;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// A Mesh element in AutoCAD.
    /// </summary>
    [RegisterForTrace]
    public class Mesh : Object
    {
        internal Autodesk.AutoCAD.DatabaseServices.SubDMesh TheSubDMesh => AcObject as Autodesk.AutoCAD.DatabaseServices.SubDMesh;

        internal Mesh(Autodesk.AutoCAD.DatabaseServices.SubDMesh subDMesh,
                      bool isDynamoOwned) : base(subDMesh, isDynamoOwned) { }

        #region Public Constructors

        /// <summary>
        /// Create a new Mesh from a Dynamo Mesh object.
        /// </summary>
        /// <param name="mesh">The Dynamo Mesh object.</param>
        /// <param name="layerName">The Layer Name to place the object.</param>
        /// <param name="block">The Block record space to place the object.</param>
        public static Mesh ByGeometry(Autodesk.DesignScript.Geometry.Mesh mesh,
                                      string layerName = "",
                                      [DefaultArgument("null")] Block block = null)
        {
            ArgumentNullException.ThrowIfNull(mesh, nameof(mesh));

            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            return CommonConstruct<Mesh, Autodesk.AutoCAD.DatabaseServices.SubDMesh>(
                layerName,
                block,
                (ctx) => new Autodesk.AutoCAD.DatabaseServices.SubDMesh(),
                (ctx, aMesh, existing) =>
                {
                    // A mesh that already exists is not edited when the graph re-runs: false makes
                    // CommonConstruct build a new mesh from the input in its place.
                    if (existing)
                    {
                        return false;
                    }

                    Autodesk.DesignScript.Geometry.Point[] points = mesh.VertexPositions;
                    Autodesk.DesignScript.Geometry.IndexGroup[] faces = mesh.FaceIndices;

                    Point3dCollection point3DCollection = new Point3dCollection();
                    foreach (Autodesk.DesignScript.Geometry.Point pnt in points)
                    { point3DCollection.Add(pnt.ToAc()); }
                    var faceList = new Autodesk.AutoCAD.Geometry.Int32Collection();
                    foreach (Autodesk.DesignScript.Geometry.IndexGroup face in faces)
                    {
                        // Each face is written as its vertex count followed by that many indices.
                        // A triangle adds 4 entries, for example 3,0,1,2, and a quad adds 5.
                        faceList.Add((int)face.Count); // Number of vertices in the face
                        faceList.Add((int)face.A); // Index of the first vertex
                        faceList.Add((int)face.B); // Index of the second vertex
                        faceList.Add((int)face.C); // Index of the third vertex
                        if (face.Count == 4)
                        {
                            faceList.Add((int)face.D); // Index of the fourth vertex (if quad face)
                        }
                    }
                    // The last argument is the smoothing level; 0 keeps the faces as given without
                    // subdivision.
                    aMesh.SetSubDMesh(point3DCollection, faceList, 0);


                    return true;
                });
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Dynamo Mesh Geometry from this AutoCAD mesh.
        /// </summary>
        [IsVisibleInDynamoLibrary(false)]
        public Autodesk.DesignScript.Geometry.Mesh Geometry => TheSubDMesh.ToMesh();

        #endregion

        #region Object overrides

        /// <summary>
        /// Construct a string representation of a Mesh.
        /// </summary>
        public override string ToString()
        {
            // The count reads the entity's stored vertices, not the source Dynamo mesh.
            return $"Mesh(Layer = {TheSubDMesh.Layer}, Vertices = {TheSubDMesh.Vertices.Count})";
        }

        #endregion
    }
}
