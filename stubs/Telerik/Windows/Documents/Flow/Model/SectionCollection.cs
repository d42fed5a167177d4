// Stand-in for Telerik's flow documents: the sections of a document.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class SectionCollection : DocumentElementCollection<Section>
    {
        private readonly RadFlowDocument document;

        internal SectionCollection(RadFlowDocument document)
        {
            this.document = document;
        }

        public Section AddSection()
        {
            var section = new Section(document);
            Add(section);
            return section;
        }
    }
}
