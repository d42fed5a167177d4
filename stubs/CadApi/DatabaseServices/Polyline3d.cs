// Stand-in for the host CAD program's API: a 3D polyline whose vertices are objects it owns; enumerating it gives their ids.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline3d : Curve, IEnumerable
    {
        [DrawingField]
        private List<ObjectId> vertexIds = new List<ObjectId>();

        public Polyline3d() { }

        /// <summary>A polyline through the points, which it keeps as its positions until vertices are appended.</summary>
        public Polyline3d(Poly3dType polyType, Point3dCollection vertices, bool closed)
        {
            PolyType = polyType;
            Closed = closed;
            positions = vertices.Cast<Point3d>().ToList();
        }

        [DrawingField]
        private List<Point3d> positions = new List<Point3d>();

        public Poly3dType PolyType { get; set; } = Poly3dType.SimplePoly;

        public new bool Closed { get; set; }

        public double Length => GetDistanceAtParameter(EndParam);

        private List<Point3d> Positions()
            => vertexIds.Count == 0 && positions.Count > 0 ? positions : vertexIds.Select(id => database?.Find(id.OldId) as PolylineVertex3d)
                .Where(v => v != null && !v.IsErased).Select(v => v.Position).ToList();

        /// <summary>Adds the vertex to the polyline's database as an object the polyline owns.</summary>
        public ObjectId AppendVertex(PolylineVertex3d vertexToAppend)
        {
            if (database == null)
                throw new Exception(ErrorStatus.NoDatabase);
            database.TransactionManager.TopTransaction?.Keep(this);
            var id = database.AddObject(vertexToAppend, ObjectId);
            vertexIds.Add(id);
            return id;
        }

        /// <summary>Parameter i is vertex i; segments are straight.</summary>
        public override double EndParam
        {
            get
            {
                int n = Positions().Count;
                return n == 0 ? 0 : (Closed ? n : n - 1);
            }
        }

        public override Point3d GetPointAtParameter(double value)
        {
            var pts = Positions();
            return PolylineSegments.PointAt(pts, pts.Select(_ => 0.0).ToList(), Closed, value);
        }

        public override void TransformBy(Matrix3d transform)
        {
            foreach (var id in vertexIds)
                (database?.Find(id.OldId) as PolylineVertex3d)?.TransformBy(transform);
        }

        public IEnumerator GetEnumerator() => vertexIds.Where(id => !id.IsErased).ToList().GetEnumerator();

        protected override void AfterClone()
        {
            vertexIds = new List<ObjectId>();
        }
    }
}
