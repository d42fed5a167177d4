// Stand-in for the host CAD program's API: database members kept beside the database (context manager, geographic data, saved version).
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class DatabaseExtensions
    {
        internal const string GeoDataKey = "ACAD_GEOGRAPHICDATA";

        private static readonly ConditionalWeakTable<Database, ObjectContextManager> managers = new ConditionalWeakTable<Database, ObjectContextManager>();

        extension(Database database)
        {
            public ObjectContextManager ObjectContextManager => managers.GetValue(database, _ => new ObjectContextManager());

            /// <summary>The version the drawing file was last saved with (the current version for a new drawing).</summary>
            public DwgVersion OriginalFileSavedByVersion => database.OriginalFileVersion;

            /// <summary>The drawing's geographic location object; a drawing without one raises KeyNotFound.</summary>
            public ObjectId GeoDataObject
            {
                get
                {
                    var nod = (DBDictionary)database.NamedObjectsDictionaryId.GetObject(OpenMode.ForRead);
                    if (!nod.Contains(GeoDataKey))
                        throw new Exception(ErrorStatus.KeyNotFound, "The drawing has no geographic location.");
                    return nod.GetAt(GeoDataKey);
                }
            }
        }
    }
}
