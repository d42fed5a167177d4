// Stand-in for the docking-window library: a pane of dockable contents.
namespace AvalonDock
{
    public class DockablePane : Pane
    {
    }
}
