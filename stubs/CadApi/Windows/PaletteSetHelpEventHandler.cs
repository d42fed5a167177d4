// Stand-in for the host CAD program's API: handler of help asked for on a palette set.
namespace Autodesk.AutoCAD.Windows
{
    public delegate void PaletteSetHelpEventHandler(object sender, PaletteSetHelpEventArgs e);
}
