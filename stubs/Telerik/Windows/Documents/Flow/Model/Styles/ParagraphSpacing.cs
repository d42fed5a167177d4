// Stand-in for Telerik's flow documents: space before and after a paragraph, in DIP.
namespace Telerik.Windows.Documents.Flow.Model.Styles
{
    public class ParagraphSpacing
    {
        public double SpacingBefore { get; set; }
        public double SpacingAfter { get; set; } = 8 * 96.0 / 72.0;
    }
}
