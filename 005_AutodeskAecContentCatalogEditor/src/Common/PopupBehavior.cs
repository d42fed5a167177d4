/*
 * Adds an attached boolean property. When it is turned on for a Popup, pressing Escape closes the
 * popup and returns focus to its placement target, and left mouse presses inside the popup are
 * swallowed. The Escape handler sets the popup's Tag to true before closing it. The Closed handler
 * sees that flag and restores focus only for closes caused by Escape.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Autodesk.Aec.Content.CatalogEditor.Common
{

    public class PopupBehavior
    {
        public static readonly DependencyProperty CloseOnInputProperty
            = DependencyProperty.RegisterAttached("CloseOnInput", typeof(bool),
            typeof(PopupBehavior), new UIPropertyMetadata(false,
                new PropertyChangedCallback(OnCloseOnInputChanged)));

        public static bool GetCloseOnInput(DependencyObject obj)
        {
            return (bool)obj.GetValue(CloseOnInputProperty);
        }

        public static void SetCloseOnInput(DependencyObject obj, bool value)
        {
            obj.SetValue(CloseOnInputProperty, value);
        }

        private static void OnCloseOnInputChanged(DependencyObject depObj,
        DependencyPropertyChangedEventArgs e)
        {
            Popup popup = depObj as Popup;
            bool newValue = (bool)e.NewValue;
            bool oldValue = (bool)e.OldValue;

            // Handlers are added only on a change from false to true and removed only on a change
            // from true to false, so each popup is subscribed at most once.
            if (newValue && !oldValue)
            {
                popup.MouseLeftButtonDown += Popup_MouseLeftButtonDown;
                popup.PreviewKeyDown += Popup_PreviewKeyDown;
                popup.Closed += Popup_Closed;
            }
            else if (!newValue & oldValue)
            {
                popup.MouseLeftButtonDown -= Popup_MouseLeftButtonDown;
                popup.PreviewKeyDown -= Popup_PreviewKeyDown;
                popup.Closed -= Popup_Closed;
            }
        }

        private static void Popup_Closed(object sender, System.EventArgs e)
        {
            Popup popup = sender as Popup;
            if (popup != null)
            {
                // Only the Escape handler sets Tag to true. Clearing it here means a later close
                // by any other means does not move focus.
                if ((popup.Tag is bool) && (bool)popup.Tag)
                {
                    popup.Tag = null;
                    var pt = popup.PlacementTarget;
                    if (null != pt)
                        pt.Focus();
                }
            }
        }

        private static void Popup_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            Popup popup = sender as Popup;
            if (e.Key == Key.Escape && popup != null)
            {
                popup.Tag = true;
                popup.IsOpen = false;
                // Marking the key handled stops Escape from reaching other handlers once the popup
                // has closed.
                e.Handled = true;
            }
        }

        private static void Popup_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops it from bubbling past the popup to the elements
            // beneath it.
            e.Handled = true;
        }
    }
}
