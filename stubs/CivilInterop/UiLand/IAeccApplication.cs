// Stand-in for the civil layer's COM interop: the civil application as the COM interface sees it.

namespace Autodesk.AECC.Interop.UiLand
{
    public interface IAeccApplication
    {
        AeccDocument ActiveDocument { get; }
        AeccDocuments Documents { get; }
        void Init(object AcadApplication);
    }
}
