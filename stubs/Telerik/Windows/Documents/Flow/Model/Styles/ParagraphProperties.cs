// Stand-in for Telerik's flow documents: the paragraph formatting of paragraphs.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class ParagraphProperties
    {
        public StyleProperty<double> SpacingBefore { get; } = new StyleProperty<double>();
        public StyleProperty<double> SpacingAfter { get; } = new StyleProperty<double>();
        public StyleProperty<Alignment> TextAlignment { get; } = new StyleProperty<Alignment>();
    }
}
