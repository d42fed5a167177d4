// Stand-in for the civil layer: a prospector folder holding civil objects of one kind.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class Folder : DBObject
    {
        public Folder() { }

        public string Name { get; set; } = string.Empty;

        public List<ObjectId> SubFolderIds { get; set; } = new List<ObjectId>();

        public ObjectIdCollection GetSubFolders() => new ObjectIdCollection(SubFolderIds.ToArray());
    }
}
