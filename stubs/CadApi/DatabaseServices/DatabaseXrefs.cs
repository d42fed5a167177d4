// Stand-in for the host CAD program's API: the drawing database's external references (graph, bind, detach).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// An xref is a block record whose PathName names another drawing file (relative paths from
    /// the host drawing's folder). Binding copies that drawing's model space into the block and
    /// makes it a plain block; detaching erases the block and its inserts.
    /// </summary>
    public static class DatabaseXrefs
    {
        public static XrefGraph GetHostDwgXrefGraph(this Database db, bool includeGhosts)
        {
            var nodes = new List<XrefGraphNode> { new XrefGraphNode(Path.GetFileNameWithoutExtension(db.Filename), ObjectId.Null, XrefStatus.NotAnXref, false) };
            foreach (var btr in db.Objects.OfType<BlockTableRecord>())
            {
                if (btr.IsErased || !btr.IsFromExternalReference)
                    continue;
                nodes.Add(new XrefGraphNode(btr.Name, btr.ObjectId, StatusOf(btr), false));
            }
            return new XrefGraph(nodes);
        }

        /// <summary>Resolved when the drawing it names exists, else FileNotFound; NotAnXref for a plain block.</summary>
        internal static XrefStatus StatusOf(BlockTableRecord btr)
        {
            if (!btr.IsFromExternalReference)
                return XrefStatus.NotAnXref;
            return File.Exists(ResolvePath(btr)) ? XrefStatus.Resolved : XrefStatus.FileNotFound;
        }

        private static string ResolvePath(BlockTableRecord btr)
        {
            string path = btr.PathName;
            string hostFolder = string.IsNullOrEmpty(btr.Database?.Filename) ? null : Path.GetDirectoryName(btr.Database.Filename);
            if (!Path.IsPathRooted(path) && hostFolder != null)
                path = Path.Combine(hostFolder, path);
            return path;
        }

        /// <summary>Makes each xref a plain block holding its drawing's model space; insertBind keeps the symbol names as they are.</summary>
        public static void BindXrefs(this Database db, ObjectIdCollection xrefIds, bool insertBind)
        {
            foreach (ObjectId id in xrefIds)
            {
                var btr = db.Find(id.OldId) as BlockTableRecord;
                if (btr == null || !btr.IsFromExternalReference)
                    throw new Exception(ErrorStatus.NotApplicable);
                string path = ResolvePath(btr);
                if (!File.Exists(path))
                    throw new Exception(ErrorStatus.FileNotFound);
                using (var source = new Database(false, true))
                {
                    source.ReadDwgFile(path, FileShare.Read, true, null);
                    var modelSpace = source.Objects.OfType<BlockTableRecord>().First(b => b.Name == BlockTableRecord.ModelSpace);
                    var ids = new ObjectIdCollection();
                    foreach (var entity in modelSpace.Entities())
                        ids.Add(entity.ObjectId);
                    source.WblockCloneObjects(ids, btr.ObjectId, new IdMapping(), DuplicateRecordCloning.Ignore, false);
                }
                btr.PathName = string.Empty;
            }
        }

        /// <summary>Erases the xref's block record and every insert of it.</summary>
        public static void DetachXref(this Database db, ObjectId xrefId)
        {
            var btr = db.Find(xrefId.OldId) as BlockTableRecord;
            if (btr == null || !btr.IsFromExternalReference)
                throw new Exception(ErrorStatus.NotApplicable);
            foreach (ObjectId refId in btr.GetBlockReferenceIds(true, false))
                db.Find(refId.OldId)?.Erase();
            btr.Erase();
        }
    }
}
