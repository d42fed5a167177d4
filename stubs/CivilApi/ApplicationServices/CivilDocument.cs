// Stand-in for the civil layer: the civil side of a drawing (its COGO points and settings).
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Settings;

namespace Autodesk.Civil.ApplicationServices
{
    public sealed class CivilDocument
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
    }
}
