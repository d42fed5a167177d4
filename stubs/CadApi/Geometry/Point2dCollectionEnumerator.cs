// Stand-in for the host CAD program's API: walks the points of a 2D point list.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public sealed class Point2dCollectionEnumerator : IEnumerator<Point2d>
    {
        private readonly IList<Point2d> points;
        private int index = -1;

        internal Point2dCollectionEnumerator(IList<Point2d> points)
        {
            this.points = points;
        }

        public Point2d Current => points[index];

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++index < points.Count;

        public void Reset() => index = -1;

        public void Dispose() { }
    }
}
