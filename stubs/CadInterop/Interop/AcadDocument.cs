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

        /// <summary>Queues the text on the command line, as typed input.</summary>
        public void SendCommand(string Command)
        {
            Document.SendStringToExecute(Command, true, false, false);
        }
    }
}
