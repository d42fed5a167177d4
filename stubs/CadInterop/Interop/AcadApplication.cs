// Stand-in for the host CAD program's COM interop: the host application object.
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.Interop
{
    public class AcadApplication : IAcadApplication
    {
        public AcadPreferences Preferences { get; } = new AcadPreferences();

        public AcadDocument ActiveDocument
        {
            get
            {
                var doc = HostApplication.DocumentManager.MdiActiveDocument;
                return doc == null ? null : new AcadDocument(doc);
            }
        }
    }
}
