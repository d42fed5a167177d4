/*
 * Runs stored object set actions from the command line, without the Project Explorer window.
 * RunObjectSets loads preferences, the default layout, report and table styles, and the object
 * sets, their item lists and the output history from the NOD. It then asks the user to pick sets
 * by all, index, name or type, using the index helpers below, and passes each picked set to
 * processObjectSetAction, which writes a DWG, builds AutoCAD tables or writes a report file. The
 * output history, the created-file and table lists, and the last used table style name are
 * threaded by reference through every set. They are saved back to the NOD after the loop.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Application = System.Windows.Forms.Application;
using ADWindow = Autodesk.AutoCAD.Windows;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    class CvxHeadlessTools
    {
        /// <summary>
        /// Indent put in front of each per-set detail line, so those lines sit under the
        /// "processing" line of their set.
        /// </summary>
        const string strInfoPrefix = "    > ";

        /// <summary>
        /// Gets Object Sets from the NOD and executes the set actions (if any) one by one and selectively.
        /// </summary>
        internal static void RunObjectSets()
        {
            // The editor of the active document is used for every prompt and message in this run.
            Editor editor = AcadApp.DocumentManager.MdiActiveDocument.Editor;

            //Exit if the PE is already running as a modal window
            if (Application.OpenForms["AeccC3dProjectExplorerForm"] != null)
            {
                // The headless run refuses to start while the explorer form is open, and nothing
                // is read or written in that case.
                editor.WriteMessage("\n" + String.Format("{0}\n", Localizer.GetString("ACUI_CloseThePEWindow")));
                return;
            }

            //First read actual layout style and read from file if needed
            PreferencesStyle pStyle = new PreferencesStyle();
            // Preferences are loaded first because their persistence flags decide whether each
            // default style below comes from its last-used file or keeps its constructor values.
            pStyle.ReadPreferencesStyleFromFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles
                                                + "LastUsedPreferencesStyle_MainWindow.xmpp",
                                                        ref pStyle);

            // Layout style used by any set that has none of its own (see GetObjectSetLayoutStyle).
            LayoutStyle lStyleDefault = new LayoutStyle();
            if (pStyle.UiLayoutStyleIsPersistent)
                lStyleDefault.ReadLayoutStyleFromFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles 
                                                    + "LastUsedLayoutStyle_MainWindow.xmpt",
                                                            ref lStyleDefault, true);
            //First write actual report style and read from file if needed
            ReportStyle rStyleDefault = new ReportStyle();
            // Lists are initialized before a possible file read, so the report style is usable
            // even when no file is read.
            rStyleDefault.InitializeListVariables();
            if (pStyle.UiGlobalReportStyleIsPersistent)
                rStyleDefault.ReadReportStyleFromFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles 
                                                    + "LastUsedReportStyle_ObjectSets.xmpr", 
                                                            ref rStyleDefault);
            //First write actual table style and read from file if needed
            TableStyle tStyleDefault = new TableStyle();
            if (pStyle.UiGlobalTableStyleIsPersistent)
                tStyleDefault.ReadTableStyleFromFile(ProjectExplorerApplication.FilePathForLastUsedSpecialStyles 
                                                    + "LastUsedTableStyle_ObjectSets.xmpa", 
                                                            ref tStyleDefault);
            // Starts as "Standard" and is passed by reference into every table generation, so a
            // later set sees whatever name an earlier set left here.
            string lastUsedAutocadTableStyleName = "Standard";
            // Object sets and item lists are parallel by position: cvxItems[i] holds the items of
            // cvxObjectSets[i]. processObjectSetAction relies on this.
            List<CvxObjectSet> cvxObjectSets = NetApi.ReadObjectSetsFromNOD((ObjectSetAction) pStyle.PreferredObjectSetAction);
            List<List<CvxObjectSetItem>> cvxItems = NetApi.ReadObjectSetItemsFromNOD();
            // History is later updated by reference during generation and written back to the NOD
            // at the end.
            List<Int32[]> objectSetsOutputHistory = NetApi.ReadOutputHistoryFromNOD();

            //Select object sets to process
            PromptKeywordOptions keywordsPrompt = new PromptKeywordOptions("\n" + String.Format("{0}", Localizer.GetString("ACUI_SelectObjectSets")));
            // Each keyword pairs a global name, which is what the input is compared against below,
            // with a localized display text.
            keywordsPrompt.Keywords.Add(CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.All),
                CvxLocalize.CvxHeadlessSelectionModeEnumToText(CvxHeadlessSelectionMode.All));
            keywordsPrompt.Keywords.Add(CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.Index),
                CvxLocalize.CvxHeadlessSelectionModeEnumToText(CvxHeadlessSelectionMode.Index));
            keywordsPrompt.Keywords.Add(CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.Name),
                CvxLocalize.CvxHeadlessSelectionModeEnumToText(CvxHeadlessSelectionMode.Name));
            keywordsPrompt.Keywords.Add(CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.Type),
                CvxLocalize.CvxHeadlessSelectionModeEnumToText(CvxHeadlessSelectionMode.Type));
            // All is the default, and empty input is allowed (AllowNone).
            keywordsPrompt.Keywords.Default = CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.All);
            keywordsPrompt.AllowNone = true;

            // Stays All unless the returned string equals one of the other keyword global names.
            CvxHeadlessSelectionMode selectionMode = CvxHeadlessSelectionMode.All;

            PromptResult promptResult = editor.GetKeywords(keywordsPrompt);

            // Return if keyword input was escaped
            if (promptResult.Status == PromptStatus.Cancel)
                return;

            // Any non-cancelled result reaches here; input that matches no global name keeps the
            // All mode set above.
            if (promptResult != null)
            {
                string input = promptResult.StringResult;

                if (input == CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.All))
                {
                    selectionMode = CvxHeadlessSelectionMode.All;
                }
                else if (input == CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.Index))
                {
                    selectionMode = CvxHeadlessSelectionMode.Index;
                }
                else if (input == CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.Name))
                {
                    selectionMode = CvxHeadlessSelectionMode.Name;
                }
                else if (input == CvxLocalize.CvxHeadlessSelectionModeEnumToGlobalName(CvxHeadlessSelectionMode.Type))
                {
                    selectionMode = CvxHeadlessSelectionMode.Type;
                }
            }

            // Zero-based positions into cvxObjectSets; each sub-prompt can also return an empty
            // list when it is cancelled.
            List<int> objectSetIndexes = new List<int>();

            switch (selectionMode)
            {
                case CvxHeadlessSelectionMode.All:
                    objectSetIndexes = getAllObjectSetIndexes(cvxObjectSets);
                    break;
                case CvxHeadlessSelectionMode.Index:
                    objectSetIndexes = getObjectSetsByIndexes(editor, cvxObjectSets);
                    break;
                case CvxHeadlessSelectionMode.Name:
                    objectSetIndexes = getObjectSetsByName(editor, cvxObjectSets);
                    break;
                case CvxHeadlessSelectionMode.Type:
                    objectSetIndexes = getObjectSetsByType(editor, cvxObjectSets);
                    break;
                default:
                    break;
            }

            // An empty selection ends the command before the revision is prepared and before
            // anything is written to the NOD.
            if (objectSetIndexes.Count == 0)
            {
                editor.WriteMessage("\n" + String.Format("{0}\n", Localizer.GetString("ACUI_NoMatchingObjectSets")));
                return;
            }

            List<string> createdFilesWithPaths = new List<string>();
            List<string> createdAcadTables = new List<string>();
            // The revision is computed once, so every set processed in this run shares the same
            // revision number; the history may be changed by reference here.
            int nextAvailableRevisionForObjectSetsInt = CvxOutputTools.PrepareVersionDirectoryAndGetNextAvailableRevisionInteger(pStyle, ref objectSetsOutputHistory);

            // Tracks the zero-based position of cset, which is matched against the selected
            // indexes.
            int index = -1;
            UInt32 executedActionCount = 0;

            foreach (CvxObjectSet cset in cvxObjectSets)
            {
                index++;

                // Sets are always processed in list order, whatever order the indexes were entered
                // in, and a repeated index still processes a set once.
                if (objectSetIndexes.Contains(index))
                {
                    int displayIndex = index + 1;
                    // Shown one-based and padded to width 2: position 0 prints " 1", position 11
                    // prints "12".
                    string displayString = displayIndex.ToString().PadLeft(2);
                    string displayActionString = CvxLocalize.ObjectSetActionEnumToText(cset.Action);
                    string displayActionTypeString = CvxLocalize.ObjectSetActionTypeEnumToText(cset.ActionType);
                    string infoString = String.Empty;

                    //Get the matching Object Set name and any available alias to display in the info message
                    if (cset.IsTableGeneratingAction)
                    {
                        infoString = String.Format("\"{0}\" {1}: {2} ({3})\n", cset.Name, Localizer.GetString("EXOS_Action"),
                           displayActionString, displayActionTypeString);
                    }
                    else
                    {
                        infoString = String.Format("\"{0}\" {1}: {2}\n", cset.Name, Localizer.GetString("EXOS_Action"),
                           displayActionString);

                    }
                    editor.WriteMessage("\n" + String.Format(Localizer.GetString("ACUI_ProcessingObjectSetIndex"),
                                                        displayString,
                                                        infoString));

                    string displayInfo;
                    string displayError;

                    // A false status skips the set and prints displayError; displayInfo is not
                    // used here.
                    if (CvxOutputTools.GetObjectSetActionsStatus(cvxObjectSets, index, out displayInfo, out displayError))
                    {
                        // Sets with no action are reported but are neither processed nor counted
                        // as executed.
                        if (cset.Action == ObjectSetAction.None)
                        {
                            editor.WriteMessage("\n" + String.Format("{0}{1}\n", strInfoPrefix, Localizer.GetString("ACUI_NoObjectSetAction")));
                        }
                        else
                        {
                            bool actionSucceeded = processObjectSetAction(cvxObjectSets, cvxItems, index, nextAvailableRevisionForObjectSetsInt, ref objectSetsOutputHistory, ref createdFilesWithPaths, ref createdAcadTables, lStyleDefault, rStyleDefault, tStyleDefault, ref lastUsedAutocadTableStyleName);

                            // Only successes are counted; the summary compares this count against
                            // all selected sets, including skipped and failed ones.
                            if (actionSucceeded)
                                executedActionCount++;

                            // The file path line is shown only for report and export actions that
                            // succeeded; table actions create no file.
                            if ((cset.IsReportingAction || cset.IsExportingAction) && actionSucceeded)
                            {
                                string fileName = CvxObjectSetUtilities.GetActualFileName(cset.Name, cset.OutputFileName, cset.Action, true);
                                editor.WriteMessage("\n" + String.Format("{0}{1}: {2}{3}\n", strInfoPrefix, Localizer.GetString("ACUI_GeneratingOutputFile"), cset.OutputPath, fileName));
                            }
                        }
                    }
                    else
                    {
                        editor.WriteMessage("\n" + String.Format("{0}{1}: {2}\n", strInfoPrefix, Localizer.GetString("ACUI_ActionCouldNotBeExecuted"), displayError));
                    }
                }
            }

            // Refresh so tables created during the loop become visible before the summary is
            // printed.
            AcadApp.DocumentManager.MdiActiveDocument.Editor.UpdateScreen();

            string filesCreated = String.Format(Localizer.GetString("ACUI_ObjectSetActionsProcessed"),
                                                    executedActionCount,
                                                    objectSetIndexes.Count);

            string tablesCreated = String.Format(Localizer.GetString("ACUI_DocumentsAndTablesWereGenerated"),
                                                    createdFilesWithPaths.Count,
                                                    createdAcadTables.Count);

            editor.WriteMessage("\n" + String.Format("{0} {1}\n", filesCreated, tablesCreated));

            //Write Object Set data back to the NOD, because they needed to be changed during the update and generate process
            NetApi.WriteObjectSetsToNOD(cvxObjectSets);
            NetApi.WriteReportVersionDirectoryToNOD(objectSetsOutputHistory);
        }

        /// <summary>
        /// Runs one set's action and returns whether it counts as executed. Lists passed by
        /// reference gain the created file paths and table handles. Returns false if the position
        /// is outside either parallel list or the set has no items.
        /// </summary>
        private static bool processObjectSetAction(List<CvxObjectSet> cvxObjectSets,
                                                    List<List<CvxObjectSetItem>> cvxItems,
                                                    int objectSetIndex,
                                                    int nextAvailableRevision,
                                                    ref List<Int32[]> objectSetsOutputHistory,
                                                    ref List<string> createdFilesWithPaths,
                                                    ref List<string> createdAcadTables,
                                                    LayoutStyle lStyleDefault,
                                                    ReportStyle rStyleDefault,
                                                    TableStyle tStyleDefault,
                                                    ref string lastUsedAutocadTableStyleName)
        {
            bool actionSucceeded = false;

            Editor editor = AcadApp.DocumentManager.MdiActiveDocument.Editor;
            // Windows Forms timer passed by reference to table and report generation and disposed
            // at the end of the method.
            Timer timer = new Timer();

            // Guards both parallel lists, since a set may have no matching item list.
            if (cvxObjectSets.Count <= objectSetIndex || cvxItems.Count <= objectSetIndex)
                return actionSucceeded;

            //Get references
            CvxObjectSet cset = cvxObjectSets[objectSetIndex];
            // Earlier tables are erased and their handles cleared before the content check. A set
            // that turns out empty therefore still loses its old tables, and the caller saves that
            // state.
            CvxOutputTools.ErasePreviouslyGeneratedTables(cvxObjectSets, objectSetIndex);
            cset.InsertedTableHandles = String.Empty;
            List<CvxObjectSetItem> items = cvxItems[objectSetIndex];

            if (items.Count == 0)
            {
                editor.WriteMessage("\n" + String.Format("{0}{1}: {2}\n", strInfoPrefix, Localizer.GetString("ACUI_ActionCouldNotBeExecuted"), Localizer.GetString("WARN_ObjectSetHasNoContent")));
                return actionSucceeded;
            }

            // Title text with its variables resolved from the set name; it is passed as the title
            // to table and report generation.
            string actualFileName = CvxUtilities.ConvertObjectSetTitleCellVariables(cset.OutputTitleCellText, cset.Name);
            string outputFilename = CvxUtilities.ConvertObjectSetFileNameVariables(cset.OutputFileName, cset.Name);
            // Times the whole action, including failed writability checks; the elapsed time is
            // passed to CollectObjectSetItemADP.
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            //Process the selected action for each set
            if (cset.IsExportingAction)
            {
                // Only ExportTo2dDWGFile gives 2d; every other exporting action writes a 3d DWG.
                DwgOutputMode dwgOutputMode = (cset.Action == ObjectSetAction.ExportTo2dDWGFile) ? DwgOutputMode.Export2d : DwgOutputMode.Export3d;
                // OutputPath is joined directly with no separator added, so it must end in one:
                // "Out\" plus "Pipes" gives "Out\Pipes.dwg".
                string outputFile = cset.OutputPath + CvxStringConversions.SanitizeFileName(outputFilename) + ".dwg";
                string errorReason;

                // On a failed check the reason and path are printed, and actionSucceeded stays
                // false.
                if (CvxOutputTools.IsOutputFileWritable(outputFile, out errorReason))
                {
                    actionSucceeded = CvxOutputTools.GenerateDwgToFile(items, outputFile, cset.Name, nextAvailableRevision, true, objectSetsOutputHistory, dwgOutputMode);

                    if (actionSucceeded)
                        createdFilesWithPaths.Add(outputFile);
                }
                else
                {
                    editor.WriteMessage("\n" + String.Format("{0}{1}: {2} {3}\n", strInfoPrefix, Localizer.GetString("ACUI_ActionCouldNotBeExecuted"), errorReason, outputFile));
                }
            }
            else if (cset.IsTableGeneratingAction)
            {
                LayoutStyle lStyle = CvxOutputTools.GetObjectSetLayoutStyle(cset, lStyleDefault);
                TableStyle tStyle = CvxOutputTools.GetObjectSetTableStyle(cset, tStyleDefault);
                List<ObjectId> tableIds = new List<ObjectId>();
                // ExportToPaperSpaceTable inserts into paper space, other table actions do not;
                // the insertion point comes from the set's stored coordinate.
                CvxOutputTools.GenerateReportToAutoCADTables(
                                            items, lStyle, tStyle, actualFileName, (cset.Action == ObjectSetAction.ExportToPaperSpaceTable),
                                            ref tableIds, cset.TableInsertCoordinate.X, cset.TableInsertCoordinate.Y, false, ref lastUsedAutocadTableStyleName, ref timer);
                // Adds the new table handles to the run's list and stores them on cset, so the
                // next run can erase these tables.
                CvxOutputTools.GetCreatedTableHandles(tableIds, ref createdAcadTables, ref cset);
                // Tables count as executed even when no table id was returned.
                actionSucceeded = true; // Mark as true to count executed actions and inform the user about the number

            }
            else if (cset.IsReportingAction)
            {
                LayoutStyle lStyle = CvxOutputTools.GetObjectSetLayoutStyle(cset, lStyleDefault);
                ReportStyle rStyle = CvxOutputTools.GetObjectSetReportStyle(cset, rStyleDefault);
                // The output type comes from the action and decides the extension added to the
                // sanitized base name below.
                ReportOutputType reportOutputType = CvxOutputTools.GetReportOutputTypeFromObjectSetAction(cset);
                outputFilename = CvxOutputTools.SetReportFilenameExtension(CvxStringConversions.SanitizeFileName(outputFilename), reportOutputType);
                // Same joining rule as the DWG path: OutputPath must end in a separator.
                string outputFile = cset.OutputPath + outputFilename;
                string errorReason;

                if (CvxOutputTools.IsOutputFileWritable(outputFile, out errorReason))
                {
                    actionSucceeded = CvxOutputTools.GenerateReportToFile(lStyle, rStyle, items, outputFile, cset.Name,
                                                                nextAvailableRevision, actualFileName, reportOutputType,
                                                                ref objectSetsOutputHistory, ref timer);

                    if (actionSucceeded)
                        createdFilesWithPaths.Add(outputFile);
                }
                else
                {
                    editor.WriteMessage("\n" + String.Format("{0}{1}: {2} {3}\n", strInfoPrefix, Localizer.GetString("ACUI_ActionCouldNotBeExecuted"), errorReason, outputFile));
                }
            }

            stopWatch.Stop();
            // Runs for every set that reaches here, including failed exports and reports, and for
            // sets that match no branch.
            CvxOutputTools.CollectObjectSetItemADP(items, cset, stopWatch);

            // Dispose of the timer
            timer.Dispose();

            return actionSucceeded;
        }

        /// <summary>
        /// Gets the indexes of all Dynamic Object Sets from the given list.
        /// </summary>
        /// <param name="cvxObjectSets">List of Object Sets.</param>
        /// <returns>List of Dynamic Object Set indexes.</returns>
        private static List<int> getDynamicObjectSetIndexes(List<CvxObjectSet> cvxObjectSets)
        {
            List<int> indexes = new List<int>();
            int index = -1;

            foreach (CvxObjectSet cset in cvxObjectSets)
            {
                index++;

                if (cset.ActionType == ObjectSetActionType.Dynamic)
                {
                    indexes.Add(index);
                }
            }

            return indexes;
        }

        /// <summary>
        /// Gets the indexes of all Report Object Sets from the given list.
        /// </summary>
        /// <param name="cvxObjectSets">List of Object Sets.</param>
        /// <returns>List of Report Object Set indexes.</returns>
        private static List<int> getReportObjectSetIndexes(List<CvxObjectSet> cvxObjectSets)
        {
            List<int> indexes = new List<int>();
            int index = -1;

            foreach (CvxObjectSet cset in cvxObjectSets)
            {
                index++;

                if (cset.IsReportingAction)
                    indexes.Add(index);
            }

            return indexes;
        }

        /// <summary>
        /// Gets the indexes of all Export Object Sets from the given list.
        /// </summary>
        /// <param name="cvxObjectSets">List of Object Sets.</param>
        /// <returns>List of Export Object Set indexes.</returns>
        private static List<int> getExportObjectSetIndexes(List<CvxObjectSet> cvxObjectSets)
        {
            List<int> indexes = new List<int>();
            int index = -1;

            foreach (CvxObjectSet cset in cvxObjectSets)
            {
                index++;

                if (cset.IsExportingAction)
                    indexes.Add(index);
            }

            return indexes;
        }

        /// <summary>
        /// Gets the indexes of all Table Object Sets from the given list.
        /// </summary>
        /// <param name="cvxObjectSets">List of Object Sets.</param>
        /// <returns>List of Table Object Set indexes.</returns>
        private static List<int> getTableObjectSetIndexes(List<CvxObjectSet> cvxObjectSets)
        {
            List<int> indexes = new List<int>();
            int index = -1;

            foreach (CvxObjectSet cset in cvxObjectSets)
            {
                index++;

                if (cset.IsTableGeneratingAction)
                    indexes.Add(index);
            }

            return indexes;
        }

        /// <summary>
        /// Gets Object Sets by name according to input from the user. It allows wildcards and is NOT case-sensitive.
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="cvxObjectSets"></param>
        /// <returns>List of matched Object Set indexes.</returns>
        private static List<int> getObjectSetsByName(Editor editor, List<CvxObjectSet> cvxObjectSets)
        {
            List<int> indexes = new List<int>();
            // AllowSpaces lets a mask contain blanks instead of ending the input at the first
            // space.
            PromptStringOptions promptName = new PromptStringOptions("\n" + String.Format("{0}", Localizer.GetString("ACUI_GetObjectSetsByName"))) { AllowSpaces = true };
            PromptResult promptResultName = editor.GetString(promptName);

            // Return if keyword input was escaped
            if (promptResultName.Status == PromptStatus.Cancel)
                return indexes;

            string userSubset = promptResultName.StringResult;
            int index = -1;

            foreach (CvxObjectSet cset in cvxObjectSets)
            {
                index++;

                // Empty input selects every set. Otherwise both the mask and the name are
                // lowercased before matching, which makes the match case-insensitive.
                if (String.IsNullOrEmpty(userSubset) || CvxUtilities.RegexFromMask(userSubset.ToLower()).IsMatch(cset.Name.ToLower()))
                {
                    indexes.Add(index);
                }
            }

            return indexes;
        }

        /// <summary>
        /// Gets Object Sets by their Action according to input from the user.
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="cvxObjectSets"></param>
        /// <returns>List of matched Object Set indexes.</returns>
        private static List<int> getObjectSetsByType(Editor editor, List<CvxObjectSet> cvxObjectSets)
        {
            List<int> indexes = new List<int>();

            PromptKeywordOptions kwTypes = new PromptKeywordOptions("\n" + String.Format("{0}", Localizer.GetString("ACUI_SelectObjectSetActionsByType")));
            kwTypes.Keywords.Add(CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.All),
                CvxLocalize.CvxHeadlessActionModeEnumToText(CvxHeadlessActionMode.All));
            kwTypes.Keywords.Add(CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.Report),
                CvxLocalize.CvxHeadlessActionModeEnumToText(CvxHeadlessActionMode.Report));
            kwTypes.Keywords.Add(CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.Export),
                CvxLocalize.CvxHeadlessActionModeEnumToText(CvxHeadlessActionMode.Export));
            kwTypes.Keywords.Add(CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.Table),
                CvxLocalize.CvxHeadlessActionModeEnumToText(CvxHeadlessActionMode.Table));
            kwTypes.Keywords.Add(CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.Dynamic),
                CvxLocalize.CvxHeadlessActionModeEnumToText(CvxHeadlessActionMode.Dynamic));
            kwTypes.Keywords.Default = CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.All);
            kwTypes.AllowNone = true;

            // Same keyword pattern as the main prompt: Cancel returns empty, and unmatched input
            // falls back to All.
            PromptResult promptResultType = editor.GetKeywords(kwTypes);

            // Return if keyword input was escaped
            if (promptResultType.Status == PromptStatus.Cancel)
                return indexes;

            CvxHeadlessActionMode actionMode = CvxHeadlessActionMode.All;

            if (promptResultType != null)
            {
                string input = promptResultType.StringResult;

                if (input == CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.All))
                {
                    actionMode = CvxHeadlessActionMode.All;
                }
                else if (input == CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.Report))
                {
                    actionMode = CvxHeadlessActionMode.Report;
                }
                else if (input == CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.Export))
                {
                    actionMode = CvxHeadlessActionMode.Export;
                }
                else if (input == CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.Table))
                {
                    actionMode = CvxHeadlessActionMode.Table;
                }
                else if (input == CvxLocalize.CvxHeadlessActionModeEnumToGlobalName(CvxHeadlessActionMode.Dynamic))
                {
                    actionMode = CvxHeadlessActionMode.Dynamic;
                }
            }

            switch (actionMode)
            {
                // All here gives the same result as the All selection mode of the main prompt.
                case CvxHeadlessActionMode.All:
                    indexes = getAllObjectSetIndexes(cvxObjectSets);
                    break;
                case CvxHeadlessActionMode.Report:
                    indexes = getReportObjectSetIndexes(cvxObjectSets);
                    break;
                case CvxHeadlessActionMode.Export:
                    indexes = getExportObjectSetIndexes(cvxObjectSets);
                    break;
                case CvxHeadlessActionMode.Table:
                    indexes = getTableObjectSetIndexes(cvxObjectSets);
                    break;
                case CvxHeadlessActionMode.Dynamic:
                    indexes = getDynamicObjectSetIndexes(cvxObjectSets);
                    break;
                default:
                    break;
            }

            return indexes;
        }

        /// <summary>
        /// Gets all Object Set indexes from the given list.
        /// </summary>
        /// <param name="cvxObjectSets">List of Object Sets.</param>
        /// <returns>List of all Object Set indexes.</returns>
        private static List<int> getAllObjectSetIndexes(List<CvxObjectSet> cvxObjectSets)
        {
            List<int> indexes = new List<int>();
            int index = -1;

            foreach (CvxObjectSet cset in cvxObjectSets)
            {
                index++;
                indexes.Add(index);
            }

            return indexes;
        }

        /// <summary>
        /// Gets Object Sets by their Index (position) in the list according to input from the user. Only single numbers or comma separated numbers are allowed.
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="cvxObjectSets"></param>
        /// <returns>List of matched Object Set indexes.</returns>
        private static List<int> getObjectSetsByIndexes(Editor editor, List<CvxObjectSet> cvxObjectSets)
        {
            List<int> indexes = new List<int>();

            // AllowSpaces lets the user type "1, 3" without the space ending the input.
            PromptStringOptions promptInteger = new PromptStringOptions("\n" + String.Format("{0}", Localizer.GetString("ACUI_GetObjectSetsByIndex"))) { AllowSpaces = true };
            PromptResult promptResultInteger = editor.GetString(promptInteger);

            // Return if keyword input was escaped
            if (promptResultInteger.Status == PromptStatus.Cancel)
                return indexes;

            string expression = promptResultInteger.StringResult;
            // Only commas separate entries; a range such as "1-3" fails to parse and is ignored.
            string[] items = expression.Split(',');

            foreach (string item in items)
            {
                // Entries that are not numbers are skipped silently.
                if (int.TryParse(item.Trim(), out var num))
                {
                    int intIndex = -1;

                    foreach (CvxObjectSet cset in cvxObjectSets)
                    {
                        intIndex++;

                        // User numbers are one-based, so num-1 is the position. Zero, negative and
                        // too-large numbers find no match: with 4 sets, "1, 3,x,9" gives [0,2]. A
                        // repeated number such as "2,2" adds its position twice.
                        if (num - 1 == intIndex)
                        {
                            indexes.Add(intIndex);
                            break;
                        }
                    }
                }
            }

            // Indexes keep the order they were typed in ("3,1" gives [2,0]), but the caller
            // processes sets in list order.
            return indexes;
        }
    }
}
