// Stand-in for the civil layer: a named group of sample lines along an alignment.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SampleLineGroup : Entity
    {
        public SampleLineGroup() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public string DisplayName => Name;

        /// <summary>The alignment the sample lines are stationed along.</summary>
        public ObjectId ParentAlignmentId { get; set; }

        /// <summary>Creates an empty group on the alignment, in the alignment's drawing.</summary>
        public static ObjectId Create(string groupName, ObjectId alignmentId)
        {
            Database db = alignmentId.Database;
            var group = new SampleLineGroup { Name = groupName, ParentAlignmentId = alignmentId };
            group.SetDatabaseDefaults(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(group);
                tr.AddNewlyCreatedDBObject(group, true);
                tr.Commit();
                return id;
            }
        }

        /// <summary>The sample lines of this group, in drawing order.</summary>
        public ObjectIdCollection GetSampleLineIds()
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var line in DrawingObjects.Where<SampleLine>(Database, l => l.GroupId == id))
                ids.Add(line.ObjectId);
            return ids;
        }
    }
}
