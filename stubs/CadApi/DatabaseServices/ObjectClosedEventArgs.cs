// Stand-in for the host CAD program's API: an object closed after being opened.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectClosedEventArgs : EventArgs
    {
        public ObjectClosedEventArgs(ObjectId id)
        {
            Id = id;
        }

        public ObjectId Id { get; }
    }
}
