// Stand-in for the host CAD program's API: a lightweight polyline with arc segments (bulges).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Polyline : Entity
    {
        [DrawingField]
        private List<Point2d> points = new List<Point2d>();
        [DrawingField]
        private List<double> bulges = new List<double>();
        [DrawingField]
        private List<double> startWidths = new List<double>();
        [DrawingField]
        private List<double> endWidths = new List<double>();

        public Polyline() { }

        public bool Closed { get; set; }

        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            points.Insert(index, pt);
            bulges.Insert(index, bulge);
            startWidths.Insert(index, startWidth);
            endWidths.Insert(index, endWidth);
        }

        /// <summary>
        /// Area enclosed by the polyline, taken as closed from its last vertex back to its first:
        /// the polygon through the vertices plus, for each arc segment, the circular segment its
        /// bulge adds (positive bulge, counterclockwise arc) or cuts away.
        /// </summary>
        public double Area
        {
            get
            {
                int count = points.Count;
                if (count < 2)
                    return 0.0;
                double twiceArea = 0.0;
                double arcs = 0.0;
                for (int i = 0; i < count; i++)
                {
                    Point2d p = points[i];
                    Point2d q = points[(i + 1) % count];
                    twiceArea += p.X * q.Y - q.X * p.Y;
                    double bulge = (i == count - 1 && !Closed) ? 0.0 : bulges[i];
                    if (bulge != 0.0)
                    {
                        double chord = p.GetDistanceTo(q);
                        double included = 4.0 * Math.Atan(Math.Abs(bulge));
                        double radius = chord / (2.0 * Math.Sin(included / 2.0));
                        double segment = radius * radius * (included - Math.Sin(included)) / 2.0;
                        arcs += Math.Sign(bulge) * segment;
                    }
                }
                return Math.Abs(twiceArea / 2.0 + arcs);
            }
        }

        protected override void AfterClone()
        {
            points = new List<Point2d>(points);
            bulges = new List<double>(bulges);
            startWidths = new List<double>(startWidths);
            endWidths = new List<double>(endWidths);
        }
    }
}
