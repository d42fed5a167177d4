// Stand-in for the civil layer's COM interop: an arc segment of a parcel loop (bulge, radius, tangent, delta).
using System;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelSegmentCurve : AeccParcelSegmentElement
    {
        internal AeccParcelSegmentCurve(Parcel parcel, int index) : base(parcel, index) { }

        public double Bulge => parcel.BulgeAt(index);

        /// <summary>The central angle.</summary>
        public double Delta => 4 * Math.Atan(Math.Abs(Bulge));

        public double Radius => parcel.SegmentStart(index).GetDistanceTo(parcel.SegmentEnd(index)) / (2 * Math.Sin(Delta / 2));

        /// <summary>The tangent length, from either end to the point of intersection.</summary>
        public double Tangent => Radius * Math.Tan(Delta / 2);
    }
}
