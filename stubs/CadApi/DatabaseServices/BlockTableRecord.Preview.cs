// Stand-in for the host CAD program's API: whether a block carries a preview image.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockTableRecord
    {
        private System.Drawing.Bitmap previewIcon;

        /// <summary>The block's preview image (the stand-in makes none: null until one is set).</summary>
        public System.Drawing.Bitmap PreviewIcon => previewIcon;

        public void SetPreviewIcon(System.Drawing.Bitmap icon) => previewIcon = icon;

        public bool HasPreviewIcon => PreviewIcon != null;
    }
}
