// Stand-in for the host program's ribbon library: what a task dialog tells its callback.
namespace Autodesk.Windows
{
    public enum TaskDialogNotification
    {
        Created = 0,
        ButtonClicked = 2,
        Destroyed = 5,
    }
}
