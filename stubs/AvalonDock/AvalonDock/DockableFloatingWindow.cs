// Stand-in for the docking-window library: a floating window holding a pane of dockable contents.
namespace AvalonDock
{
    public class DockableFloatingWindow : FloatingWindow
    {
    }
}
