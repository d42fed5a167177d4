// Stand-in for the civil layer's COM interop: a drawing as the civil COM interface sees it.
using Autodesk.AECC.Interop.Land;
using Autodesk.AutoCAD.Interop;

namespace Autodesk.AECC.Interop.UiLand
{
    public interface IAeccDocument : IAcadDocument
    {
        AeccDatabase Database { get; }
        AeccSettingsRoot Settings { get; }
        AeccSurfaces Surfaces { get; }
    }
}
