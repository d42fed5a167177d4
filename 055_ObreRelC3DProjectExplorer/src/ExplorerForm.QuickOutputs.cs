/*
 * Runs the explorer's quick outputs (an AutoCAD table placed at a picked point, a 2D or 3D DWG
 * file, or a report file) and builds the right-click menus for the generic, property-set and
 * alignment lists. Each quick-output click handler reads the list of object-set items stored in
 * the clicked menu item's Tag, may widen it through the sub-object mode form, and passes it to a
 * generate method. The generate method warns on an empty list, collects options, a point or a save
 * path from the user, calls CvxOutputTools, times the call and records a usage waypoint. These
 * methods share form state such as preferencesStyle, objectSetsOutputHistory, timerObjectModified,
 * generatedAutoCADTableIds and the per-session flags. The menu Opening handlers clear and rebuild
 * their items on every opening, so each item's Tag and enabled state match the current selection.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Internal;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {


        #region Quick Table

        /// <summary>
        /// Handles the Quick Table menu item. The item's Tag must hold a
        /// List&lt;CvxObjectSetItem&gt;, or the casts throw.
        /// </summary>
        private void click_GenericMenuItem_QuickTable(object sender, EventArgs e)
        {
            List<CvxObjectSetItem> cvxItems = (List<CvxObjectSetItem>)((ToolStripMenuItem)sender).Tag;
            // Only items raised outside the object sets tab go through the sub-object mode form,
            // which may change the list through ref. Cancelling that form ends the command before
            // any table work starts.
            if (tCtrlExplorerForm.SelectedTab != tPageObjectSets)
            {
                //Add sub-object selections to cvxItems...
                if (showSetSubObjectModeForm(ref cvxItems, true) == DialogResult.Cancel)
                    return; //The user cancelled the form, so return.
            }

            // The label defaults to the localized multiple-objects text and is replaced by the
            // object's own name only when exactly one item is present. An empty list keeps the
            // default, and generateQuickTable then shows the no-content warning.
            string objectName = Localizer.GetString("EUI_MultipleObjects");
            if (cvxItems.Count == 1)
                objectName = NetApi.GetCivil3DObjectNameByObjectId(cvxItems[0].ObjectId);

            generateQuickTable(cvxItems, objectName);
        }


        /// <summary>
        /// Builds AutoCAD tables from the items. The steps run in a fixed order: the options form,
        /// then the insertion point prompt, then table generation, then the waypoint, so a cancel
        /// at any prompt leaves the drawing untouched.
        /// </summary>
        private void generateQuickTable(List<CvxObjectSetItem> cvxItems, string objectName)
        {
            Document acDoc = AcadApp.DocumentManager.MdiActiveDocument;
            // An empty list is rejected before any form or prompt appears.
            if (cvxItems.Count == 0)
            {
                string errorMessage = Localizer.GetString("EXUI_Warning_There_is_no_content_to_report");
                showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, errorMessage);
                return;
            }

            string tableStyleName; //out parameter...
            // The options form may replace or trim cvxItems through ref and supplies the chosen
            // table style name through the out parameter. Any result other than OK, including
            // Cancel, aborts the command.
            DialogResult dialogResult = showQuickTableForm(ref cvxItems, objectName, out tableStyleName);
            if (dialogResult != DialogResult.OK)
                return;

            // The space is read before the prompt and passed on to the generator. The same value
            // also feeds the waypoint's IsModelSpace attribute, in inverted form.
            bool isInPaperSpace = NetApi.IsInPaperSpace();
            // Focus moves to the AutoCAD window so the point prompt below takes its input from the
            // drawing, not from the explorer form.
            AcadApp.MainWindow.Focus(); //Set focus to the AutoCAD window.
            PromptPointOptions ppo = new PromptPointOptions("\n" + Localizer.GetString("EXUI_Enter_table_insertion_point"));
            PromptPointResult ppr = acDoc.Editor.GetPoint(ppo);
            // A cancelled or otherwise non-OK prompt ends the command before any timing or table
            // creation.
            if (ppr.Status != PromptStatus.OK)
            {
                return; //Task cancelled.
            }
            // Only X and Y of the picked point are kept. They become the position of the table
            // head.
            double xHeadTable = ppr.Value.X;
            double yHeadTable = ppr.Value.Y;

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // A dedicated layout style is used only when quickTable_useSpecificLayoutStyle is set.
            // Otherwise the style shown in the explorer UI is reused, so the table matches the
            // visible columns.
            LayoutStyle layoutStyleToUse = quickTable_useSpecificLayoutStyle ? layoutStyle_quickTable : layoutStyle_explorerUI;
            // The ref arguments let the generator update form state that outlives this call: the
            // list of generated table ids, the last AutoCAD table style name used and the
            // object-modified timer. The flag argument is the negation of
            // quickTable_useSpecificTableStyle.
            CvxOutputTools.GenerateReportToAutoCADTables(cvxItems, layoutStyleToUse, tableStyle_quickTable, tableStyleName, isInPaperSpace, ref generatedAutoCADTableIds, xHeadTable, yHeadTable, !quickTable_useSpecificTableStyle, ref lastUsedAutocadTableStyleName, ref timerObjectModified);
            stopwatch.Stop();
            // Convert.ToInt32 throws OverflowException above Int32.MaxValue, so the long value is
            // clamped first. For example, 3500 ms converts to 3500, while anything over 2147483647
            // ms (about 24.8 days) becomes 2147483647.
            int stopwatch_ElapsedMillisecondsConvertedToInt32 = stopwatch.ElapsedMilliseconds > Int32.MaxValue ? Int32.MaxValue : Convert.ToInt32(stopwatch.ElapsedMilliseconds);
            // The usage record is built once the generator returns. No success flag is read here,
            // unlike in the DWG and report paths.
            AdpWaypoint adpWaypoint = new AdpWaypoint("CIV3D.PE.QuickAutoCADTable");
            adpWaypoint.addAttribute("IsModelSpace", !isInPaperSpace);
            adpWaypoint.addAttribute("ObjectCount", cvxItems.Count);
            // The category is the Name of the tab selected on the main tab control at the time of
            // logging.
            adpWaypoint.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name);
            adpWaypoint.addAttribute("ElapsedMilliseconds", stopwatch_ElapsedMillisecondsConvertedToInt32);
            adpWaypoint.reached();
            // This flag is set on every run that reaches this point, whichever layout style was
            // used. The specific-layout flag below is set only when that option was chosen.
            quickTable_WasUsedInThisSession = true; //Change the button text on further instances of showQuickTableForm to verify that this operation was completed...
            if (quickTable_useSpecificLayoutStyle)
                quickTable_SpecificLayoutStyleOptionWasUsedInThisSession = true;
        }

        #endregion

        #region Quick DWG

        /// <summary>
        /// The 2D and 3D handlers differ only in the DwgOutputMode they pass. Neither one offers
        /// the sub-object mode form used by the table and report handlers.
        /// </summary>
        private void click_GenericMenuItem_Quick2dDwg(object sender, EventArgs e)
        {
            List<CvxObjectSetItem> cvxItems = (List<CvxObjectSetItem>)((ToolStripMenuItem)sender).Tag;
            generateQuickDwg(cvxItems, DwgOutputMode.Export2d);
        }

        private void click_GenericMenuItem_Quick3dDwg(object sender, EventArgs e)
        {
            List<CvxObjectSetItem> cvxItems = (List<CvxObjectSetItem>)((ToolStripMenuItem)sender).Tag;
            generateQuickDwg(cvxItems, DwgOutputMode.Export3d);
        }

        /// <summary>
        /// Exports the items to a new DWG file. Early returns for an empty list or invalid text
        /// styles skip the final redraw, while a cancelled save dialog still reaches it.
        /// </summary>
        private void generateQuickDwg(List<CvxObjectSetItem> cvxItems, DwgOutputMode dwgMode)
        {
            if (cvxItems.Count == 0)
            {
                string errorMessage = Localizer.GetString("EXUI_Warning_There_is_no_content_to_report");
                showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, errorMessage);
                return;
            }

            // Any text style records the API counts as invalid block the whole export. The count
            // is inserted into the warning text, for example 2 records gives a message built with
            // "2".
            int invalidTableCount = NetApi.GetInvalidTextStyleTableRecordCount();
            if (invalidTableCount > 0)
            {
                string tempErrorMessage = String.Format(Localizer.GetString("EXUI_Cannot_export_to_DWG_due_to_missing_SHX_files"), invalidTableCount.ToString());
                showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, tempErrorMessage);
                return;
            }

            // The default file name is the active drawing's bare name followed by a localized
            // suffix.
            string fileName = NetApi.GetAcadDocumentNameNoExtensionOrPath();
            fileName += Localizer.GetString("EXUI_FileName_Suffix_DWG_Export");
            // Zero is passed as the revision, so DWG exports are not numbered the way reports are.
            int revisionInt = 0; //do not set revision when exporting to DWG

            // A null path means the user gave no destination. In that case the export is skipped
            // and only the redraw runs.
            string savePath = GetDwgOutputPath("", fileName, ref preferencesStyle);
            if (savePath != null)
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                string exportType;
                string customHistoryFileLabel;
                // The history label and waypoint name follow the mode. Any mode other than
                // Export2d takes the 3D values.
                if (dwgMode == DwgOutputMode.Export2d)
                {
                    customHistoryFileLabel = Localizer.GetString("EXUI_Quick_Export_to_2D_DWG_File");
                    exportType = "CIV3D.PE.Quick2DAutoCADExport";
                }
                else
                {
                    customHistoryFileLabel = Localizer.GetString("EXUI_QuickExportTo3dDWGFile");
                    exportType = "CIV3D.PE.Quick3DAutoCADExport";
                }

                // The false argument and objectSetsOutputHistory go to the output tools together
                // with the label and the zero revision. The returned flag decides whether logging
                // and the open prompt happen.
                bool isSuccessfulOutput = CvxOutputTools.GenerateDwgToFile(cvxItems, savePath, customHistoryFileLabel, revisionInt, false, objectSetsOutputHistory, dwgMode);
                stopwatch.Stop();
                int stopwatch_ElapsedMillisecondsConvertedToInt32 = stopwatch.ElapsedMilliseconds > Int32.MaxValue ? Int32.MaxValue : Convert.ToInt32(stopwatch.ElapsedMilliseconds);
                if (isSuccessfulOutput)
                {
                    AdpWaypoint adpWaypoint = new AdpWaypoint(exportType);
                    adpWaypoint.addAttribute("ObjectCount", cvxItems.Count);
                    adpWaypoint.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name);
                    adpWaypoint.addAttribute("ElapsedMilliseconds", stopwatch_ElapsedMillisecondsConvertedToInt32);
                    adpWaypoint.reached();

                    // The open prompt appears only if the file actually exists at savePath after a
                    // successful export.
                    if (File.Exists(savePath))
                    {
                        string outputCompleteMessage = Localizer.GetString("EXUI_DWG_file_generation_is_complete") + Environment.NewLine + Environment.NewLine + Localizer.GetString("EXUI_Do_you_wish_to_open_the_exported_drawing");
                        DialogResult dialogResult = showMessageBoxFromExplorerWindow(MessageBoxButtons.YesNo, MessageBoxIcon.Information, outputCompleteMessage);
                        if (dialogResult == DialogResult.Yes)
                        {
                            savePath.OpenOutputFile();
                        }
                    }
                }
            }

            // Repaints the current view after the export attempt, including when the save dialog
            // was cancelled.
            RedrawActiveView();
        }

        #endregion

        #region Quick Report

        /// <summary>
        /// Mirrors click_GenericMenuItem_QuickTable: the list comes from the Tag, sub-objects are
        /// added outside the object sets tab, and a single item supplies its own name.
        /// </summary>
        private void click_GenericMenuItem_QuickReport(object sender, EventArgs e)
        {
            List<CvxObjectSetItem> cvxItems = (List<CvxObjectSetItem>)((ToolStripMenuItem)sender).Tag;
            if (tCtrlExplorerForm.SelectedTab != tPageObjectSets)
            {
                //Add sub-object selections to cvxItems...
                if (showSetSubObjectModeForm(ref cvxItems, true) == DialogResult.Cancel)
                    return; //The user cancelled the form, so return.
            }

            string objectName = Localizer.GetString("EUI_MultipleObjects");
            if (cvxItems.Count == 1)
                objectName = NetApi.GetCivil3DObjectNameByObjectId(cvxItems[0].ObjectId);

            generateQuickReport(cvxItems, objectName);
        }

        /// <summary>
        /// Writes a report file. The order of steps is: the options form, then revision
        /// preparation, then the save path, then generation, then logging and the offer to open the
        /// file.
        /// </summary>
        private void generateQuickReport(List<CvxObjectSetItem> cvxItems, string objectName)
        {
            if (cvxItems.Count == 0)
            {
                string errorMessage = Localizer.GetString("EXUI_Warning_There_is_no_content_to_report");
                showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, errorMessage);
                return;
            }

            string reportStyleName; //out parameter...
            string layoutStyleName; //out parameter...
            // The form may change cvxItems through ref and returns the report and layout style
            // names. The session flag is passed in so the form can take into account an earlier
            // use of the specific layout option.
            DialogResult dialogResult = showQuickReportForm(ref cvxItems, objectName, out reportStyleName, out layoutStyleName, quickReport_SpecificLayoutStyleOptionWasUsedInThisSession);
            if (dialogResult == DialogResult.OK)
            {
                // The revision is prepared and objectSetsOutputHistory updated before the save
                // path is requested, so this step runs even if the path dialog is then cancelled.
                int revisionInt = CvxOutputTools.PrepareVersionDirectoryAndGetNextAvailableRevisionInteger(preferencesStyle, ref objectSetsOutputHistory);

                // The stored integer preference is cast to ReportOutputType. The same value picks
                // the file type for the path dialog and for the generator.
                ReportOutputType reportOutputType = (ReportOutputType)preferencesStyle.QuickReportFileType;
                // A null path skips generation but still reaches the redraw at the end.
                string savePath = GetReportOutputPath("", reportStyleName, reportOutputType, ref preferencesStyle);
                if (savePath != null)
                {
                    Stopwatch stopwatch = new Stopwatch();
                    stopwatch.Start();
                    LayoutStyle layoutStyleToUse = quickReport_useSpecificLayoutStyle ? layoutStyle_quickReport : layoutStyle_explorerUI;
                    // The report is titled with the localized Quick Report label. The history and
                    // the object-modified timer are passed by ref so the output tools can update
                    // them.
                    bool isSuccessfulOutput = CvxOutputTools.GenerateReportToFile(layoutStyleToUse, reportStyle_quickReport, cvxItems, savePath, Localizer.GetString("EXUI_Quick_Report"), revisionInt, layoutStyleName, reportOutputType, ref objectSetsOutputHistory, ref timerObjectModified);
                    stopwatch.Stop();
                    int stopwatch_ElapsedMillisecondsConvertedToInt32 = stopwatch.ElapsedMilliseconds > Int32.MaxValue ? Int32.MaxValue : Convert.ToInt32(stopwatch.ElapsedMilliseconds);
                    if (isSuccessfulOutput)
                    {
                        AdpWaypoint adpWaypoint = new AdpWaypoint("CIV3D.PE.QuickReport");
                        // Enum.GetName returns the member's name, and returns null if the stored
                        // integer is not a defined ReportOutputType value.
                        adpWaypoint.addAttribute("FileType", Enum.GetName(typeof(ReportOutputType), preferencesStyle.QuickReportFileType));
                        adpWaypoint.addAttribute("ObjectCount", cvxItems.Count);
                        adpWaypoint.addAttribute("ObjectCategoryType", tCtrlExplorerForm.SelectedTab.Name);
                        adpWaypoint.addAttribute("ElapsedMilliseconds", stopwatch_ElapsedMillisecondsConvertedToInt32);
                        adpWaypoint.reached();

                        // The review prompt is shown only when the file is present on disk, even
                        // after a successful result.
                        if (File.Exists(savePath))
                        {
                            string outputCompleteMessage = Localizer.GetString("EXUI_Report_generation_is_complete") + Environment.NewLine + Environment.NewLine + Localizer.GetString("EXUI_Do_you_wish_to_review_report");
                            DialogResult dialogResult_OpenFile = showMessageBoxFromExplorerWindow(MessageBoxButtons.YesNo, MessageBoxIcon.Information, outputCompleteMessage);
                            if (dialogResult_OpenFile == DialogResult.Yes)
                            {
                                savePath.OpenOutputFile();
                            }
                        }

                        // Unlike the quick table path, the session flag for the specific layout
                        // style is set only after a successful report.
                        if (quickReport_useSpecificLayoutStyle)
                            quickReport_SpecificLayoutStyleOptionWasUsedInThisSession = true;
                    }
                }
            }

            RedrawActiveView();
        }

        #endregion

        #region LvGeneric Form Events and Functions

        /// <summary>
        /// Stores which list was clicked, through updateLastClickedLvForLayoutOptionsForm, before
        /// showing that list's menu, so a later layout options form can use the stored content
        /// type.
        /// </summary>
        private void lvGeneric_MouseClick(object sender, MouseEventArgs e)
        {
            ListView lv = sender as ListView;
            this.lastClickedContentTypeForLayoutStyleForm = updateLastClickedLvForLayoutOptionsForm(lv);
            CvxListViewTools.ShowListViewMenu(e, lv);
        }

        #endregion

        #region PropertySets ListView Events/Functions

        /// <summary>
        /// The menu's Tag must hold the ListView that raised it. Opening is cancelled unless
        /// exactly one row is selected.
        /// </summary>
        private void lvPropertySetsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ListView lv = (ListView)lvPropertySetsMenu.Tag;
            if (lv.SelectedItems.Count != 1)
            {
                e.Cancel = true;
                return;
            }

            ListViewItem lvi = lv.SelectedItems[0];

            // Items from the previous opening are cleared, so each opening rebuilds the menu for
            // the current row.
            lvPropertySetsMenu.Items.Clear();

            // The object set item details list gets only the copy item. Other lists get edit items
            // that depend on the row's Tag type.
            if (lv != lvObjectSetItemDetails)
            {
                if (lvi.Tag is CvxPropertySet)
                {
                    lvPropertySetsMenu.Items.Add(addPropertySetsMenuItem_AddPropertySet());
                    // Add is always enabled. Remove is enabled only when the property set reports
                    // IsWriteable.
                    lvPropertySetsMenu.Items.Add(addPropertySetsMenuItem_RemovePropertySet(((CvxPropertySet)lvi.Tag).IsWriteable));
                    lvPropertySetsMenu.Items.Add(new ToolStripSeparator());
                }
                else if (lvi.Tag is CvxPropertySetProperty)
                {
                    CvxPropertySetProperty cvxPropertySetProperty = lvi.Tag as CvxPropertySetProperty;
                    // Set Value is enabled only for properties that report IsEditable. Rows whose
                    // Tag is neither type get no edit items and no separator.
                    lvPropertySetsMenu.Items.Add(addPropertySetsMenuItem_SetValue(cvxPropertySetProperty.IsEditable));
                    lvPropertySetsMenu.Items.Add(new ToolStripSeparator());
                }
            }

            // The copy item targets the list that opened the menu.
            lvPropertySetsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv));
            e.Cancel = false;
        }

        /// <summary>
        /// Each builder returns a fresh item wired to its click handler, because the Opening
        /// handler clears and rebuilds items every time.
        /// </summary>
        private ToolStripMenuItem addPropertySetsMenuItem_AddPropertySet()
        {
            ToolStripMenuItem _mnu = new ToolStripMenuItem();
            _mnu.Text = Localizer.GetString("MENU_AddPropertySet");
            _mnu.Click += click_PropertySetsMenuItem_AddPropertySet;
            return _mnu;
        }

        private ToolStripMenuItem addPropertySetsMenuItem_RemovePropertySet(bool isEnabled)
        {
            ToolStripMenuItem _mnu = new ToolStripMenuItem();
            _mnu.Text = Localizer.GetString("MENU_RemovePropertySet");
            _mnu.Enabled = isEnabled;
            _mnu.Click += click_PropertySetsMenuItem_RemovePropertySet;
            return _mnu;
        }

        private void click_PropertySetsMenuItem_AddPropertySet(object sender, EventArgs e)
        {
            addPropertySet();
        }

        private void click_PropertySetsMenuItem_RemovePropertySet(object sender, EventArgs e)
        {
            removePropertySet();
        }

        private ToolStripMenuItem addPropertySetsMenuItem_SetValue(bool isEnabled)
        {
            ToolStripMenuItem _mnu = new ToolStripMenuItem();
            _mnu.Text = Localizer.GetString("MUI_SetValue");
            _mnu.Enabled = isEnabled;
            _mnu.Click += click_PropertySetsMenuItem_SetValue;
            return _mnu;
        }

        private void click_PropertySetsMenuItem_SetValue(object sender, EventArgs e)
        {
            editPropertySetsValue();
        }

        #endregion

        #region Alignment ListView and Alignment Tab Control

        /// <summary>
        /// Rebuilds the alignment list menu for the selected alignments or profiles. Every item is
        /// added inside the branch where an alignment can be read, so the menu stays empty when no
        /// alignment is resolved.
        /// </summary>
        private void lvAlignmentsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ListView lv = (ListView)lvAlignmentsMenu.Tag;

            lvAlignmentsMenu.Items.Clear();//Need to remove but not dispose... because we will want to add again...

            ObjectId contextMenuTriggerRightClickItemObjectId = ObjectId.Null;
            bool isDynamicObjectSet = false;
            string dynamicObjectSetName = string.Empty;
            // Besides the selected ids, the call fills in by ref the right-clicked item's id,
            // whether the selection belongs to a dynamic object set, and that set's name.
            List<ObjectId> underlyingAlignmentIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv, ref contextMenuTriggerRightClickItemObjectId, ref dynamicObjectSetName, ref isDynamicObjectSet);
            if (underlyingAlignmentIds.Count == 0)
                return; //There is nothing to show in this list, so the menu should be empty.

            //Added to check to unbind datashortcuts likely to get modified in memory (because this could crash AutoCAD)
            _ = NetApi.IsAnyObjectReferencedFromDataShortcut(underlyingAlignmentIds);

            //---Set visuals for right click menu strip
            Document acDoc = AcadApp.DocumentManager.MdiActiveDocument;
            // The transaction is used only for reading the alignment and profile. It is disposed
            // without Commit, which ends it without keeping any changes.
            using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
            {
                // A null profile from the second lookup means the selected row stands for an
                // alignment, not a profile. That case is checked again near the end of this
                // method.
                using (Alignment acAlign = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(acTrans, lv, false))
                using (Profile acProf = CvxListViewTools.GetProfileForReadFromSelectedListItem(acTrans, lv, false))
                {
                    if (acAlign != null) //We are dealing with alignments...
                    {
                        // The sub-object type defaults to station samples and is replaced when one
                        // of the listed tabs is active. For example, the PVI tab yields
                        // ProfileDesignPVIs for every item built below.
                        CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles cvxObjectSetItemSubObjectType = CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples;
                        if (tCtrlAlignments.SelectedTab == tPageAlignmentDesignSubEntities)
                            cvxObjectSetItemSubObjectType = CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities;
                        else if (tCtrlAlignments.SelectedTab == tPageAlignmentDesignPIs)
                            cvxObjectSetItemSubObjectType = CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs;
                        else if (tCtrlAlignments.SelectedTab == tPageProfileDesignEntities)
                            cvxObjectSetItemSubObjectType = CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities;
                        else if (tCtrlAlignments.SelectedTab == tPageProfileDesignPVIs)
                            cvxObjectSetItemSubObjectType = CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs;
                        else if (tCtrlAlignments.SelectedTab == tPageSuperelevation)
                            cvxObjectSetItemSubObjectType = CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations;
                        else if (tCtrlAlignments.SelectedTab == tPageCantCurves)
                            cvxObjectSetItemSubObjectType = CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves;
                        else if (tCtrlAlignments.SelectedTab == tPageAlignmentPropertySets)
                            cvxObjectSetItemSubObjectType = CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets;

                        //Prepare cvxObjectSetItemDynamicFilter giving the current filtered object items of the alignment (or profile) for this menu item click...
                        ObjectId comparedToObjectId = (ObjectId)ddAlignmentCompareTo.Tag;
                        // The filter state is read from the main UI controls: the compare-to
                        // alignment in the dropdown Tag, the property-set filter for this object
                        // type, the PI filter index and the station label group id.
                        CvxPropertySetFilter propertySetFilter = propertySetFilters_ForMainUI[CvxBaseObjectType.AlignmentOrProfile];
                        CvxAlignmentPiFilter alignmentPiFilter = (CvxAlignmentPiFilter)cbAlignmentPiFilter.SelectedIndex;
                        ObjectId alignmentStationLabelGroupObjectId = (ObjectId)ddFilterStationsBySLG.Tag;
                        string filterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForAlignment(false, 0, 0, propertySetFilter, alignmentPiFilter, alignmentStationLabelGroupObjectId);
                        List<CvxObjectSetItem> cvxObjectSetItems = new List<CvxObjectSetItem>();
                        // Every selected id gets an item with the same filter string, compared id
                        // and sub-object type. These items then feed the object set and quick
                        // output menu items.
                        foreach (ObjectId underlyingAlignmentId in underlyingAlignmentIds)
                        {
                            CvxObjectSetItem cvxObjectSetItem = new CvxObjectSetItem(underlyingAlignmentId, filterString);
                            cvxObjectSetItem.ComparedId = comparedToObjectId;
                            cvxObjectSetItem.SubObjectType = (int)cvxObjectSetItemSubObjectType;
                            cvxObjectSetItems.Add(cvxObjectSetItem);
                        }

                        //Check if the alignment currently clicked is an alignment or a profile...
                        bool isAllAlignments = true;
                        bool isAllProfiles = true;
                        foreach (ObjectId alignmentObjectId in underlyingAlignmentIds)
                        {
                            if (alignmentObjectId.ObjectClass == RXObject.GetClass(typeof(Profile)))
                                isAllAlignments = false;
                            if (alignmentObjectId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
                                isAllProfiles = false;
                        }
                        string addToObjectSetMenuLabel = Localizer.GetString("MUI_AddToObjectSet");
                        if (isAllAlignments)
                            addToObjectSetMenuLabel = Localizer.GetString("MUI_AddAlignmentsToObjectSet");
                        else if (isAllProfiles)
                            addToObjectSetMenuLabel = Localizer.GetString("MUI_AddProfilesToObjectSet");

                        lvAlignmentsMenu.Items.Add(addObjectSetsSubMenu(cvxObjectSetItems, true, addToObjectSetMenuLabel));
                        lvAlignmentsMenu.Items.Add(new ToolStripSeparator());

                        lvAlignmentsMenu.Items.Add(addGenericMenuItem_QuickReport(cvxObjectSetItems, true, Localizer.GetString("MUI_QuickReport")));
                        lvAlignmentsMenu.Items.Add(addGenericMenuItem_QuickTable(cvxObjectSetItems, true, Localizer.GetString("MUI_QuickTable")));
                        lvAlignmentsMenu.Items.Add(addGenericMenuItem_Quick2dDwg(cvxObjectSetItems, true));
                        lvAlignmentsMenu.Items.Add(addGenericMenuItem_Quick3dDwg(cvxObjectSetItems, true));
                        lvAlignmentsMenu.Items.Add(new ToolStripSeparator());

                        //AddingValues
                        lvAlignmentsMenu.Items.Add(addAlignmentMenuItem_Description(underlyingAlignmentIds, true));
                        // The alignment style item is enabled only for an all-alignment selection,
                        // and the profile style item only for an all-profile selection.
                        lvAlignmentsMenu.Items.Add(addAlignmentMenuItem_AlignmentStyle(underlyingAlignmentIds, isAllAlignments));
                        lvAlignmentsMenu.Items.Add(addProfileMenuItem_ProfileStyle(underlyingAlignmentIds, isAllProfiles));

                        lvAlignmentsMenu.Items.Add(new ToolStripSeparator());

                        // For a dynamic object set, select and zoom items are built from the
                        // right-clicked item through the open transaction. Otherwise they act on
                        // the full list of selected ids.
                        if (isDynamicObjectSet)
                        {
                            CvxMenuTools.AddSelectAndZoomToMenuItemsForAlignmentsAndProfiles(acTrans, contextMenuTriggerRightClickItemObjectId, lvAlignmentsMenu, true);
                        }
                        else
                        {
                            lvAlignmentsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(underlyingAlignmentIds, true));
                            lvAlignmentsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(underlyingAlignmentIds, true));
                            lvAlignmentsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(underlyingAlignmentIds, true));
                        }

                        lvAlignmentsMenu.Items.Add(new ToolStripSeparator());
                        lvAlignmentsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv));
                        // Erase and Properties target the profile when one was resolved, and
                        // otherwise target the alignment.
                        if (acProf == null)
                        {
                            //This will behave as if it were an alignment
                            lvAlignmentsMenu.Items.Add(new ToolStripSeparator());
                            lvAlignmentsMenu.Items.Add(addGenericMenuItem_Erase(lv, acAlign.ObjectId, dynamicObjectSetName, isDynamicObjectSet));
                            lvAlignmentsMenu.Items.Add(new ToolStripSeparator());
                            lvAlignmentsMenu.Items.Add(addGenericMenuItem_Properties(lv, acAlign.ObjectId, dynamicObjectSetName, isDynamicObjectSet));
                        }
                        else
                        {
                            lvAlignmentsMenu.Items.Add(new ToolStripSeparator());
                            lvAlignmentsMenu.Items.Add(addGenericMenuItem_Erase(lv, acProf.ObjectId, dynamicObjectSetName, isDynamicObjectSet));
                            lvAlignmentsMenu.Items.Add(new ToolStripSeparator());
                            lvAlignmentsMenu.Items.Add(addGenericMenuItem_Properties(lv, acProf.ObjectId, dynamicObjectSetName, isDynamicObjectSet));
                        }
                    }
                }
            }

            e.Cancel = false;
        }

        private ToolStripMenuItem addAlignmentMenuItem_Description(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem _mnu = new ToolStripMenuItem();
            _mnu.Text = Localizer.GetString("EXUI_Menu_Set_Description_Open");
            _mnu.Tag = myObjectIdList;
            _mnu.Enabled = isEnabled;
            _mnu.Click += click_AlignmentMenuItem_Description;
            return _mnu;
        }

        private ToolStripMenuItem addAlignmentMenuItem_AlignmentStyle(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem _mnu = new ToolStripMenuItem();
            _mnu.Text = Localizer.GetString("EXUI_Menu_Set_Alignment_Styles_Open"); ;
            _mnu.Tag = myObjectIdList;
            _mnu.Enabled = isEnabled;
            _mnu.Click += click_AlignmentMenuItem_AlignmentStyle;
            return _mnu;
        }

        /// <summary>
        /// Acts on lvAlignments' current selection rather than on the menu item's Tag, and does
        /// nothing when no row is selected.
        /// </summary>
        private void click_AlignmentMenuItem_Description(object sender, EventArgs e)
        {
            ListView lv = lvAlignments;
            if (lv.SelectedItems.Count == 0)
                return;

            // The selected names are captured before the descriptions change and passed to the
            // list refill below.
            string[] names = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lv);

            List<ObjectId> myObjectIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv);
            // The current descriptions are combined into a single string for the edit form. Any
            // result other than OK leaves the objects unchanged.
            string myDescriptions = NetApi.GetObjectDescriptions(myObjectIds);
            DialogResult dialogResult = showEditDescriptionForm(ref myDescriptions, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description"));
            if (dialogResult != DialogResult.OK)
                return;

            NetApi.SetObjectDescriptions(myObjectIds, myDescriptions);

            // The list is refilled after the write so that its rows show the new descriptions.
            fillAlignmentsListView(lvAlignments, this.tCtrlAlignments, this.ssAlignments, false, null, names, this.lvAlignmentsMenu, true, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);

            // Runs only after the descriptions are written and the list is refilled, so the stale
            // dynamic object set actions see the updated objects.
            processStaleDynamicObjectSetActions();
        }

        #endregion
    }
}
