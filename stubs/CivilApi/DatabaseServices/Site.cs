// Stand-in for the civil layer: a site, a named owner of alignments.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class Site : Entity
    {
        public Site() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        public string DisplayName => Name;

        /// <summary>The grading feature lines of this site.</summary>
        public ObjectIdCollection GetFeatureLineIds()
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var f in DrawingObjects.Where<FeatureLine>(Database, f => f.SiteId == id))
                ids.Add(f.ObjectId);
            return ids;
        }

        /// <summary>The parcels of this site.</summary>
        public ObjectIdCollection GetParcelIds()
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var p in DrawingObjects.Where<Parcel>(Database, p => p.SiteId == id))
                ids.Add(p.ObjectId);
            return ids;
        }

        /// <summary>Creates a named site in the drawing.</summary>
        public static ObjectId Create(Autodesk.Civil.ApplicationServices.CivilDocument document, string siteName) => Create(document.Database, siteName);

        public static ObjectId Create(Database db, string siteName)
        {
            var site = new Site { Name = siteName };
            site.SetDatabaseDefaults(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(site);
                tr.AddNewlyCreatedDBObject(site, true);
                tr.Commit();
                return id;
            }
        }

        /// <summary>The alignments that belong to this site.</summary>
        public ObjectIdCollection GetAlignmentIds()
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var a in DrawingObjects.Where<Alignment>(Database, a => a.SiteId == id))
                ids.Add(a.ObjectId);
            return ids;
        }
    }
}
