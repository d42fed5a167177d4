// Stand-in for the host CAD program's COM interop: the host application object.
using HostApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.Interop
{
    public class AcadApplication : IAcadApplication
    {
        public AcadPreferences Preferences { get; } = new AcadPreferences();

        /// <summary>The COM object of a program id: the civil application for its id (from the civil interop beside this one), else a registered COM class.</summary>
        public object GetInterfaceObject(string ProgID)
        {
            if (ProgID != null && ProgID.StartsWith("AeccXUiLand.AeccApplication", System.StringComparison.OrdinalIgnoreCase))
            {
                var type = System.Type.GetType("Autodesk.AECC.Interop.UiLand.AeccApplication, CivilInterop", false);
                if (type != null)
                {
                    var app = System.Activator.CreateInstance(type);
                    type.GetMethod("Init")?.Invoke(app, new object[] { this });
                    return app;
                }
            }
            return HostApplication.GetInterfaceObject(ProgID);
        }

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
