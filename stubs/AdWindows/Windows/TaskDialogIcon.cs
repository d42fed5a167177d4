// Stand-in for the host program's ribbon library: the icon of a task dialog.
namespace Autodesk.Windows
{
    public enum TaskDialogIcon
    {
        None = 0,
        Warning = 1,
        Error = 2,
        Information = 3,
        Shield = 4,
    }
}
