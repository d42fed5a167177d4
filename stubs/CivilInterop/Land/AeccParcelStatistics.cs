// Stand-in for the civil layer's COM interop: the area and perimeter of a parcel.
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelStatistics
    {
        private readonly Parcel parcel;

        internal AeccParcelStatistics(Parcel parcel)
        {
            this.parcel = parcel;
        }

        public double Area => parcel.Area;

        public double Perimeter => parcel.Perimeter;
    }
}
