// Stand-in for the civil layer's export internals: converts a drawing's civil objects to plain host objects, and a drawing to DGN.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using CivilEntity = Autodesk.Civil.DatabaseServices.Entity;

namespace Autodesk.Civil.AeccUiMgd
{
    public static class ObjectExploder
    {
        private static bool surfaceProgressStatusBarEnabled = true;

        public static ExportFeatureLineType ExportFeatureLineAs3D { get; private set; } = ExportFeatureLineType.Unknow;
        public static bool IsInC3DExportPaperSpace { get; private set; }
        public static bool IsInExplodeCogoPoints { get; private set; }

        public static bool IsSurfaceProgressStatusBarEnabled() => surfaceProgressStatusBarEnabled;

        public static void SetSurfaceProgressStatusBarEnabled(bool enabled) => surfaceProgressStatusBarEnabled = enabled;

        public static void SetExportFeatureLineAs3D(ExportFeatureLineType type) => ExportFeatureLineAs3D = type;

        public static void SetIsInC3DExportPaperSpace(bool inPaperSpace) => IsInC3DExportPaperSpace = inPaperSpace;

        public static void SetIsInExplodeCogoPoints(bool exploding) => IsInExplodeCogoPoints = exploding;

        /// <summary>
        /// Reads the drawing, handles its xrefs as the option names (Ignore, Bind, BindInsert,
        /// BindExplode, BindInsertExplode, Detach), replaces every civil object by the plain
        /// objects it explodes to, and saves the result in the given version.
        /// </summary>
        public static void ConvertC3DToACAD(string sourceDwgFile, string destDwgFile, Enum xrefOption, ExportSaveFormat saveFormat, out string debugInfo)
        {
            using (var db = new Database(false, true))
            {
                db.ReadDwgFile(sourceDwgFile, FileShare.Read, true, null);
                string option = xrefOption?.ToString() ?? "Ignore";
                int xrefs = HandleXrefs(db, option);

                int exploded = 0, kept = 0;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                    foreach (ObjectId btrId in blockTable)
                    {
                        var btr = (BlockTableRecord)tr.GetObject(btrId, OpenMode.ForWrite);
                        foreach (ObjectId id in btr.Cast<ObjectId>().ToList())
                        {
                            if (!(tr.GetObject(id, OpenMode.ForWrite) is CivilEntity civil))
                                continue;
                            var parts = new DBObjectCollection();
                            try
                            {
                                civil.Explode(parts);
                            }
                            catch (Autodesk.AutoCAD.Runtime.Exception)
                            {
                                kept++;
                                continue;
                            }
                            foreach (Entity part in parts)
                            {
                                btr.AppendEntity(part);
                                tr.AddNewlyCreatedDBObject(part, true);
                            }
                            civil.Erase();
                            exploded++;
                        }
                    }
                    tr.Commit();
                }

                db.SaveAs(destDwgFile, ToDwgVersion(saveFormat, db.OriginalFileVersion));
                debugInfo = string.Format("xrefs={0}; civil objects exploded={1}; not explodable={2}", xrefs, exploded, kept);
            }
        }

        private static int HandleXrefs(Database db, string option)
        {
            if (option == "Ignore")
                return 0;
            var graph = db.GetHostDwgXrefGraph(false);
            var ids = new ObjectIdCollection();
            for (int i = 0; i < graph.NumNodes; i++)
            {
                var node = graph.GetXrefNode(i);
                if (node.XrefStatus == XrefStatus.Resolved)
                    ids.Add(node.BlockTableRecordId);
            }
            if (option == "Detach")
            {
                foreach (ObjectId id in ids)
                    db.DetachXref(id);
            }
            else if (ids.Count > 0)
            {
                db.BindXrefs(ids, option.Contains("Insert"));
            }
            return ids.Count;
        }

        private static DwgVersion ToDwgVersion(ExportSaveFormat format, DwgVersion original)
        {
            switch (format)
            {
                case ExportSaveFormat.ACAD2000:
                case ExportSaveFormat.ACAD2000_MS2:
                    return DwgVersion.AC1015;
                case ExportSaveFormat.ACAD2004:
                    return DwgVersion.AC1018;
                case ExportSaveFormat.ACAD2007:
                    return DwgVersion.AC1021;
                case ExportSaveFormat.ACAD2010:
                    return DwgVersion.AC1024;
                case ExportSaveFormat.ACAD2013:
                    return DwgVersion.AC1027;
                case ExportSaveFormat.ACAD2018:
                    return DwgVersion.AC1032;
                default:
                    return original;
            }
        }

        /// <summary>
        /// Writes the drawing as a plain text design file: a header naming the version (0 = V7,
        /// else V8), source, seed and mapping file, a blank line, then the drawing's objects.
        /// </summary>
        public static void ConvertDwgToDgn(string dwgFile, string dgnFile, string seedFile, string mappingFile, int dgnVersion)
        {
            // In this stub the output is a text header followed by the source DWG file's content
            // read as text lines, with no translation of its objects, unlike a real DGN export,
            // which writes a binary design file.
            var lines = new List<string>
            {
                "DGN " + (dgnVersion == 0 ? "V7" : "V8"),
                "Source=" + dwgFile,
                "Seed=" + seedFile,
                "Mapping=" + mappingFile,
                string.Empty,
            };
            lines.AddRange(File.ReadAllLines(dwgFile));
            File.WriteAllLines(dgnFile, lines);
        }
    }
}
