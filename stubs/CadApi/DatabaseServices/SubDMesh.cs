// Stand-in for the host CAD program's API: a polygon mesh entity (vertices and a flat face list: count, then that many indices).
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class SubDMesh : Entity
    {
        [DrawingField]
        private List<Point3d> vertices = new List<Point3d>();
        [DrawingField]
        private List<int> faces = new List<int>();

        public SubDMesh() { }

        public int SmoothLevel { get; set; }

        public Point3dCollection Vertices => new Point3dCollection(vertices.ToArray());

        public Int32Collection FaceArray => new Int32Collection(faces);

        public int NumberOfVertices => vertices.Count;

        public void SetSubDMesh(Point3dCollection vertexArray, Int32Collection indexArray, int smoothLevel)
        {
            vertices = vertexArray.Cast<Point3d>().ToList();
            faces = indexArray.ToList();
            SmoothLevel = smoothLevel;
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                if (vertices.Count == 0)
                    return base.GeometricExtents;
                var ext = new Extents3d(vertices[0], vertices[0]);
                foreach (var v in vertices)
                    ext.AddPoint(v);
                return ext;
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            vertices = vertices.Select(v => v.TransformBy(transform)).ToList();
        }

        protected override void AfterClone()
        {
            vertices = new List<Point3d>(vertices);
            faces = new List<int>(faces);
        }
    }
}
