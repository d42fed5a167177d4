// Stand-in for the civil layer's COM interop: one boundary loop of a parcel, its segments in order.
using System;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelLoop
    {
        private readonly Parcel parcel;

        internal AeccParcelLoop(Parcel parcel)
        {
            this.parcel = parcel;
        }

        public int Count => parcel.SegmentCount;

        /// <summary>A segment: a curve for one with a bulge, else a line.</summary>
        public AeccParcelSegmentElement this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return Math.Abs(parcel.BulgeAt(index)) < 1e-12
                    ? new AeccParcelSegmentElement(parcel, index)
                    : new AeccParcelSegmentCurve(parcel, index);
            }
        }
    }
}
