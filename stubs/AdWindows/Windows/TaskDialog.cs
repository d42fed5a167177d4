// Stand-in for the host program's ribbon library: a task dialog, shown as a plain modal form.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Windows
{
    /// <summary>
    /// A title, a main instruction, content and one button per entry of Buttons (stacked when
    /// UseCommandLinks). A click tells Callback; unless it returns true the dialog closes.
    /// </summary>
    public class TaskDialog
    {
        private const int IdCancel = 2;

        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public string ContentText { get; set; }
        public int Width { get; set; }
        public bool UseCommandLinks { get; set; }
        public TaskDialogIcon MainIcon { get; set; }
        public bool AllowDialogCancellation { get; set; }
        public List<TaskDialogButton> Buttons { get; } = new List<TaskDialogButton>();
        public TaskDialogCallback Callback { get; set; }
        public object CallbackData { get; set; }

        /// <summary>Text of a check box under the buttons ("do this for all"); none when empty.</summary>
        public string VerificationText { get; set; }

        /// <summary>A dialog of the given name from a dialogs file: that name as its instruction, with the file's name as title.</summary>
        public static TaskDialog CreateFromFile(Uri fileUri, string dialogName, object data)
        {
            return new TaskDialog { WindowTitle = System.IO.Path.GetFileNameWithoutExtension(fileUri.OriginalString), MainInstruction = dialogName, CallbackData = data, AllowDialogCancellation = true };
        }

        /// <summary>
        /// Shows the dialog; gives the id of the button clicked. Closed otherwise (its close box), it
        /// gives the cancel id, 2, when AllowDialogCancellation, telling Callback of it as a click of
        /// that id (true keeps it open); else 0.
        /// </summary>
        public int Show(IntPtr hWndOwner)
        {
            return Show(hWndOwner, out bool _, out int _);
        }

        public int Show(IntPtr hWndOwner, out bool verificationChecked, out int radioButtonResult)
        {
            int result = 0;
            bool clicked = false;
            CheckBox verification = null;
            using (var form = new Form())
            {
                form.Text = WindowTitle ?? string.Empty;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ControlBox = AllowDialogCancellation;
                int width = Math.Max(Width, 360);
                var active = new ActiveTaskDialog(form);
                var label = new Label
                {
                    Text = MainInstruction + (string.IsNullOrEmpty(ContentText) ? string.Empty : Environment.NewLine + ContentText),
                    Location = new Point(12, 12),
                    Size = new Size(width - 24, 48),
                };
                form.Controls.Add(label);
                int y = 68;
                int x = 12;
                foreach (var entry in Buttons)
                {
                    var button = new Button { Text = entry.Text, Tag = entry.Id, AutoSize = true };
                    if (UseCommandLinks)
                    {
                        button.Location = new Point(12, y);
                        button.Width = width - 24;
                        y += 34;
                    }
                    else
                    {
                        button.Location = new Point(x, y);
                        x += 100;
                    }
                    int id = entry.Id;
                    button.Click += (s, e) =>
                    {
                        result = id;
                        bool keepOpen = Callback != null && Callback(active, new TaskDialogCallbackArgs(TaskDialogNotification.ButtonClicked, id), CallbackData);
                        if (!keepOpen)
                        {
                            clicked = true;
                            form.Close();
                        }
                    };
                    form.Controls.Add(button);
                }
                if (!string.IsNullOrEmpty(VerificationText))
                {
                    verification = new CheckBox { Text = VerificationText, AutoSize = true, Location = new Point(12, UseCommandLinks ? y : y + 34) };
                    form.Controls.Add(verification);
                    y += 28;
                }
                form.ClientSize = new Size(width, (UseCommandLinks ? y : y + 34) + 12);
                form.FormClosing += (s, e) =>
                {
                    if (clicked || !AllowDialogCancellation)
                        return;
                    if (Callback != null && Callback(active, new TaskDialogCallbackArgs(TaskDialogNotification.ButtonClicked, IdCancel), CallbackData))
                        e.Cancel = true;
                    else
                        result = IdCancel;
                };
                form.ShowDialog();
                verificationChecked = verification != null && verification.Checked;
                radioButtonResult = 0;
                return result;
            }
        }
    }
}
