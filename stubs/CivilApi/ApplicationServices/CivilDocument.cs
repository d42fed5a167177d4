// Stand-in for the civil layer: the civil side of a drawing (its COGO points and settings).
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;

namespace Autodesk.Civil.ApplicationServices
{
    public sealed partial class CivilDocument
    {
        private static readonly ConditionalWeakTable<Database, CivilDocument> documents = new ConditionalWeakTable<Database, CivilDocument>();

        private CivilDocument(Database database)
        {
            Database = database;
            CogoPoints = new CogoPointCollection(database);
            Settings = new SettingsRoot(database);
        }

        /// <summary>The one civil document of a drawing database.</summary>
        public static CivilDocument GetCivilDocument(Database db)
        {
            return documents.GetValue(db, d => new CivilDocument(d));
        }

        public Database Database { get; }

        public CogoPointCollection CogoPoints { get; }

        public SettingsRoot Settings { get; }

        public Autodesk.Civil.DatabaseServices.Styles.StylesRoot Styles => styles ?? (styles = Autodesk.Civil.DatabaseServices.Styles.StylesRoot.Of(Database));

        /// <summary>The ids of the alignments in the model space of the drawing.</summary>
        public ObjectIdCollection GetAlignmentIds()
        {
            var ids = new ObjectIdCollection();
            var blockTable = (BlockTable)Database.BlockTableId.GetObject(OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            foreach (ObjectId id in modelSpace)
                if (id.GetObject(OpenMode.ForRead) is Alignment alignment && !alignment.IsErased)
                    ids.Add(id);
            return ids;
        }

        /// <summary>The ids of all COGO points of the drawing.</summary>
        public ObjectIdCollection GetAllPointIds()
        {
            var ids = new ObjectIdCollection();
            foreach (ObjectId id in CogoPoints)
                ids.Add(id);
            return ids;
        }

        /// <summary>What the corridor engine hands the subassembly it is running.</summary>
        public Autodesk.Civil.Runtime.CorridorState CorridorState { get; set; } = new Autodesk.Civil.Runtime.CorridorState();
    
        /// <summary>The ids of the channels of the drawing.</summary>
        public ObjectIdCollection GetChannelIds() => new ObjectIdCollection(DrawingObjects.IdsOf<Channel>(Database).ToArray());

        /// <summary>The ids of the ponds and underground storage of the drawing.</summary>
        public ObjectIdCollection GetStormWaterControlIds() => new ObjectIdCollection(DrawingObjects.IdsOf<StormWaterControl>(Database).ToArray());

        /// <summary>The ids of the pipe networks of the drawing.</summary>
        public ObjectIdCollection GetPipeNetworkIds() => new ObjectIdCollection(DrawingObjects.IdsOf<Network>(Database).ToArray());
        /// <summary>The ids of the corridors of the drawing.</summary>
        public CorridorCollection CorridorCollection => new CorridorCollection(Database);

        /// <summary>The ids of the assemblies of the drawing.</summary>
        public AssemblyCollection AssemblyCollection => new AssemblyCollection(Database);

        /// <summary>The ids of the subassemblies of the drawing.</summary>
        public ObjectIdCollection SubassemblyCollection => new ObjectIdCollection(DrawingObjects.IdsOf<Subassembly>(Database).ToArray());

        /// <summary>The ids of the point groups of the drawing.</summary>
        public PointGroupCollection PointGroups => new PointGroupCollection(Database, DrawingObjects.IdsOf<PointGroup>(Database));

        /// <summary>The ids of the sites of the drawing.</summary>
        public ObjectIdCollection GetSiteIds() => new ObjectIdCollection(DrawingObjects.IdsOf<Site>(Database).ToArray());

        /// <summary>The ids of the surfaces of the drawing.</summary>
        public ObjectIdCollection GetSurfaceIds() => new ObjectIdCollection(DrawingObjects.IdsOf<Surface>(Database).ToArray());
}
}
