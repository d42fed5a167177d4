// Stand-in for the word processor's COM interop: a document.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("11C2B5DE-B2F9-5CD9-825A-B0E7BE46FD0A")]
    public interface Document : _Document
    {
        Window ActiveWindow { get; }
        PageSetup PageSetup { get; }
        Sections Sections { get; }
        Range Content { get; }
        InlineShapes InlineShapes { get; }
        Tables Tables { get; }
        /// <summary>
        /// Arguments are passed by value here; the interop library declares them as ref object.
        /// </summary>
        void SaveAs(object FileName, object FileFormat, object p3, object p4, object p5, object p6, object p7, object p8, object p9, object p10, object p11, object p12, object p13, object p14, object p15, object p16);
    }
}
