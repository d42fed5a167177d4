// Stand-in for the host program's ribbon library: the callback of a task dialog; true keeps it open.
namespace Autodesk.Windows
{
    public delegate bool TaskDialogCallback(ActiveTaskDialog taskDialog, TaskDialogCallbackArgs args, object callbackData);
}
