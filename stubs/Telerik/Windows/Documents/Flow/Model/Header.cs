// Stand-in for Telerik's flow documents: a page header.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class Header : HeaderFooterBase
    {
        public Header(RadFlowDocument document)
            : base(document)
        {
        }
    }
}
