// Stand-in for the host program's ribbon library: what a task dialog's callback is told.
namespace Autodesk.Windows
{
    public class TaskDialogCallbackArgs
    {
        public TaskDialogCallbackArgs(TaskDialogNotification notification, int buttonId)
        {
            Notification = notification;
            ButtonId = buttonId;
        }

        public TaskDialogNotification Notification { get; }
        public int ButtonId { get; }
    }
}
