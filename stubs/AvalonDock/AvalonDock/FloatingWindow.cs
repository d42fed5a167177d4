// Stand-in for the docking-window library: a window holding contents taken out of the dock.
using System.Windows;

namespace AvalonDock
{
    public abstract class FloatingWindow : Window
    {
    }
}
