// Stand-in for the host program's ribbon library: an item of a ribbon panel.
using System.Windows.Data;

namespace Autodesk.Windows
{
    public class RibbonItem
    {
        public string Id { get; set; } = string.Empty;
        public string UID { get; set; } = string.Empty;
        public string Text { get; set; } = string.Empty;
        public bool ShowText { get; set; }
        public bool ShowImage { get; set; }
        public RibbonItemSize Size { get; set; } = RibbonItemSize.Standard;
        public System.Windows.Controls.Orientation Orientation { get; set; } = System.Windows.Controls.Orientation.Horizontal;
        public Binding ImageBinding { get; set; }
        public Binding LargeImageBinding { get; set; }
        public object ToolTip { get; set; }
    }
}
