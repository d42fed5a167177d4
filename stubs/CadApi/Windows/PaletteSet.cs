// Stand-in for the host CAD program's API: a palette set, a modeless window holding pages of controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// A plain form holding the added controls, one tab a page; shown modeless. Showing and hiding
    /// raise StateChanged as the host's palette does.
    /// </summary>
    public class PaletteSet : IDisposable
    {
        private readonly Form form;
        private readonly TabControl tabs;
        private readonly List<Control> pages = new List<Control>();
        private bool visible;

        public PaletteSet(string name) : this(name, Guid.Empty) { }

        public PaletteSet(string name, Guid toolId)
        {
            Name = name;
            Id = toolId;
            form = new Form
            {
                Text = name,
                ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                Size = new Size(900, 320),
                StartPosition = FormStartPosition.Manual,
                Location = new System.Drawing.Point(0, 0),
            };
            tabs = new TabControl { Dock = DockStyle.Fill };
            form.Controls.Add(tabs);
            // Closing the window hides the palette set, as the host's close button does.
            form.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Visible = false;
                }
            };
        }

        public string Name { get; set; }
        public Guid Id { get; }
        public DockSides DockEnabled { get; set; } = DockSides.Left | DockSides.Right | DockSides.Top | DockSides.Bottom;
        public DockSides Dock { get; set; }
        public bool KeepFocus { get; set; }
        public int Count => pages.Count;
        public Control this[int index] => pages[index];

        /// <summary>The window the pages sit in.</summary>
        public Form Window => form;

        public Size Size
        {
            get => form.Size;
            set => form.Size = value;
        }

        public event PaletteSetStateEventHandler StateChanged;
        public event PaletteSetHelpEventHandler Help;

        public void Add(string name, Control control)
        {
            var page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabs.TabPages.Add(page);
            pages.Add(control);
        }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value)
                    return;
                visible = value;
                if (value)
                {
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                }
                else
                {
                    form.Hide();
                }
                StateChanged?.Invoke(this, new PaletteSetStateEventArgs(value ? StateEventIndex.Show : StateEventIndex.Hide));
            }
        }

        /// <summary>Asks for the palette set's help, as its help button does.</summary>
        public void RequestHelp() => Help?.Invoke(this, new PaletteSetHelpEventArgs());

        public void Dispose() => form.Dispose();
    }
}
