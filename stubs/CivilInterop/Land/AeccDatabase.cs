// Stand-in for the civil layer's COM interop: the civil side of a drawing as the COM interface sees it.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccDatabase
    {
        public AeccDatabase(Database database)
        {
            Database = database ?? throw new ArgumentNullException(nameof(database));
        }

        /// <summary>The drawing database this wraps.</summary>
        public Database Database { get; }

        public AeccSettingsRoot Settings => AeccSettingsRoot.Of(Database);

        /// <summary>The alignments of the drawing model space.</summary>
        public AeccAlignment[] Alignments => ModelSpace<Alignment>().Select(id => new AeccAlignment(id)).ToArray();

        /// <summary>The profiles of the drawing model space.</summary>
        public AeccProfile[] Profiles => ModelSpace<Profile>().Select(id => new AeccProfile(id)).ToArray();

        protected IEnumerable<ObjectId> ModelSpace<T>() where T : DBObject
        {
            var blockTable = (BlockTable)Database.BlockTableId.GetObject(OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            return modelSpace.Cast<ObjectId>().Where(id => id.GetObject(OpenMode.ForRead) is T o && !o.IsErased).ToList();
        }
    }
}
