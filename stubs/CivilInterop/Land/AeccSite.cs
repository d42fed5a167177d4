// Stand-in for the civil layer's COM interop: a site, wrapping the drawing site.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccSite : AeccEntity
    {
        public AeccSite(ObjectId id) : base(id) { }

        public override string Name
        {
            get => ((Site)Read()).Name;
            set => ((Site)Write()).Name = value;
        }
    }
}
