// Stand-in for the civil layer's export internals: the MText clean-up after a paper layout is exported with texts as MText.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.AeccUiMgd
{
    public class MTextProcessor
    {
        /// <summary>Handles of the MTexts the last export made, kept between the export and its clean-up.</summary>
        private static readonly List<Handle> exportedMTexts = new List<Handle>();

        public static IReadOnlyList<Handle> ExportedMTexts => exportedMTexts;

        public static void DeleteC3DExportToDwgMTextInfo()
        {
            exportedMTexts.Clear();
        }

        /// <summary>Erases the MTexts left empty by the export and records the others.</summary>
        public void HandleMTextsAfterExportLayout(Database db)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var modelSpace = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForRead);
                foreach (ObjectId id in modelSpace)
                {
                    if (!(tr.GetObject(id, OpenMode.ForWrite) is MText mtext))
                        continue;
                    if (string.IsNullOrWhiteSpace(mtext.Contents))
                        mtext.Erase();
                    else
                        exportedMTexts.Add(mtext.Handle);
                }
                tr.Commit();
            }
        }
    }
}
