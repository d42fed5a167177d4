// Stand-in for Telerik's flow documents: writes a flow document as PDF, laid out and drawn with PDFsharp.
using System.IO;
using Telerik.Windows.Documents.Flow.Model;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Pdf
{
    public class PdfFormatProvider
    {
        public void Export(RadFlowDocument document, Stream output)
        {
            SystemFontResolver.Install();
            new PdfFlowRenderer(document).Render(output);
        }
    }
}
