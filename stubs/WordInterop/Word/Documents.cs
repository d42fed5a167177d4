// Stand-in for the word processor's COM interop: the open documents.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("C0926471-6F18-5BB2-AA1A-D307CFB50071")]
    public interface Documents
    {
        /// <summary>
        /// Parameters are by value with null defaults here; the interop library declares them as
        /// ref object.
        /// </summary>
        Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null, object AddToRecentFiles = null, object PasswordDocument = null, object PasswordTemplate = null, object Revert = null, object WritePasswordDocument = null, object WritePasswordTemplate = null, object Format = null, object Encoding = null, object Visible = null, object OpenAndRepair = null, object DocumentDirection = null, object NoEncodingDialog = null, object XMLTransform = null);
    }
}
