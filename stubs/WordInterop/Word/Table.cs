// Stand-in for the word processor's COM interop: a table.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("73D6A156-1A57-5C49-B76A-5E5FC087833B")]
    public interface Table
    {
        Rows Rows { get; }
    }
}
