// Stand-in for the docking-window library: where a dockable content is shown.
namespace AvalonDock
{
    public enum DockableContentState
    {
        None,
        Docked,
        FloatingWindow,
        DockableWindow,
        AutoHide,
        Hidden,
    }
}
