// Stand-in for the docking-window library: a pane holding contents as tabs.
using System.Windows.Controls;

namespace AvalonDock
{
    public abstract class Pane : TabControl
    {
    }
}
