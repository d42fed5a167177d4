// Stand-in for Telerik's flow documents: a run of text with its character formatting.
using System.Windows;
using Telerik.Documents.Common.Model;

namespace Telerik.Windows.Documents.Flow.Model
{
    public class Run : InlineBase
    {
        /// <summary>Font size used where none is set: 11 pt, in DIP.</summary>
        internal const double DefaultFontSize = 11 * 96.0 / 72.0;

        public Run(RadFlowDocument document)
            : base(document)
        {
        }

        public string Text { get; set; } = string.Empty;

        /// <summary>Font size in DIP.</summary>
        public double FontSize { get; set; } = DefaultFontSize;

        public ThemableFontFamily FontFamily { get; set; }

        public ThemableColor ForegroundColor { get; set; }

        public FontWeight FontWeight { get; set; } = FontWeights.Normal;

        internal bool IsBold => FontWeight.ToOpenTypeWeight() >= FontWeights.Bold.ToOpenTypeWeight();
    }
}
