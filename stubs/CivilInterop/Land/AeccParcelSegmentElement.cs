// Stand-in for the civil layer's COM interop: one segment of a parcel loop (its ends and length).
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelSegmentElement
    {
        protected readonly Parcel parcel;
        protected readonly int index;

        internal AeccParcelSegmentElement(Parcel parcel, int index)
        {
            this.parcel = parcel;
            this.index = index;
        }

        public double StartX => parcel.SegmentStart(index).X;
        public double StartY => parcel.SegmentStart(index).Y;
        public double StartZ => parcel.Elevation;
        public double EndX => parcel.SegmentEnd(index).X;
        public double EndY => parcel.SegmentEnd(index).Y;
        public double EndZ => parcel.Elevation;

        public double Length => parcel.SegmentLength(index);

        public AeccParcelSegment ParcelSegment => new AeccParcelSegment();
    }
}
