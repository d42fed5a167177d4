// Stand-in for the host bridge of the drainage analysis add-in: a palette set showing a web page.
using System;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Civil.IDDA.Mgd
{
    /// <summary>
    /// A modeless palette showing the page at a URI. The page's calls are typed at the command line
    /// with the WEBCALL command while the palette is open.
    /// </summary>
    public class HtmlPaletteSet : IDisposable
    {
        private bool visible;

        public HtmlPaletteSet(string name, Uri uri, int minWidth, int minHeight, int x, int y, int width, int height)
        {
            Name = name;
            Uri = uri;
            MinimumSize = new System.Drawing.Size(minWidth, minHeight);
            Location = new System.Drawing.Point(x, y);
            Size = new System.Drawing.Size(width, height);
            WebPage.Address = uri?.ToString();
        }

        public string Name { get; }
        public Uri Uri { get; }
        public System.Drawing.Size MinimumSize { get; }
        public System.Drawing.Point Location { get; set; }
        public System.Drawing.Size Size { get; set; }

        /// <summary>The palette opens floating, as a new palette does.</summary>
        public bool Floating { get; set; } = true;

        public bool IsDisposed { get; private set; }

        public bool Visible
        {
            get => visible && !IsDisposed;
            set
            {
                if (visible == value || IsDisposed)
                    return;
                visible = value;
                HostCommandLine.WriteLine((value ? "Palette shown: " : "Palette hidden: ") + Name);
            }
        }

        public void Dispose()
        {
            visible = false;
            IsDisposed = true;
        }
    }
}
