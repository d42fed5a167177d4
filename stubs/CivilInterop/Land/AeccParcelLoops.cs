// Stand-in for the civil layer's COM interop: the boundary loops of a parcel (the stand-in parcel has one, its boundary).
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelLoops
    {
        private readonly Parcel parcel;

        internal AeccParcelLoops(Parcel parcel)
        {
            this.parcel = parcel;
        }

        public int Count => parcel.SegmentCount == 0 ? 0 : 1;

        public AeccParcelLoop this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                    throw new System.ArgumentOutOfRangeException(nameof(index));
                return new AeccParcelLoop(parcel);
            }
        }
    }
}
