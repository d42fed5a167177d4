// Stand-in for the host CAD program's API: event data naming a database object.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(DBObject dbObject)
        {
            DBObject = dbObject;
        }

        public DBObject DBObject { get; }
    }
}
