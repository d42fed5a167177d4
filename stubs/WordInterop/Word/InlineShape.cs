// Stand-in for the word processor's COM interop: an inline shape.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("2B3BAD76-9113-535C-A90D-41C4293F7A18")]
    public interface InlineShape
    {
        WdInlineShapeType Type { get; }
        void Delete();
    }
}
