// Stand-in for Telerik's document processing: a colour as documents keep it.
using System.Windows.Media;

namespace Telerik.Documents.Common.Model
{
    public class ThemableColor
    {
        public ThemableColor(Color color)
        {
            LocalValue = color;
        }

        public Color LocalValue { get; }

        /// <summary>The colour as six hex digits (RRGGBB).</summary>
        internal string ToHex() => $"{LocalValue.R:X2}{LocalValue.G:X2}{LocalValue.B:X2}";
    }
}
