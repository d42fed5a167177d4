// Stand-in for the host bridge of the drainage analysis add-in: the web page shown in its palette and dialogs.
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.Civil.IDDA.Mgd
{
    /// <summary>
    /// The page of the add-in's palette or dialog. What the add-in sends it (acjsInvokeAsync) is
    /// kept in order and named on the command line; the page's own calls come in through
    /// <see cref="JavaScriptCallbacks"/>.
    /// </summary>
    public static class WebPage
    {
        private static readonly List<KeyValuePair<string, string>> received = new List<KeyValuePair<string, string>>();

        /// <summary>The address of the page last shown.</summary>
        public static string Address { get; internal set; }

        /// <summary>The messages the page received, in order: name and JSON argument.</summary>
        public static IReadOnlyList<KeyValuePair<string, string>> Received => received;

        /// <summary>Delivers a message to the page; 0 when it was queued.</summary>
        public static int InvokeAsync(string name, string jsonArgs)
        {
            lock (received)
                received.Add(new KeyValuePair<string, string>(name, jsonArgs));
            HostCommandLine.WriteLine("Page <- " + name);
            return 0;
        }

        /// <summary>Forgets the messages received so far.</summary>
        public static void Clear()
        {
            lock (received)
                received.Clear();
        }
    }
}
