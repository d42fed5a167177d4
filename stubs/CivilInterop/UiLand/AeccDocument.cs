// Stand-in for the civil layer's COM interop: a drawing as the civil COM interface sees it.
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AECC.Interop.Land;

namespace Autodesk.AECC.Interop.UiLand
{
    public class AeccDocument : AcadDocument, IAeccDocument
    {
        public AeccDocument(Document document) : base(document)
        {
            Database = new AeccDatabase(document.Database);
        }

        public AeccDatabase Database { get; }

        public AeccSettingsRoot Settings => Database.Settings;

        public AeccSurfaces Surfaces => new AeccSurfaces(Document.Database);
    }
}
