// Stand-in for Telerik's flow documents: an image placed in line with text.
using Telerik.Windows.Documents.Flow.Model.Shapes;

namespace Telerik.Windows.Documents.Flow.Model
{
    public class ImageInline : InlineBase
    {
        public ImageInline(RadFlowDocument document)
            : base(document)
        {
        }

        public Image Image { get; } = new Image();
    }
}
