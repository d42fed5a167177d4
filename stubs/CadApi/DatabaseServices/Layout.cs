// Stand-in for the host CAD program's API: a layout (model tab or a paper tab) and its block.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Layout : PlotSettings
    {
        public Layout() { }

        public string LayoutName { get; set; } = string.Empty;
        public ObjectId BlockTableRecordId { get; set; }
        public int TabOrder { get; set; }
        public bool TabSelected { get; set; }

        public void Initialize() { }
    }
}
