// Stand-in for the host program's ribbon library: the content of a ribbon panel.
namespace Autodesk.Windows
{
    public class RibbonPanelSource
    {
        public string Id { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
