/*
 * Converts colours between WPF (System.Windows.Media) and WinForms (System.Drawing) by copying the
 * alpha, red, green and blue channels one to one.
 */
using System.Drawing;
using IColor = System.Windows.Media;

namespace Autodesk.Civil.UiCogo
{
    public static class ColorExtensionClass
    {
        public static Color ToWinformColor(this IColor.Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static IColor.Color ToWpfColor(this Color color)
        {
            return IColor.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
        
    }

}
