// Stand-in for the host CAD program's API: handler of a palette set's state change.
namespace Autodesk.AutoCAD.Windows
{
    public delegate void PaletteSetStateEventHandler(object sender, PaletteSetStateEventArgs e);
}
