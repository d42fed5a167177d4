// Stand-in for the host CAD program's API: where a drawing sits on the earth (its coordinate system by code).
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class GeoLocationData : DBObject
    {
        public GeoLocationData() { }

        public ObjectId BlockTableRecordId { get; set; }
        private string coordinateSystem = string.Empty;

        /// <summary>The code of the drawing's coordinate system; for the working drawing it is also the CGEOCS variable.</summary>
        public string CoordinateSystem
        {
            get => coordinateSystem;
            set
            {
                coordinateSystem = value ?? string.Empty;
                if (database != null && database == HostApplicationServices.WorkingDatabase)
                    ApplicationServices.Core.Application.SetSystemVariable("CGEOCS", coordinateSystem);
            }
        }
        public Point3d DesignPoint { get; set; }
        public Point3d ReferencePoint { get; set; }

        /// <summary>Adds the object to its block's database as the drawing's geographic location.</summary>
        public ObjectId PostToDb()
        {
            var db = BlockTableRecordId.Database ?? throw new Exception(ErrorStatus.NoDatabase);
            var nod = (DBDictionary)db.NamedObjectsDictionaryId.GetObject(OpenMode.ForWrite);
            var id = nod.SetAt(DatabaseExtensions.GeoDataKey, this);
            db.TransactionManager.TopTransaction?.AddNewlyCreatedDBObject(this, true);
            return id;
        }
    }
}
