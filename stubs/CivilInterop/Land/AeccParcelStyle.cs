// Stand-in for the civil layer's COM interop: a parcel style, wrapping the drawing's style.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccParcelStyle : AeccEntity
    {
        public AeccParcelStyle(ObjectId id) : base(id) { }

        public override string Name
        {
            get => ((ParcelStyle)Read()).Name;
            set => ((ParcelStyle)Write()).Name = value;
        }
    }
}
