// Stand-in for Telerik's flow documents: the inlines of a paragraph.
namespace Telerik.Windows.Documents.Flow.Model
{
    public class InlineCollection : DocumentElementCollection<InlineBase>
    {
        private readonly RadFlowDocument document;

        internal InlineCollection(RadFlowDocument document)
        {
            this.document = document;
        }

        public Run AddRun(string text)
        {
            var run = new Run(document) { Text = text };
            Add(run);
            return run;
        }

        public ImageInline AddImageInline()
        {
            var image = new ImageInline(document);
            Add(image);
            return image;
        }
    }
}
