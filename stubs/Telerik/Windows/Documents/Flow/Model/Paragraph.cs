// Stand-in for Telerik's flow documents: a paragraph of inlines.
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.Model
{
    public class Paragraph : BlockBase
    {
        public Paragraph(RadFlowDocument document)
            : base(document)
        {
            Inlines = new InlineCollection(document);
        }

        public InlineCollection Inlines { get; }

        public ParagraphSpacing Spacing { get; } = new ParagraphSpacing();

        public Alignment TextAlignment { get; set; } = Alignment.Left;
    }
}
