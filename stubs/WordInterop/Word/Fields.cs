// Stand-in for the word processor's COM interop: fields of a range.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("4F5EB2C4-FA78-5F0D-9663-5C2F6FAF0D4A")]
    public interface Fields
    {
        object Add(Range range, ref object type, object text = null, object preserveFormatting = null);
    }
}
