// Stand-in for Telerik's flow documents: a block (paragraph or table).
namespace Telerik.Windows.Documents.Flow.Model
{
    public abstract class BlockBase : DocumentElementBase
    {
        protected BlockBase(RadFlowDocument document)
            : base(document)
        {
        }
    }
}
