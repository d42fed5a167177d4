// Stand-in for Telerik's flow documents: an element that belongs to a document.
namespace Telerik.Windows.Documents.Flow.Model
{
    public abstract class DocumentElementBase
    {
        protected DocumentElementBase(RadFlowDocument document)
        {
            Document = document;
        }

        public RadFlowDocument Document { get; internal set; }
    }
}
