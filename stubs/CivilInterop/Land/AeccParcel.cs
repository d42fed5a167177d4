// Stand-in for the civil layer's COM interop: a parcel, wrapping the drawing parcel (its site, boundary loops, statistics and style).
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcel : AeccEntity
    {
        public AeccParcel(ObjectId id) : base(id) { }

        private Parcel Parcel => (Parcel)Read();

        public override string Name
        {
            get => Parcel.Name;
            set => ((Parcel)Write()).Name = value;
        }

        /// <summary>The site the parcel belongs to; null for one without a site.</summary>
        public AeccSite Parent => Parcel.SiteId.IsNull ? null : new AeccSite(Parcel.SiteId);

        public AeccParcelLoops ParcelLoops => new AeccParcelLoops(Parcel);

        public AeccParcelStatistics Statistics => new AeccParcelStatistics(Parcel);

        public AeccParcelStyle Style
        {
            get => Parcel.StyleId.IsNull ? null : new AeccParcelStyle(Parcel.StyleId);
            set
            {
                var parcel = (Parcel)Write();
                parcel.StyleId = value.ObjectId;
                parcel.StyleName = value.Name;
            }
        }
    }
}
