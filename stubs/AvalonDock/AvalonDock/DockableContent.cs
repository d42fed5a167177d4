// Stand-in for the docking-window library: one titled content of a pane, shown, hidden or activated.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AvalonDock
{
    public class DockableContent : TabItem
    {
        public static readonly RoutedEvent StateChangedEvent =
            EventManager.RegisterRoutedEvent("StateChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DockableContent));

        private DockableContentState _state = DockableContentState.Docked;

        public event RoutedEventHandler StateChanged
        {
            add { AddHandler(StateChangedEvent, value); }
            remove { RemoveHandler(StateChangedEvent, value); }
        }

        public string Title
        {
            get { return Header as string; }
            set { Header = value; }
        }

        public ImageSource Icon { get; set; }

        public DockableContentState State
        {
            get { return _state; }
            internal set
            {
                if (_state == value)
                    return;
                _state = value;
                // Hiding here keeps the content in its pane and only collapses it, whereas
                // AvalonDock's own Hide takes the content out of its pane.
                Visibility = value == DockableContentState.Hidden ? Visibility.Collapsed : Visibility.Visible;
                RaiseEvent(new RoutedEventArgs(StateChangedEvent, this));
            }
        }

        /// <summary>The pane the content sits in.</summary>
        public Pane ContainerPane
        {
            get { return Parent as Pane; }
        }

        public void Show()
        {
            State = DockableContentState.Docked;
        }

        public void Hide()
        {
            State = DockableContentState.Hidden;
        }

        /// <summary>Shows the content and makes it its pane's selected tab.</summary>
        public void Activate()
        {
            Show();
            var pane = ContainerPane;
            if (pane != null)
                pane.SelectedItem = this;
        }
    }
}
