// Stand-in for Telerik's flow documents: a section with its page setup, body blocks, headers and footers.
using System.Windows;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.Primitives;

namespace Telerik.Windows.Documents.Flow.Model
{
    public class Section : DocumentElementBase
    {
        public Section(RadFlowDocument document)
            : base(document)
        {
            Blocks = new BlockCollection(document);
            Headers = new Headers(document);
            Footers = new Footers(document);
        }

        public BlockCollection Blocks { get; }

        public Headers Headers { get; }

        public Footers Footers { get; }

        /// <summary>Page size in DIP.</summary>
        public Size PageSize { get; set; } = PaperTypeConverter.ToSize(PaperTypes.Letter);

        /// <summary>Page margins in DIP.</summary>
        public Padding PageMargins { get; set; } = new Padding(96, 96, 96, 96);

        public PageOrientation PageOrientation { get; private set; } = PageOrientation.Portrait;

        /// <summary>Turns the page to the orientation given, swapping width and height when it changes.</summary>
        public void Rotate(PageOrientation orientation)
        {
            bool wasLandscape = PageOrientation == PageOrientation.Landscape || PageOrientation == PageOrientation.Rotate270;
            bool isLandscape = orientation == PageOrientation.Landscape || orientation == PageOrientation.Rotate270;
            if (wasLandscape != isLandscape)
            {
                PageSize = new Size(PageSize.Height, PageSize.Width);
                PageMargins = new Padding(PageMargins.Top, PageMargins.Right, PageMargins.Bottom, PageMargins.Left);
            }
            PageOrientation = orientation;
        }
    }
}
