/*
 * Exposes a Civil 3D TIN surface to Dynamo. Both constructors go through CommonConstruct with a
 * create callback and an edit callback; a flag captured by both callbacks records a name clash,
 * and the constructor throws only after CommonConstruct returns. The query members read triangles
 * and TIN statistics from the wrapped surface. The solid methods let Civil 3D build Solid3d
 * entities in the drawing, convert each to Dynamo geometry and erase the drawing copy. ExportMesh
 * rebuilds a Dynamo mesh by matching triangle corners to vertices through formatted coordinate
 * keys.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using CivilDB = Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DS = Autodesk.DesignScript.Geometry;
using DynamoServices;
using Autodesk.DesignScript.Interfaces;
using Autodesk.Civil.DynamoNodes.Resources;
using Point = Autodesk.DesignScript.Geometry.Point;
using Mesh = Autodesk.DesignScript.Geometry.Mesh;

namespace Autodesk.Civil.DynamoNodes
{
    [RegisterForTrace]
    public class TinSurface : Surface
    {
        /// <summary>
        /// Null when the wrapped object is not a Civil TIN surface; the members below dereference
        /// it directly.
        /// </summary>
        internal Autodesk.Civil.DatabaseServices.TinSurface TheTinSurface => this.AcObject as Autodesk.Civil.DatabaseServices.TinSurface;

        internal TinSurface(Autodesk.Civil.DatabaseServices.TinSurface aeccTinSurface, bool isDynamoOwned) : base(aeccTinSurface, isDynamoOwned)
        {
            
        }

        public static TinSurface ByCogoPointGroup(string cogoPointGroupName, 
                                                    string surfaceName,
                                                    string layerName = "",
                                                    [DefaultArgument("null")] Document? document = null)
        {
            // Null names throw at once, before any document work; a blank layer name instead falls
            // back to the context's current layer.
            _ = cogoPointGroupName ?? throw new ArgumentNullException("cogoPointGroupName");
            _ = surfaceName ?? throw new ArgumentNullException("surfaceName");

            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            /* Ensure document is valid */
            if (document == null || document.AcDocument?.Database == null)
            {
                // A missing document, or one without a database, is replaced by the current
                // document.
                document = Document.Current;
            }

            Autodesk.Civil.ApplicationServices.CivilDocument civilDoc = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(document.AcDocument?.Database);

            // The point group is looked up by name: a missing collection or name throws with the
            // name in the message, and a present but invalid id throws separately below.
            if (civilDoc.PointGroups == null || !civilDoc.PointGroups.Contains(cogoPointGroupName))
            {
                throw new Exception(string.Format(Resources.Resources.EXCEPTION_MESSAGE_NO_POINT_GROUP_WITH_NAME, cogoPointGroupName));
            }

            ObjectId pgId = civilDoc.PointGroups[cogoPointGroupName];
            if (!pgId.IsValid)
            {
                throw new Exception(Resources.Resources.EXCEPTION_MESSAGE_INVALID_POINT_GROUP);
            }

            // Set inside the callbacks and checked after CommonConstruct, because the create
            // callback can only signal a clash by returning null and the edit callback by
            // returning false.
            bool hasSurfaceWithSameName = false;

            #region Create new editor
            TinSurface aeccTinSurface = Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<TinSurface, Autodesk.Civil.DatabaseServices.TinSurface>(
                // Layer name
                layerName, document,
                // Create TheseObjects
                (ctx) =>
                {
                    // A name already used by a TIN surface makes creation return no surface
                    // instead of creating a second surface with that name.
                    hasSurfaceWithSameName = SelectionByQuery.IsNameUsed("TinSurface", surfaceName, document);
                    if (hasSurfaceWithSameName)
                    { return null; }
                    ObjectId id = Autodesk.Civil.DatabaseServices.TinSurface.Create(ctx.Database, surfaceName);
                    return ctx.Transaction.GetObject(id, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.TinSurface;
                },
                // Edit TheseObjects
                (ctx, surface, existing) =>
                {
                    // only set name if this surface already existed and dynamo didn't set it
                    // this is required because it's impossible to set the surface name until the surface is created,
                    // ( which cant happen until the Command object is up and running )
                    if (existing)
                    {
                        // An existing surface is renamed only when its name differs and the new
                        // name is free; otherwise the edit returns false and the flag makes the
                        // constructor throw.
                        if (surface.Name != surfaceName)
                        {
                            hasSurfaceWithSameName = SelectionByQuery.IsNameUsed("TinSurface", surfaceName, document);
                            if (!hasSurfaceWithSameName)
                            {
                                surface.Name = surfaceName;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        /* Remove existing point groups from surface */
                        for (int i = surface.PointGroupsDefinition.Count - 1; i >= 0; i--)
                        {
                            // Definitions are removed from the last index down, so each RemoveAt
                            // leaves the indices still to be visited unchanged; together with
                            // deleting the vertices, this clears the existing surface so it is
                            // rebuilt only from the new point group.
                            surface.PointGroupsDefinition.RemoveAt(i);
                        }

                        /* Remove all vertices before do rebuild */
                        surface.DeleteVertices(surface.Vertices);
                    }

                    /* Add point group to surface */
                    surface.PointGroupsDefinition.AddPointGroup(pgId);
                    
                    // True for a new surface or one just cleared above, so vertices are then added
                    // one by one from the point group's cogo points.
                    if (surface.Vertices == null || surface.Vertices.Count == 0)
                    {
                        PointGroup? pcPointGrp = ctx.Transaction.GetObject(pgId, OpenMode.ForRead) as PointGroup;
                        if (pcPointGrp == null)
                        {
                            throw new Exception(Resources.Resources.EXCEPTION_MESSAGE_INVALID_POINT_GROUP);
                        }

                        uint[]? pPntArray = pcPointGrp.GetPointNumbers();
                        if (pPntArray != null && pPntArray.Length > 0)
                        {
                            foreach (uint pntNum in pPntArray)
                            {
                                // Each point number is resolved through the document's cogo point
                                // collection; numbers whose id is invalid or whose object is not a
                                // CogoPoint are skipped, and the rest add their location as a
                                // vertex.
                                ObjectId updatedPntId = civilDoc.CogoPoints.GetPointByPointNumber(pntNum);
                                if (updatedPntId.IsValid)
                                {
                                    CivilDB.CogoPoint? cogoPnt = ctx.Transaction.GetObject(updatedPntId, OpenMode.ForRead) as CivilDB.CogoPoint;
                                    if (cogoPnt != null)
                                    {
                                        surface.AddVertex(cogoPnt.Location);
                                    }
                                }
                            }
                        }
                    }

                    // Every path that reaches here, new or existing surface, is rebuilt so the
                    // triangles reflect the added point group and vertices.
                    surface.Rebuild();
                    return true;
                });

            // The flag may have been set by either callback.
            if (hasSurfaceWithSameName)
            {
                throw new Exception(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATED_SURFACE_NAME);
            }
            #endregion

            return aeccTinSurface;
        }

        public static TinSurface ByName(string name)
        {
            // The current layer from GetCtxCurrentLayer is passed as the layer argument to
            // CommonConstruct.
            string layout = AutoCADUtility.GetCtxCurrentLayer();
            Document document = Document.Current;
            
            bool bSameName = false;
            #region Create new editor
            TinSurface aeccTinSurface = Autodesk.AutoCAD.DynamoNodes.Object.CommonConstruct<TinSurface, Autodesk.Civil.DatabaseServices.TinSurface>(
                // Layer name
                layout, document,
                // Create TheseObjects
                (ctx) =>
                {
                    bSameName = SelectionByQuery.IsNameUsed("TinSurface", name, document);
                    if (bSameName)
                    { return null; }
                    ObjectId id = Autodesk.Civil.DatabaseServices.TinSurface.Create(ctx.Database, name);
                    return ctx.Transaction.GetObject(id, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.TinSurface;
                },
                // Edit TheseObjects
                (ctx, surface, existing) =>
                {
                    // only set name if this surface already existed and dynamo didn't set it
                    // this is required because it's impossible to set the surface name until the surface is created,
                    // ( which cant happen until the Command object is up and running )
                    if (existing)
                    {
                        // An existing surface already carrying the name is accepted unchanged; a
                        // different name is applied only if no TIN surface uses it, otherwise the
                        // flag is set and the edit returns false.
                        if (surface.Name == name)
                        {
                            return true;
                        }
                        if (!SelectionByQuery.IsNameUsed("TinSurface", name))
                        {
                            surface.Name = name;
                        }
                        else
                        {
                            bSameName = true;
                            return false;
                        }
                    }
                    return true;
                });

            // Thrown after CommonConstruct so the create and edit clash paths end in the same
            // exception.
            if (bSameName)
                throw new System.Exception(Resources.Resources.EXCEPTION_MESSAGE_DUPLICATED_SURFACE_NAME);

            #endregion

            return aeccTinSurface;
        }

        public IList<PolyCurve> Triangles
        {
            get
            {
                IList<Point> pnts = new List<Point>();
                IList<PolyCurve> tri_edges = new List<PolyCurve>();

                // An empty triangle collection returns an empty list.
                TinSurfaceTriangleCollection tri = TheTinSurface.GetTriangles(false);
                if (tri.Count <= 0)
                {
                    return tri_edges;
                }

                // Each triangle becomes a closed PolyCurve through its vertex locations in
                // Vertex1, Vertex2, Vertex3 order; the point list is cleared and reused for every
                // triangle.
                foreach (var acTri in tri)
                {
                    pnts.Clear();
                    // Create the Dynamo PolyCurve
                    TinSurfaceVertex V1 = acTri.Vertex1;
                    TinSurfaceVertex V2 = acTri.Vertex2;
                    TinSurfaceVertex V3 = acTri.Vertex3;
                    Point newPnt = Point.ByCoordinates(V1.Location.X, V1.Location.Y, V1.Location.Z);
                    Point Bpnt = Point.ByCoordinates(V2.Location.X, V2.Location.Y, V2.Location.Z);
                    Point Cpnt = Point.ByCoordinates(V3.Location.X, V3.Location.Y, V3.Location.Z);
                    pnts.Add(newPnt);
                    pnts.Add(Bpnt);
                    pnts.Add(Cpnt);
                    tri_edges.Add(PolyCurve.ByPoints(pnts, true));
                }
                
                return tri_edges;
            }
        }

        /// <summary>
        /// Each statistic calls GetTinProperties afresh, so it reflects the surface at the moment
        /// it is read.
        /// </summary>
        public double MinTriangleArea => TheTinSurface.GetTinProperties().MinimumTriangleArea;

        public double MaxTriangleArea => TheTinSurface.GetTinProperties().MaximumTriangleArea;

        public double MinTriangleLength => TheTinSurface.GetTinProperties().MinimumTriangleLength;

        public double MaxTriangleLength => TheTinSurface.GetTinProperties().MaximumTriangleLength;

        /// <summary>
        /// Unlike the other statistics, this one reads through TheSurface and yields 0 when that is
        /// not an ITinSurface.
        /// </summary>
        public int TriangleCount => (TheSurface as ITinSurface)?.GetTinProperties().NumberOfTriangles ?? 0;

        // A TinSurface using too many Points composed of this surface will be huge and will 
        // consume too much time to process while generating slid with volume
        private const int MaxTinNumPoints = 100000;
        /// <summary>
        /// Each solid method compares the surface's triangle count with MaxTinNumPoints and throws
        /// before any solid is created when it is exceeded; for example 100001 triangles throws,
        /// 100000 proceeds.
        /// </summary>
        public List<DS.Solid> SolidsAtDepth(double depth)
        {
            var surfaces = new List<DS.Solid>();
            if (TheTinSurface.Triangles.Count > MaxTinNumPoints)
            {
                throw new InvalidOperationException(Resources.Resources.WARNING_MESSAGE_SURFACE_TOO_BIG);
            }
            // Civil is always given a positive depth; a negative input produces the same solids,
            // which are then moved up by the depth's magnitude. For example, depth -2 builds at depth
            // 2 and shifts each solid by (0, 0, 2).
            var positiveDepth = Math.Abs(depth);
            using (var autocadContext = new DocumentContext(this.TheSurface.Database))
            {
                // Civil 3D creates the solids in the drawing; each returned id is opened for write
                // in this context's transaction, and ids that are not Solid3d are skipped.
                var solidSurfaceIds = TheTinSurface.CreateSolidsAtDepth(positiveDepth, "0", 0);
                foreach (var solidId in solidSurfaceIds)
                {
                    var solid3d = autocadContext.Transaction.GetObject(solidId, OpenMode.ForWrite) as Solid3d;
                    if (solid3d != null)
                    {
                        DS.Solid solid;
                        if (depth < 0)
                        {
                            // The shift is applied to the drawing solid before ToSolid, so the
                            // converted Dynamo solid carries it.
                            var m = Matrix3d.Displacement(new Vector3d(0, 0, -depth));
                            solid3d.TransformBy(m);
                        }
                        solid = solid3d.ToSolid();
                        // The drawing solid is erased after conversion, so only the Dynamo copies
                        // are returned.
                        solid3d?.Erase();
                        surfaces.Add(solid);
                    }
                }
                return surfaces;
            }
        }

        public IList<DS.Solid> SolidsAtFixedElevation(double elevation)
        {
            var surfaces = new List<DS.Solid>();
            if (TheTinSurface.Triangles.Count > MaxTinNumPoints)
            {
                throw new InvalidOperationException(Resources.Resources.WARNING_MESSAGE_SURFACE_TOO_BIG);
            }
            using (var autocadContext = new DocumentContext(this.TheSurface.Database))
            {
                // Same flow as SolidsAtDepth without any shift: the elevation is passed through
                // unchanged, negative values included.
                var solidSurfaceIds = TheTinSurface.CreateSolidsAtFixedElevation(elevation, "0", 0);
                foreach (var solidId in solidSurfaceIds)
                {
                    var solid3d = autocadContext.Transaction.GetObject(solidId, OpenMode.ForWrite) as Solid3d;
                    if (solid3d != null)
                    {
                        var solid = solid3d.ToSolid();
                        solid3d?.Erase();
                        surfaces.Add(solid);
                    }
                }
                return surfaces;
            }
        }

        public List<DS.Solid> SolidsAtSurface(TinSurface bottomSurface)
        {
            var surfaces = new List<DS.Solid>();
            if (bottomSurface == null)
            {
                // A null bottom surface throws before the size check runs.
                throw new InvalidOperationException(Resources.Resources.WARNING_MESSAGE_BOTTOM_SURFACE_NOT_VALID);
            }
            if (TheTinSurface.Triangles.Count > MaxTinNumPoints)
            {
                throw new InvalidOperationException(Resources.Resources.WARNING_MESSAGE_SURFACE_TOO_BIG);
            }
            using (var autocadContext = new DocumentContext(this.TheSurface.Database))
            {
                // The bottom surface reaches Civil 3D by the id of its wrapped database object.
                var botSurface = bottomSurface.InternalDBObject as Autodesk.Civil.DatabaseServices.TinSurface;
                var solidSurfaceIds = TheTinSurface.CreateSolidsAtSurface(botSurface.Id, "0", 0);
                foreach (var solidId in solidSurfaceIds)
                {
                    var solid3d = autocadContext.Transaction.GetObject(solidId, OpenMode.ForWrite) as Solid3d;
                    if (solid3d != null)
                    {
                        var solid = solid3d.ToSolid();
                        solid3d?.Erase();
                        surfaces.Add(solid);
                    }
                }
                return surfaces;
            }
        }

        protected override DS.Geometry DoExportGeometry()
        {
            // Generic geometry export is refused; the message directs users to the Surface.Mesh
            // node.
            throw new NotImplementedException(string.Format(Resources.Resources.EXCEPTION_MESSAGE_USE_NODE_INSTEAD, "Surface.Mesh"));
        }

        [IsVisibleInDynamoLibrary(false)]
        internal Mesh ExportMesh()
        {
            var vertices = this.TheTinSurface.Vertices;
            // Keys are the X, Y and Z values formatted with N6: six decimals with the current
            // culture's group separators, so 1234.5 becomes 1,234.500000 under an English culture.
            // SortedList orders by key, and a vertex's mesh index is its key's position in that
            // order. Two vertices with the same key make Add throw ArgumentException.
            var pointHashes = new SortedList<string, Point>();
            foreach (var v in vertices.ToList())
            {
                pointHashes.Add($"{v.Location.X:N6},{v.Location.Y:N6},{v.Location.Z:N6}", v.Location.ToDyn());
            }

            var faces = this.TheTinSurface.GetTriangles(false).ToArray();

            var indices = new List<IndexGroup>();
            foreach (var tri in faces)
            {
                var vert1 = tri.Vertex1;
                var vert2 = tri.Vertex2;
                var vert3 = tri.Vertex3;
                // Each corner is matched by rebuilding the same N6 key, and IndexOfKey gives its
                // position, which lines up with pointHashes.Values passed to the mesh below.
                var index1 = pointHashes.IndexOfKey($"{vert1.Location.X:N6},{vert1.Location.Y:N6},{vert1.Location.Z:N6}");
                var index2 = pointHashes.IndexOfKey($"{vert2.Location.X:N6},{vert2.Location.Y:N6},{vert2.Location.Z:N6}");
                var index3 = pointHashes.IndexOfKey($"{vert3.Location.X:N6},{vert3.Location.Y:N6},{vert3.Location.Z:N6}");
                var indexGroup = IndexGroup.ByIndices((uint)index1, (uint)index2, (uint)index3);
                indices.Add(indexGroup);
            }

            return DS.Mesh.ByPointsIndexGroups(pointHashes.Values.ToArray(), indices.ToArray());
        }

        public override string ToString()
        {
            // For example, a surface named EG gives TinSurface(Name = EG).
            return $"TinSurface(Name = {this.TheSurface.Name})";
        }
    }
}
