// Stand-in for the docking-window library: a panel laying its children out in a row or a column.
using System.Windows.Controls;

namespace AvalonDock
{
    public class ResizingPanel : StackPanel
    {
    }
}
