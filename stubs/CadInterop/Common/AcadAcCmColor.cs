// Stand-in for the host CAD program's COM interop: a colour as the COM interface sees it.
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    [ComImport, Guid("2A3E6C4B-7E7B-4C5E-9C8F-6A3B2D1E0F4A"), CoClass(typeof(AcadAcCmColorClass))]
    public interface AcadAcCmColor
    {
        AcColor ColorIndex { get; set; }
        AcColorMethod ColorMethod { get; set; }
        int Red { get; }
        int Green { get; }
        int Blue { get; }
        void SetRGB(int red, int green, int blue);
    }
}
