// Stand-in for Telerik's flow documents: the document, holding sections and styles in memory.
using Telerik.Windows.Documents.Flow.Model.Styles;

namespace Telerik.Windows.Documents.Flow.Model
{
    public class RadFlowDocument
    {
        public RadFlowDocument()
        {
            Sections = new SectionCollection(this);
        }

        public SectionCollection Sections { get; }

        public StyleRepository StyleRepository { get; } = new StyleRepository();

        public bool HasDifferentEvenOddPageHeadersFooters { get; set; }

        public DocumentViewType ViewType { get; set; } = DocumentViewType.PrintLayout;
    }
}
