// Stand-in for Telerik's flow documents: a page footer.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class Footer : HeaderFooterBase
    {
        public Footer(RadFlowDocument document)
            : base(document)
        {
        }
    }
}
