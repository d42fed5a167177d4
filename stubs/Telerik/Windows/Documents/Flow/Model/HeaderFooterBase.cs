// Stand-in for Telerik's flow documents: a page header or footer holding blocks.
namespace Telerik.Windows.Documents.Flow.Model
{
    public abstract class HeaderFooterBase : DocumentElementBase
    {
        protected HeaderFooterBase(RadFlowDocument document)
            : base(document)
        {
            Blocks = new BlockCollection(document);
        }

        public BlockCollection Blocks { get; }
    }
}
