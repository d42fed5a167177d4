// Stand-in for Telerik's flow documents: the headers of a section; the last one added is the page header.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class Headers
    {
        private readonly RadFlowDocument document;

        internal Headers(RadFlowDocument document)
        {
            this.document = document;
        }

        public Header Default { get; private set; }

        public Header Add()
        {
            Default = new Header(document);
            return Default;
        }
    }
}
