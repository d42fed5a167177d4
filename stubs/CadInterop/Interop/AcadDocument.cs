// Stand-in for the host CAD program's COM interop: a drawing, wrapping the host document.
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop
{
    public class AcadDocument : IAcadDocument
    {
        public AcadDocument(Document document)
        {
            Document = document ?? throw new ArgumentNullException(nameof(document));
        }

        /// <summary>The host document this wraps.</summary>
        public Document Document { get; }

        public string Name => Document.Name;

        public AcadModelSpace ModelSpace => new AcadModelSpace(Document.Database);

        public AcadUtility Utility => new AcadUtility(Document);

        /// <summary>Writes the drawing to its file.</summary>
        public void Save()
        {
            Document.Database.SaveAs(Document.Name, DatabaseServices.DwgVersion.Current);
        }

        /// <summary>
        /// Sends the text as typed input and, as the automation interface does, runs it before
        /// returning when the host is running commands: each line runs as a command, whose prompts
        /// read the lines after it. Without a host the text stays queued.
        /// </summary>
        public void SendCommand(string Command)
        {
            Document.SendStringToExecute(Command, true, false, false);
            if (HostCommandLine.CommandRunner == null)
                return;
            while (HostCommandLine.HasPending)
            {
                string line = HostCommandLine.ReadLine(null)?.Trim();
                if (!string.IsNullOrEmpty(line))
                    HostCommandLine.RunCommand(line);
            }
        }
    }
}
