/*
 * Builds a small dialog, centred on its owner, that shows the version number of the assembly
 * holding DownloadForm and one OK button. The button closes the dialog with DialogResult.OK and,
 * as the AcceptButton, is also pressed by Enter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Express
{
    /// <summary>Shows the version installed, for checking against the newest release.</summary>
    internal class DownloadForm : Form
    {
        public DownloadForm()
        {
            Text = "Update";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 110);
            var label = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(336, 50),
                Text = "Version " + typeof(DownloadForm).Assembly.GetName().Version,
            };
            var close = new Button { Text = "OK", Location = new Point(273, 74), DialogResult = DialogResult.OK };
            Controls.Add(label);
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
