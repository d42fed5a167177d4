// Stand-in for the host CAD program's API: the colour theme of the user interface (COLORTHEME).
namespace Autodesk.AutoCAD.Windows.Data
{
    public enum ColorThemeEnum
    {
        Dark = 0,
        Light = 1,
    }
}
