// Stand-in for the host CAD program's API: a three- or four-sided 3D face entity.
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Face : Entity
    {
        [DrawingField]
        private Point3d[] vertices = new Point3d[4];
        [DrawingField]
        private bool[] invisibleEdges = new bool[4];

        public Face() { }

        public Face(Point3d pt0, Point3d pt1, Point3d pt2, Point3d pt3, bool edge1Visibility, bool edge2Visibility, bool edge3Visibility, bool edge4Visibility)
        {
            vertices = new[] { pt0, pt1, pt2, pt3 };
            invisibleEdges = new[] { !edge1Visibility, !edge2Visibility, !edge3Visibility, !edge4Visibility };
        }

        public Point3d GetVertexAt(short index)
        {
            if (index < 0 || index > 3)
                throw new Exception(ErrorStatus.InvalidIndex);
            return vertices[index];
        }

        public void SetVertexAt(short index, Point3d point)
        {
            if (index < 0 || index > 3)
                throw new Exception(ErrorStatus.InvalidIndex);
            vertices[index] = point;
        }

        public bool IsEdgeVisibleAt(short index) => !invisibleEdges[index];

        public void MakeEdgeVisibleAt(short index) => invisibleEdges[index] = false;

        public void MakeEdgeInvisibleAt(short index) => invisibleEdges[index] = true;

        public override Extents3d GeometricExtents
        {
            get
            {
                var ext = new Extents3d(vertices[0], vertices[0]);
                foreach (var v in vertices)
                    ext.AddPoint(v);
                return ext;
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            for (int i = 0; i < 4; i++)
                vertices[i] = vertices[i].TransformBy(transform);
        }

        protected override void AfterClone()
        {
            vertices = (Point3d[])vertices.Clone();
            invisibleEdges = (bool[])invisibleEdges.Clone();
        }
    }
}
