// Stand-in for the host CAD program's API: event data of a drawing database being saved.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class DatabaseIOEventArgs : EventArgs
    {
        public DatabaseIOEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }
}
