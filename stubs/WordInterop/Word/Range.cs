// Stand-in for the word processor's COM interop: a range of a document.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("8A25E549-85DB-5F05-83BC-EAF06C26D604")]
    public interface Range
    {
        Paragraphs Paragraphs { get; }
        Font Font { get; }
        Fields Fields { get; }
        void InsertBefore(string text);
        void Collapse(object direction = null);
    }
}
