// Stand-in for the host bridge of the drainage analysis add-in: the command line standing in for the page of a modeless palette.
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.IDDA.Mgd
{
    public class WebPageCommands
    {
        /// <summary>
        /// WEBCALL reads one line, a callback's name and its JSON argument, calls it as the page
        /// of the open palette would and writes its result.
        /// </summary>
        [CommandMethod("WEBCALL")]
        public void WebCall()
        {
            string line = HostCommandLine.ReadLine("Callback and JSON: ");
            if (string.IsNullOrWhiteSpace(line))
                return;
            try
            {
                HostCommandLine.WriteLine(JavaScriptCallbacks.InvokeLine(line));
            }
            catch (System.Exception ex)
            {
                HostCommandLine.WriteLine("Page call failed: " + ex.Message);
            }
        }
    }
}
