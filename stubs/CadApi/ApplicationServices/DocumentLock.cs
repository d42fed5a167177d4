// Stand-in for the host CAD program's API: a document lock held for a command's edits (released on dispose).
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public sealed class DocumentLock : DisposableWrapper
    {
        private readonly Document document;
        private readonly DocumentLockMode previous;

        internal DocumentLock(Document document, DocumentLockMode mode)
        {
            this.document = document;
            previous = document.CurrentLockMode;
            document.CurrentLockMode = mode;
        }

        protected override void Dispose(bool disposing)
        {
            document.CurrentLockMode = previous;
            base.Dispose(disposing);
        }
    }
}
