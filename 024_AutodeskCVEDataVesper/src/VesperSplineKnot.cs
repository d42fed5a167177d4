using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>Represents a spline knot.</summary>
    public class VesperSplineKnot
    {
        /// <summary>Gets or sets the type of the knot.</summary>
        public int KnotType { get; set; }

        /// <summary>Gets or sets the type of the line.</summary>
        public int LineType { get; set; }

        /// <summary>Gets or sets the points.</summary>
        public Vec3D[] Points
        {
            get
            {
                return this._points;
            }

            set
            {
                this._points = value;
            }
        }

        /// <summary>
        /// Holds three points by default. The setter accepts an array of any length, but AsString
        /// reads entries 0 to 2.
        /// </summary>
        private Vec3D[] _points = new Vec3D[3];

        /// <summary>Initializes a new instance of the <see cref="VesperSplineKnot"/> class.</summary>
        public VesperSplineKnot()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="VesperSplineKnot"/> class.</summary>
        /// <param name="point">The point.</param>
        public VesperSplineKnot(Vec3D point)
        {
            // Only the first entry is set. Entries 1 and 2 keep their default values.
            this._points[0].X = point.X;
            this._points[0].Y = point.Y;
            this._points[0].Z = point.Z;
        }

        /// <summary>Initializes a new instance of the <see cref="VesperSplineKnot"/> class.</summary>
        /// <param name="knotType">Type of the knot.</param>
        /// <param name="lineType">Type of the line.</param>
        public VesperSplineKnot(int knotType, int lineType)
        {
            this.KnotType = knotType;
            this.LineType = lineType;
        }

        /// <summary>Initializes a new instance of the <see cref="VesperSplineKnot"/> class.</summary>
        /// <param name="point">The point.</param>
        /// <param name="xShift">The x shift.</param>
        /// <param name="yShift">The y shift.</param>
        public VesperSplineKnot(Vec3D point, double xShift, double yShift)
        {
            // The shift moves the first point only in X and Y. For example, (10, 20, 5) with
            // shifts 2 and -3 gives (12, 17, 5).
            this._points[0].X = point.X + xShift;
            this._points[0].Y = point.Y + yShift;
            this._points[0].Z = point.Z;
        }
    }
}
