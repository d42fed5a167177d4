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

        /// <summary>The viewports on the layout, in the order they were added (the first is the sheet's own).</summary>
        public ObjectIdCollection GetViewports()
        {
            var btr = BlockTableRecordId.IsNull ? null : Database?.Find(BlockTableRecordId.OldId) as BlockTableRecord;
            var ids = new ObjectIdCollection();
            if (btr != null)
                foreach (var e in btr.Entities())
                    if (e is Viewport)
                        ids.Add(e.ObjectId);
            return ids;
        }
    }
}
