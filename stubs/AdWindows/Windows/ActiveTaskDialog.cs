// Stand-in for the host program's ribbon library: a task dialog while it is shown.
namespace Autodesk.Windows
{
    public class ActiveTaskDialog
    {
        private readonly System.Windows.Forms.Form form;

        internal ActiveTaskDialog(System.Windows.Forms.Form form)
        {
            this.form = form;
        }

        /// <summary>Closes the dialog as if the given button were clicked.</summary>
        public void ClickButton(int buttonId)
        {
            foreach (System.Windows.Forms.Control control in form.Controls)
                if (control is System.Windows.Forms.Button button && button.Tag is int id && id == buttonId)
                    button.PerformClick();
        }
    }
}
