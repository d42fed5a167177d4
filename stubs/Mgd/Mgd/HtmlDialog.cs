// Stand-in for the host bridge of the drainage analysis add-in: a modal dialog showing a web page.
using System;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Civil.IDDA.Mgd
{
    /// <summary>
    /// A modal dialog showing the page at a URI. While it is open, each line typed at the "Page: "
    /// prompt is a call of the page: a callback's name and its JSON argument. The result is written
    /// back; an empty line (or the end of input, or a callback ending the dialog) closes it.
    /// </summary>
    public class HtmlDialog
    {
        private bool ended;

        public string DialogId { get; set; } = string.Empty;

        public string Address { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool IsOpen { get; private set; }

        /// <summary>Shows the dialog and returns when it ends; the result is what EndDialog was given.</summary>
        public bool ShowDialog(string uri, int width, int height, bool resizable)
        {
            Address = uri;
            Width = width;
            Height = height;
            WebPage.Address = uri;
            ended = false;
            IsOpen = true;
            Result = false;
            HostCommandLine.WriteLine("Dialog shown: " + DialogId);
            while (!ended)
            {
                string line = HostCommandLine.ReadLine("Page: ");
                if (string.IsNullOrWhiteSpace(line))
                    break;
                try
                {
                    HostCommandLine.WriteLine(JavaScriptCallbacks.InvokeLine(line));
                }
                catch (Exception ex)
                {
                    HostCommandLine.WriteLine("Page call failed: " + ex.Message);
                }
            }
            IsOpen = false;
            HostCommandLine.WriteLine("Dialog closed: " + DialogId);
            return Result;
        }

        public bool Result { get; private set; }

        /// <summary>The host keeps no saved placement for the stand-in's dialogs: nothing to restore.</summary>
        public void RestoreSizeAndPosition() { }

        public void EndDialog(bool result)
        {
            Result = result;
            ended = true;
        }
    }
}
