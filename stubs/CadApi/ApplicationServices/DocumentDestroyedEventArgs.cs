// Stand-in for the host CAD program's API: event data of a document closed.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class DocumentDestroyedEventArgs : EventArgs
    {
        public DocumentDestroyedEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }
}
