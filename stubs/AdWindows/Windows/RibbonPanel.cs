// Stand-in for the host program's ribbon library: a panel of a ribbon tab.
namespace Autodesk.Windows
{
    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; } = new RibbonPanelSource();
    }
}
