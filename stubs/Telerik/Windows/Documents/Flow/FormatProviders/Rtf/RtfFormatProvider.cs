// Stand-in for Telerik's flow documents: writes a flow document as RTF text.
using System.IO;
using System.Text;
using Telerik.Windows.Documents.Flow.Model;

namespace Telerik.Windows.Documents.Flow.FormatProviders.Rtf
{
    public class RtfFormatProvider
    {
        public void Export(RadFlowDocument document, Stream output)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(new RtfWriter(document).Write());
            output.Write(bytes, 0, bytes.Length);
        }
    }
}
