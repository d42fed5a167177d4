// Stand-in for the civil layer's COM interop: a TIN surface.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccTinSurface : AeccSurface
    {
        public AeccTinSurface(ObjectId id) : base(id) { }
    }
}
