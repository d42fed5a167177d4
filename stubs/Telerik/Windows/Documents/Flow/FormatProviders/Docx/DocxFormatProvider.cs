// Stand-in for Telerik's flow documents: writes a flow document as DOCX through DocumentFormat.OpenXml.
using System.IO;
using Telerik.Windows.Documents.Flow.Model;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Docx
{
    public class DocxFormatProvider
    {
        public void Export(RadFlowDocument document, Stream output)
        {
            using (var buffer = new MemoryStream())
            {
                new DocxWriter(document).Write(buffer);
                buffer.Position = 0;
                buffer.CopyTo(output);
            }
        }
    }
}
