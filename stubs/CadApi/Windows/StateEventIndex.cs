// Stand-in for the host CAD program's API: what changed in a palette set's state.
namespace Autodesk.AutoCAD.Windows
{
    public enum StateEventIndex
    {
        Hide = 0,
        Show = 1,
        ThemeChange = 2,
        ShowAuxiliary = 3,
    }
}
