// Stand-in for the host CAD program's COM interop: the host application as the COM interface sees it.

namespace Autodesk.AutoCAD.Interop
{
    public interface IAcadApplication
    {
        AcadDocument ActiveDocument { get; }
    }
}
