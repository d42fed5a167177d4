// Stand-in for the word processor's COM interop: tables of a document.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("551EFCC1-41A8-56D1-94C3-B9B2987E6EE3")]
    public interface Tables
    {
        Table this[int index] { get; }
    }
}
