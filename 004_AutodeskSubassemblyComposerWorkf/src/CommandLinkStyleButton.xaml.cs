/*
 * Draws a WPF button as a command link whose content is an arrow glyph joined to the caller's
 * text. When its template is applied, it is restyled with blue text, a transparent background and
 * border, a fixed font size, and a height read from a static field. That height field is shared by
 * every instance: UpdateActualHeight changes it and RestoreDefaultHeight puts back 40, and a
 * button only picks up the value when its template is next applied.
 */
using System.Windows;
using System.Windows.Media;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{

    public class CommandLinkStyleButton : System.Windows.Controls.Button
    {
        public static readonly string arrow = "➔";
        static BrushConverter bc = new BrushConverter();
        private static readonly string lightBlueHex = "#0078D7";
        private static readonly string Transparent = "Transparent";
        public static readonly int buttonHeightDefault = 40;
        public static readonly int buttonFontSizeDefault = 20;
        /// <summary>
        /// Holds the label without the arrow, so a click handler can read back the plain string the
        /// button was built from.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Static, so one call to UpdateActualHeight resizes every button styled afterwards, not
        /// just one window's buttons.
        /// </summary>
        private static int buttonActualHeight = CommandLinkStyleButton.buttonHeightDefault;

        public CommandLinkStyleButton(
            string text
        )
        {
            this.Text = text;
            // The arrow is joined with no space, so "Save" shows as "➔Save".
            this.Content = CommandLinkStyleButton.arrow + text;
        }
        public CommandLinkStyleButton(
            string text,
            RoutedEventHandler clickEventHandle
        )
        {
            this.Text = text;
            this.Content = CommandLinkStyleButton.arrow + text;
            this.Click += clickEventHandle;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // BrushConverter parses the hex colour string and the named colour "Transparent" into
            // brushes at each template application.
            this.Foreground = (System.Windows.Media.Brush) bc.ConvertFrom(lightBlueHex);
            this.Background = (System.Windows.Media.Brush) bc.ConvertFrom(Transparent);
            this.FontSize = buttonFontSizeDefault;
            this.Height = (double) buttonActualHeight;
            this.BorderBrush = (System.Windows.Media.Brush) bc.ConvertFrom(Transparent);
            this.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
        }

        public static void UpdateActualHeight(int newHeight) {
            CommandLinkStyleButton.buttonActualHeight = newHeight;
        }

        public static void RestoreDefaultHeight() {
            CommandLinkStyleButton.buttonActualHeight = CommandLinkStyleButton.buttonHeightDefault;
        }

    }
}
