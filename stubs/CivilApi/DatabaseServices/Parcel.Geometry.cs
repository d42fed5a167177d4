// Stand-in for the civil layer: a parcel's site and its boundary (a closed loop of lines and arcs), with the area and perimeter taken from it.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Parcel
    {
        /// <summary>The site the parcel belongs to.</summary>
        public ObjectId SiteId { get; set; }

        /// <summary>The boundary's vertices in order (plan x, y); the loop closes back to the first.</summary>
        public List<Point2d> BoundaryVertices { get; set; } = new List<Point2d>();

        /// <summary>The bulge of the segment leaving each vertex (0 for a line).</summary>
        public List<double> BoundaryBulges { get; set; } = new List<double>();

        /// <summary>The elevation the boundary is drawn at.</summary>
        public double Elevation { get; set; }

        public int SegmentCount => BoundaryVertices.Count < 2 ? 0 : BoundaryVertices.Count;

        public double BulgeAt(int index) => index < BoundaryBulges.Count ? BoundaryBulges[index] : 0.0;

        /// <summary>A closed polyline along the boundary at its elevation, with this parcel's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            var polyline = new Polyline { Closed = true, Elevation = Elevation };
            for (int i = 0; i < BoundaryVertices.Count; i++)
                polyline.AddVertexAt(i, BoundaryVertices[i], BulgeAt(i), 0, 0);
            polyline.SetPropertiesFrom(this);
            entitySet.Add(polyline);
        }

        public Point2d SegmentStart(int index) => BoundaryVertices[index];

        public Point2d SegmentEnd(int index) => BoundaryVertices[(index + 1) % BoundaryVertices.Count];

        /// <summary>The length of a boundary segment (chord for a line, arc length for an arc).</summary>
        public double SegmentLength(int index)
        {
            double chord = SegmentStart(index).GetDistanceTo(SegmentEnd(index));
            double bulge = BulgeAt(index);
            if (Math.Abs(bulge) < 1e-12)
                return chord;
            double delta = 4 * Math.Atan(Math.Abs(bulge));
            double radius = chord / (2 * Math.Sin(delta / 2));
            return radius * delta;
        }

        public double Perimeter
        {
            get
            {
                double sum = 0;
                for (int i = 0; i < SegmentCount; i++)
                    sum += SegmentLength(i);
                return sum;
            }
        }

        /// <summary>The area inside the boundary: the polygon's, plus (or minus) each arc's segment.</summary>
        public override double Area
        {
            get
            {
                if (SegmentCount < 3 && BoundaryVertices.Count < 2)
                    return 0.0;
                double twice = 0, arcs = 0;
                for (int i = 0; i < SegmentCount; i++)
                {
                    Point2d a = SegmentStart(i), b = SegmentEnd(i);
                    twice += a.X * b.Y - b.X * a.Y;
                    double bulge = BulgeAt(i);
                    if (Math.Abs(bulge) < 1e-12)
                        continue;
                    double chord = a.GetDistanceTo(b);
                    double delta = 4 * Math.Atan(Math.Abs(bulge));
                    double radius = chord / (2 * Math.Sin(delta / 2));
                    arcs += Math.Sign(bulge) * radius * radius * (delta - Math.Sin(delta)) / 2;
                }
                double signed = twice / 2;
                return Math.Abs(signed + Math.Sign(signed == 0 ? 1 : signed) * arcs);
            }
        }
    }
}
