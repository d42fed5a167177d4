/*
 * Runs -AECOBJEXPLODE on the current drawing through the COM command line and then saves the
 * drawing. DoAecObjExport can first detach DWG xrefs. It then builds every answer the command
 * needs as one newline-separated string, adding conditional answers only when HasLayouts and
 * RanBefore return true, and picking the xref answers from the XREFOption. All helpers read
 * AcApi.CurDoc, so the current document must stay the same during a call.
 */
using System;
using System.Windows;
using AcApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Windows.Controls;
using Autodesk.Civil;
using Autodesk.Civil.AeccExportToDwgDgn.ViewModel;
using Autodesk.Civil.AeccExportToDwgDgn.Source;
using System.Diagnostics.CodeAnalysis;

namespace Autodesk.Civil.AeccExportToDwgDgn
{
    class OldExAecObj
    {
        /// <summary>
        /// Answers typed at command prompts. The leading underscore selects the option's
        /// language-independent keyword.
        /// </summary>
        public const string CliInputYes =      "_Y";
        public const string CliInputNo =       "_N";
        public const string CliInputCurrent =  "_C";
        public const string CliInputBind =     "_B";
        public const string CliInputInsert =   "_I";
        const string LineBreak =        "\n";

        /// <summary>
        /// Detaching runs before the command is built, so the prompt sequence below is built only
        /// after any matching xrefs are gone. hasXref still reflects the state before detaching;
        /// the xref answers are sent only when xrefs remain after it.
        /// </summary>
        public static void DoAecObjExport(ViewModelEnum.XREFOption xrefOption)
        {
            try
            {
                bool hasXref = Utils.HasXref_GetResolvedXrefNames(AcApi.CurDoc);
                if (hasXref && xrefOption == ViewModelEnum.XREFOption.Detach)
                    DetachXrefs();

                Document doc = AcApi.CurDoc;
                using (doc.LockDocument())
                {
                    // Bind and BindExplode set bindXref alone. BindInsert and BindInsertExplode
                    // also set insertIt. Detach, or any other value, leaves both false.
                    bool bindXref = false;
                    bool insertIt = false;
                    if (xrefOption == ViewModelEnum.XREFOption.Bind ||
                        xrefOption == ViewModelEnum.XREFOption.BindExplode)
                    {
                        bindXref = true;
                    }
                    if (xrefOption == ViewModelEnum.XREFOption.BindInsert ||
                        xrefOption == ViewModelEnum.XREFOption.BindInsertExplode)
                    {
                        bindXref = true;
                        insertIt = true;
                    }

                    IAcadDocument acadFileObject = (IAcadDocument)doc.GetAcadDocument();

                    // The string always starts as "-AECOBJEXPLODE\n_Y\n". "_C\n" follows when a
                    // paper-space layout has content, and a further "_Y\n" follows when RanBefore
                    // finds matching layers.
                    string cliCommand = "-AECOBJEXPLODE" + LineBreak + CliInputYes + LineBreak;
                    bool hasLayouts = HasLayouts();
                    if (hasLayouts)
                        cliCommand += CliInputCurrent + LineBreak;
                    bool ranBefore = RanBefore();
                    if (ranBefore)
                        cliCommand += CliInputYes + LineBreak;

                    // These five answers are appended once in every branch.
                    string commandPart3 = CliInputNo + LineBreak +  //Preserve the Display Properties of Xrefs and Proxies
                                          CliInputYes + LineBreak + //Undo marker
                                          CliInputYes + LineBreak + //Explode Dynamic Blocks
                                          CliInputNo + LineBreak +  //Proxy In Block
                                          CliInputNo + LineBreak;   //Short Name Object Type

                    // Appends 100 empty answers, each one pressing Enter, which takes the default
                    // of any later prompt.
                    for (int nIndex = 0; nIndex < 100; nIndex++)
                        commandPart3 += LineBreak;

                    // For example, BindInsert with xrefs present gives the base, then "_Y\n_I\n",
                    // then commandPart3. Without binding, "_N\n" goes before commandPart3 and
                    // "_Y\n" after its trailing Enters. For Detach with no xrefs left, only
                    // commandPart3 is added.
                    if (hasXref && (xrefOption != ViewModelEnum.XREFOption.Detach || Utils.HasXref_GetResolvedXrefNames(doc)))
                    {
                        if (bindXref)
                        {
                            if (insertIt)
                            {
                                cliCommand = string.Format("{0}{1}{2}{3}", cliCommand, CliInputYes + LineBreak, CliInputInsert + LineBreak, commandPart3);  
                            }
                            else
                            {
                                cliCommand = string.Format("{0}{1}{2}{3}", cliCommand, CliInputYes + LineBreak, CliInputBind + LineBreak, commandPart3);
                            }
                        }
                        else
                        {
                            cliCommand = string.Format("{0}{1}{2}{3}", cliCommand, CliInputNo + LineBreak, commandPart3, CliInputYes + LineBreak);
                        }
                    }
                    else
                        cliCommand += commandPart3;

                    acadFileObject.SendCommand(cliCommand);
                    // SendCommand runs the command before it returns, so the save holds the
                    // exploded result.
                    acadFileObject.Save();
                }

                Internal.AdpWaypoint waypoint = new Internal.AdpWaypoint("CIV3D.ExportC3DDrawingOldXREF");
                // Records whether xrefs existed before any detach, not after.
                waypoint.addAttribute("HasXRef", hasXref);
                waypoint.reached();
            }
            catch (System.Exception exp)
            {
                Utils.WriteExceptionLog("OldExAecObj", exp);
            }
        }

        /// <summary>
        /// Node 0 of the xref graph is the host drawing, so the loop detaches the first node not yet
        /// skipped until no such node remains. The graph is rebuilt after every detach because node indices shift.
        /// </summary>
        private static void DetachXrefs()
        {
            try
            {
                Document doc = AcApi.CurDoc;
                Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                using (doc.LockDocument())
                {
                    // All detaches happen in one transaction, under the document lock, and are
                    // committed together after the loop.
                    Transaction tr = db.TransactionManager.StartTransaction();
                    using (tr)
                    {
                        try
                        {
                        }
                        catch (System.Exception exp)
                        {
                            Utils.WriteExceptionLog("db.ResolveXrefs", exp);
                        }

                        XrefGraph xg = db.GetHostDwgXrefGraph(true);
                        int nNumNodes = xg.NumNodes;

                        // A node whose path does not end in ".dwg" (any case) is not detached. The
                        // loop then skips it and moves on to the next node.
                        int nIndex = 1;
                        while (nNumNodes > nIndex)
                        {
                            XrefGraphNode xNode = xg.GetXrefNode(nIndex);
                            string strXRefName = xNode.Name;

                            BlockTableRecord myBlockTableRecord = (BlockTableRecord)tr.GetObject(xNode.BlockTableRecordId, OpenMode.ForRead);
                            // The path comes from the xref database's file name, and only that
                            // suffix decides whether the node is detached.
                            string strPath = myBlockTableRecord.GetXrefDatabase(true).Filename;
                            if (strPath.EndsWith(".dwg", StringComparison.OrdinalIgnoreCase))
                            {
                                ObjectId xId = xNode.BlockTableRecordId;
                                // nIndex is not advanced here, so the same index is read again in
                                // the rebuilt graph. For example, with nodes host, A.dwg and a
                                // node with another extension, A is detached, the rebuilt graph
                                // has two nodes, index 1 is skipped, and the loop ends at index 2.
                                db.DetachXref(xId);
                            }
                            else
                                nIndex++;
                            xg = db.GetHostDwgXrefGraph(true);
                            nNumNodes = xg.NumNodes;
                        }
                        tr.Commit();
                    }
                }
            }
            catch (System.Exception exp)
            {
                Utils.WriteExceptionLog("DetachXref", exp);
            }
        }

        private static bool HasLayouts()
        {
            // Only reads: the transaction is never committed.
            Autodesk.AutoCAD.DatabaseServices.Database db = AcApi.CurDoc.Database;
            Transaction tr = db.TransactionManager.StartTransaction();
            using (tr)
            {
                BlockTable blkTb = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                foreach (ObjectId obId in blkTb)
                {
                    BlockTableRecord blkTbRec = (BlockTableRecord)tr.GetObject(obId, OpenMode.ForRead);
                    if (blkTbRec != null && blkTbRec.IsLayout)
                    {
                        string name = blkTbRec.Name;
                        // Model space is skipped, so only paper-space layouts are checked.
                        if (name != "*Model_Space")
                        {
                            // Reset for each layout. The first viewport in a layout is ignored,
                            // and a second one counts as content.
                            bool checkViewport = false;
                            //Find out if the layout has entity which is NOT adcaddzzz or viewport, because an empty layout has viewport and adcaddzzz
                            foreach (ObjectId obid in blkTbRec)
                            {
                                bool bNoADCADDZ = true;
                                var ent = tr.GetObject(obid, OpenMode.ForRead);
                                if (ent is Viewport)
                                {
                                    if (!checkViewport)
                                    {
                                        checkViewport = true;
                                        bNoADCADDZ = false;
                                    }
                                }
                                else if (ent is BlockReference)
                                {
                                    BlockReference blkRef = (BlockReference)ent;
                                    // An ADCADD_ZZ reference is ignored only when the block table
                                    // has a block of that name.
                                    if (blkTb.Has("ADCADD_ZZ") && blkRef.BlockTableRecord == blkTb["ADCADD_ZZ"])
                                    {
                                        bNoADCADDZ = false;
                                    }
                                }
                                if (bNoADCADDZ)
                                {
                                    // Returns true on the first entity that is neither ignored
                                    // case. For example, a layout holding one viewport and one
                                    // ADCADD_ZZ reference counts as empty, but a viewport plus one
                                    // line returns true.
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        private static bool RanBefore()
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = AcApi.CurDoc.Database;
            Transaction tr = db.TransactionManager.StartTransaction();
            using (tr)
            {
                LayerTable layTb = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId obId in layTb)
                {
                    LayerTableRecord layTbRec = (LayerTableRecord)tr.GetObject(obId, OpenMode.ForRead);
                    string name = layTbRec.Name;
                    // An ordinal, case-sensitive prefix match; a single matching layer is enough.
                    if (name.StartsWith("X_", StringComparison.Ordinal) ||
                        name.StartsWith("AecObjExplode_", StringComparison.Ordinal))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
