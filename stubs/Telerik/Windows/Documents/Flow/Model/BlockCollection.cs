// Stand-in for Telerik's flow documents: the blocks of a section, header, footer or table cell.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class BlockCollection : DocumentElementCollection<BlockBase>
    {
        private readonly RadFlowDocument document;

        internal BlockCollection(RadFlowDocument document)
        {
            this.document = document;
        }

        public Paragraph AddParagraph()
        {
            var paragraph = new Paragraph(document);
            Add(paragraph);
            return paragraph;
        }
    }
}
