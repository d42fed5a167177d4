// Stand-in for the host GIS layer's API: the maps kept with one drawing database.
using System.IO;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Gis.Map.Platform
{
    public class AcMapMapManagementService
    {
        private static readonly ConditionalWeakTable<Database, AcMapMapManagementService> services = new ConditionalWeakTable<Database, AcMapMapManagementService>();
        private readonly AcMapMapCollection maps = new AcMapMapCollection();

        /// <summary>A drawing starts with one map, named after its file (or "Map1" before it is saved).</summary>
        private AcMapMapManagementService(Database db)
        {
            string name = string.IsNullOrEmpty(db.Filename) ? "Map1" : Path.GetFileNameWithoutExtension(db.Filename);
            CurrentMap = new AcMapMap(name);
            maps.Add(CurrentMap);
        }

        public static AcMapMapManagementService GetInstance(Database db) => services.GetValue(db, d => new AcMapMapManagementService(d));

        public AcMapMap CurrentMap { get; set; }

        public AcMapMapCollection GetMaps() => maps;
    }
}
