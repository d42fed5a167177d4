// Stand-in for Telerik's flow documents: the footers of a section; the last one added is the page footer.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class Footers
    {
        private readonly RadFlowDocument document;

        internal Footers(RadFlowDocument document)
        {
            this.document = document;
        }

        public Footer Default { get; private set; }

        public Footer Add()
        {
            Default = new Footer(document);
            return Default;
        }
    }
}
