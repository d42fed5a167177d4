// Stand-in for the civil layer: a triangulated (TIN) surface.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class TinSurface : Surface, ITinSurface
    {
        [DrawingField]
        private List<ObjectId> pointGroupIds = new List<ObjectId>();

        /// <summary>The points the surface is triangulated from (fewer than three make no triangle).</summary>
        [DrawingField]
        private List<Point3d> points = new List<Point3d>();

        /// <summary>The points each point group gave the surface when it was added, in the order of the groups.</summary>
        [DrawingField]
        private List<List<Point3d>> pointsOfGroups = new List<List<Point3d>>();

        public TinSurface() { }

        internal List<ObjectId> PointGroupIds => pointGroupIds;

        /// <summary>A 3D face a triangle, with this surface's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            var corners = TriangleCorners;
            for (int i = 0; i + 2 < corners.Count; i += 3)
            {
                var face = new Face(corners[i], corners[i + 1], corners[i + 2], corners[i + 2], true, true, true, true);
                face.SetPropertiesFrom(this);
                entitySet.Add(face);
            }
        }

        /// <summary>Creates an empty TIN surface with the name in the model space of the drawing.</summary>
        public static ObjectId Create(Database database, string surfaceName)
        {
            return AddToModelSpace(database, new TinSurface { Name = surfaceName });
        }

        /// <summary>The point groups the surface is built from.</summary>
        public SurfaceDefinitionPointGroups PointGroupsDefinition => new SurfaceDefinitionPointGroups(this);

        /// <summary>The points of the surface, each place once.</summary>
        public IList<TinSurfaceVertex> Vertices => points.Distinct().Select(p => new TinSurfaceVertex(p)).ToList();

        /// <summary>Takes the vertices off the surface and triangulates the rest again.</summary>
        public void DeleteVertices(IEnumerable<TinSurfaceVertex> vertices)
        {
            var gone = vertices.Select(v => v.Location).ToList();
            SetPoints(points.Where(p => !gone.Contains(p)));
        }

        internal void AddPointsOf(ObjectId pointGroupId)
        {
            var added = GroupPoints(pointGroupId).ToList();
            pointsOfGroups.Add(added);
            SetPoints(points.Concat(added));
        }

        /// <summary>Takes off the points the group at the index gave, where they were when it was added.</summary>
        internal void RemovePointsOf(int index)
        {
            var gone = pointsOfGroups[index];
            pointsOfGroups.RemoveAt(index);
            SetPoints(points.Where(p => !gone.Contains(p)));
        }

        private void SetPoints(IEnumerable<Point3d> newPoints)
        {
            points = newPoints.ToList();
            Retriangulate(points);
        }

        /// <summary>The places of the COGO points the group includes.</summary>
        private IEnumerable<Point3d> GroupPoints(ObjectId pointGroupId)
        {
            if (!(pointGroupId.GetObject(OpenMode.ForRead) is PointGroup group))
                return Enumerable.Empty<Point3d>();
            var cogoPoints = CivilDocument.GetCivilDocument(pointGroupId.Database ?? Database).CogoPoints;
            var result = new List<Point3d>();
            foreach (uint number in group.GetPointNumbers())
            {
                var id = cogoPoints.GetPointByPointNumber(number);
                if (!id.IsNull && id.GetObject(OpenMode.ForRead) is CogoPoint point)
                    result.Add(point.Location);
            }
            return result;
        }
    }
}
