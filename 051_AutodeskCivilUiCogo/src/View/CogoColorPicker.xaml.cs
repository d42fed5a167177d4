/*
 * A WPF color picker that keeps a drop-down list of colors, a SelectedColor and a SelectedBrush in
 * step, and raises a bubbling ColorChanged routed event. Construction fills the list with eight
 * fixed colors followed by 24 fully saturated hues made by HsvToColor. Setting SelectedColor adds
 * that color to the list if it is missing, copies it into SelectedBrush and then raises the event.
 * Setting SelectedBrush writes its color back into SelectedColor. ColorToBrushConverter turns a
 * Color into a SolidColorBrush for one-way bindings.
 */
using System.Windows.Media;
namespace Autodesk.Civil.UiCogo.View
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for CogoColorPicker.xaml
    /// </summary>
    public partial class CogoColorPicker
    {
        #region Dependency Properties

        /// <summary>A DependencyProperty representing the SelectedColor property.</summary>
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color), typeof(CogoColorPicker),
            new FrameworkPropertyMetadata(new PropertyChangedCallback(OnSelectedColorChanged)));

        /// <summary>Gets or sets the currently selected color.</summary>
        public Color SelectedColor
        {
            get { return (Color)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        /// <summary>
        /// Runs only when the value really changes. Updating SelectedBrush re-enters
        /// OnSelectedBrushChanged, which finds the colors already equal and stops, so the two
        /// properties cannot loop. ColorChanged is raised last, after both properties hold the new
        /// color.
        /// </summary>
        private static void OnSelectedColorChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            CogoColorPicker picker = obj as CogoColorPicker;

            Color newColor = (Color)args.NewValue;
            Color oldColor = (Color)args.OldValue;

            if (newColor != oldColor)
            {
                //if the color is not already in the list of selectable colors, add it to the list
                if (picker.Picker.SelectedValue == null || (Color)picker.Picker.SelectedValue != newColor)
                {
                    // A color set from code that is not among the defaults is appended once so the
                    // list can show it; Contains prevents duplicates when the same color is set
                    // again.
                    if (!picker.Picker.Items.Contains(newColor))
                        picker.Picker.Items.Add(newColor);
                }
                picker.SelectedBrush = new SolidColorBrush(newColor);
                picker.OnColorChanged(oldColor, newColor);
            }
        }
        /// <summary>A DependencyProperty representing the SelectedBrush property.</summary>
        public static readonly DependencyProperty SelectedBrushProperty =
            DependencyProperty.Register("SelectedBrush", typeof(Brush), typeof(CogoColorPicker),
            new FrameworkPropertyMetadata(new PropertyChangedCallback(OnSelectedBrushChanged)));

        /// <summary>Gets or sets the currently selected brush.</summary>
        public Brush SelectedBrush
        {
            get { return (Brush)GetValue(SelectedBrushProperty); }
            set { SetValue(SelectedBrushProperty, value); }
        }

        /// <summary>
        /// The new brush must be a SolidColorBrush, because any other brush type fails the cast.
        /// The equality check ends the round trip started by OnSelectedColorChanged.
        /// </summary>
        private static void OnSelectedBrushChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            CogoColorPicker picker = (CogoColorPicker)obj;
            SolidColorBrush brush = (SolidColorBrush)args.NewValue;
            if (picker.SelectedColor != brush.Color) picker.SelectedColor = brush.Color;
        }

        #endregion

        #region Events

        /// <summary>ColorChanged routed event.</summary>
        public static readonly RoutedEvent ColorChangedEvent = EventManager.RegisterRoutedEvent("ColorChanged",
            RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Color>), typeof(CogoColorPicker));
    
        /// <summary>Occurs when the SelectedColor property changes.</summary>
        public event RoutedPropertyChangedEventHandler<Color> ColorChanged
        {
            add { AddHandler(ColorChangedEvent, value); }
            remove { RemoveHandler(ColorChangedEvent, value); }
        }

        /// <summary>Raises the ColorChanged event.</summary>
        /// <param name="oldValue">Old value of SelectedColor.</param>
        /// <param name="newValue">New value of SelectedColor.</param>
        protected virtual void OnColorChanged(Color oldValue, Color newValue)
        {
            // The event carries both the old and the new color and bubbles up the element tree
            // from this picker.
            RoutedPropertyChangedEventArgs<Color> args = new RoutedPropertyChangedEventArgs<Color>(oldValue, newValue);
            args.RoutedEvent = CogoColorPicker.ColorChangedEvent;
            RaiseEvent(args);
        }

        #endregion

 
        public CogoColorPicker()
        {
            // InitializeComponent must run first because InitializeColors fills the Picker element
            // that it creates.
            InitializeComponent();
            InitializeColors();

        }


        //Add default colors to the dropdown
        public void InitializeColors()
        {
         
            // Clearing first gives the same 32 entries on every call, eight fixed colors then 24
            // hues, and drops any color that OnSelectedColorChanged added.
            Picker.Items.Clear();
            AddColor(Colors.White);
            AddColor(Color.FromRgb(224, 224, 224));
            AddColor(Color.FromRgb(192, 192, 192));
            AddColor(Color.FromRgb(192, 255, 255));
            AddColor(Color.FromRgb(255, 128, 128));
            AddColor(Color.FromRgb(255, 255, 192));
            AddColor(Color.FromRgb(128, 255, 128));
            AddColor(Color.FromRgb(192, 192, 255));

            int ColorPicker_Number = 24;
            for (int i = 0; i < ColorPicker_Number; i++)
            {
                double fractionOfColors = 0.8, SaturationLevels = 1, Luminance_Value_Col = 1;
                // Hue runs evenly from 0 to 0.8 of the wheel over the 24 steps, so i = 0 gives 0
                // and i = 23 gives 0.8, stopping short of wrapping back toward red. For i = 23,
                // HsvToColor(0.8, 1, 1) yields RGB (204, 0, 255).
                double hue =  fractionOfColors * i / (ColorPicker_Number - 1);
                Color c = HsvToColor(hue, SaturationLevels, Luminance_Value_Col);
                AddColor(c);
            }
        }

        private void AddColor(Color c)
        {
            Picker.Items.Add(c);
        }


        /// <summary>
        /// Converts a hue, saturation and value triple into an RGB color.
        /// </summary>
        public static Color HsvToColor(double hue, double sat, double val)
        {
            // Inputs are fractions in 0..1. Hue is one turn of the color wheel split into six
            // sectors, each blending two primaries.
            double r = 0, g = 0, b = 0;

            // With zero saturation the result is a gray whose level is val alone.
            if (sat == 0)
            {
                r = val;
                g = val;
                b = val;
            }
            else
            {
                // A hue of exactly 1 is the same point on the wheel as hue 0. Without this step,
                // hue * 6 would floor to 6, which matches no case and leaves black.
                if (hue == 1) hue = 0;

                hue *= 6.0;

                // hueT picks the sector and f is the position inside it. Example: hue 0.8 becomes
                // 4.8, so sector 4 with f = 0.8; with sat = val = 1 this gives p = 0, q = 0.2 and
                // t = 0.8.
                int hueT = (int)Math.Floor(hue);
                double f = hue - hueT;
                double p = val * (1 - sat);
                double q = val * (1 - sat * f);
                double t = val * (1 - sat * (1 - f));

                // Each case sets one channel to val, one to p, and the rising or falling one to t
                // or q. Sector 4 from the example gives r = 0.8, g = 0, b = 1.
                switch (hueT)
                {
                    case 0:
                        r = val;
                        g = t;
                        b = p;
                        break;
                    case 1:
                        r = q;
                        g = val;
                        b = p;
                        break;
                    case 2:
                        r = p;
                        g = val;
                        b = t;
                        break;
                    case 3:
                        r = p;
                        g = q;
                        b = val;
                        break;
                    case 4:
                        r = t;
                        g = p;
                        b = val;
                        break;
                    case 5:
                        r = val;
                        g = p;
                        b = q;
                        break;
                }

            }
            // Channels are scaled to 0..255 and the byte cast truncates them, so 0.8 becomes 204.
            return Color.FromRgb((byte)(r * 255), (byte)(g * 255), (byte)(b * 255));
        }
    }

    // Color to Brush Converter class
    class ColorToBrushConverter : System.Windows.Data.IValueConverter
    {
        //type is the target type
        public object Convert(object o, System.Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            // The incoming value must be a Color, because anything else fails the cast. A new
            // brush is made on each call.
            Color c = (Color)o;
            SolidColorBrush SC_brush = new SolidColorBrush(c);
            return SC_brush;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting a brush back to a color is not supported, so only one-way bindings can
            // use this converter.
            throw new System.NotSupportedException();
        }
    }
}
