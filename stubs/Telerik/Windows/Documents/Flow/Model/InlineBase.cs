// Stand-in for Telerik's flow documents: an inline (run, image or field) inside a paragraph.
namespace Telerik.Windows.Documents.Flow.Model
{
    public abstract class InlineBase : DocumentElementBase
    {
        protected InlineBase(RadFlowDocument document)
            : base(document)
        {
        }
    }
}
