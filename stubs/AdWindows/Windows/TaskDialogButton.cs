// Stand-in for the host program's ribbon library: a button of a task dialog.
namespace Autodesk.Windows
{
    public class TaskDialogButton
    {
        public TaskDialogButton() { }

        public TaskDialogButton(int id, string text)
        {
            Id = id;
            Text = text;
        }

        public int Id { get; set; }
        public string Text { get; set; }
    }
}
