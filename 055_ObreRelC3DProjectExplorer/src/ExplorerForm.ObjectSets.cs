using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        #region Object Sets - Selection Helpers

        /// <summary>
        /// A row of the object sets list carries the index of its set in objectSetsCollection as
        /// its Tag (see fillObjectSetsLv).
        /// </summary>
        private int getSelectedObjectSetIndex(ListViewItem objectSetLvItem)
        {
            return (int)objectSetLvItem.Tag;
        }

        /// <summary>
        /// The object set items list holds one row per item of the selected set, in the order of
        /// the set's item list, so a row's position is the item's index.
        /// </summary>
        private int getSelectedObjectSetItemIndex(ListViewItem objectSetItemLvItem)
        {
            return objectSetItemLvItem.Index;
        }

        /// <summary>
        /// The items of the given set behind the selected rows, in the order of
        /// lvObjectSetItems.SelectedItems. Rows past the end of the set's list are skipped.
        /// </summary>
        private List<CvxObjectSetItem> getSelectedObjectSetItems(int objectSetIndex)
        {
            List<CvxObjectSetItem> items = new List<CvxObjectSetItem>();
            if (objectSetIndex < 0 || objectSetIndex >= objectSetItemsCollection.Count) { return items; }

            List<CvxObjectSetItem> setItems = objectSetItemsCollection[objectSetIndex];
            foreach (ListViewItem lvi in lvObjectSetItems.SelectedItems)
            {
                int itemIndex = getSelectedObjectSetItemIndex(lvi);
                if (itemIndex >= 0 && itemIndex < setItems.Count)
                {
                    items.Add(setItems[itemIndex]);
                }
            }
            return items;
        }

        /// <summary>
        /// Title of the object sets tab: the count, followed by the category name when category
        /// labels are shown.
        /// </summary>
        private string setObjectSetTabTitle(int objectSetCount)
        {
            string count = objectSetCount.ToString(System.Globalization.CultureInfo.CurrentCulture);
            if (!preferencesStyle.UiCategoryLabels) { return count; }
            return count + " " + Localizer.GetString("EUIcategoryReportBuilder");
        }

        #endregion

        #region Dialogs shown over the explorer window

        /// <summary>
        /// Every dialog of the explorer is shown modal over the explorer window through the host.
        /// </summary>
        private DialogResult showModalDialogFromExplorerWindow(Form form)
        {
            return CvxUtilities.ShowModalDialogGeneric(this.Handle, form);
        }

        private DialogResult showMessageBoxFromExplorerWindow(MessageBoxButtons buttons, MessageBoxIcon icon, string text)
        {
            return MessageBox.Show(this, text, CvxUtilities.GetProductNameForTitlebar(), buttons, icon);
        }

        /// <summary>
        /// Edits an object set through ObjectSetForm. On OK the set and the global report and
        /// table styles are replaced by the form's edited copies; on any other result they are
        /// left as they were.
        /// </summary>
        private DialogResult showObjectSetForm(string caption, ref CvxObjectSet objectSet, ref ReportStyle globalReportStyle, ref TableStyle globalTableStyle)
        {
            CvxObjectSet editedSet = objectSet;
            // The other sets' names, for the counter previews of the form.
            List<string> otherNames = objectSetsCollection.Where(x => !ReferenceEquals(x, editedSet)).Select(x => x.Name).ToList();

            DialogResult rtn;
            using (ObjectSetForm openForm = new ObjectSetForm(caption,
                preferencesStyle.clrGrayedOut, preferencesStyle.EditableValueHighlightColor.Color, preferencesStyle.UiCategoryLabels,
                preferencesStyle.LastReportOutputPath, preferencesStyle.LastLayoutStylePath, preferencesStyle.LastReportStylePath, preferencesStyle.LastTableStylePath,
                objectSet, globalReportStyle, globalTableStyle, otherNames))
            {
                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK)
                {
                    objectSet = openForm.myObjectSet;
                    globalReportStyle = openForm.myGlobalReportStyle;
                    globalTableStyle = openForm.myGlobalTableStyle;
                }
                else
                {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Options of a quick report. On OK the session's quick report settings take the form's
        /// values, the items take the chosen object and sub-object table layouts, and the file
        /// name and the title cell text are handed back.
        /// </summary>
        private DialogResult showQuickReportForm(ref List<CvxObjectSetItem> cvxItems, string objectName, out string outputFileName, out string titleCellText, bool specificLayoutStyleOptionWasUsed)
        {
            outputFileName = string.Empty;
            titleCellText = string.Empty;

            DialogResult rtn;
            using (QuickReportForm openForm = new QuickReportForm(
                layoutStyle_explorerUI, layoutStyle_quickReport, reportStyle_quickReport,
                tCtrlExplorerForm.SelectedTab.Name,
                preferencesStyle.clrGrayedOut, preferencesStyle.EditableValueHighlightColor.Color, preferencesStyle.UiCategoryLabels,
                preferencesStyle.LastLayoutStylePath, preferencesStyle.LastReportStylePath,
                quickReport_OutputFileName, objectName, (ReportOutputType)quickReport_FileType, quickReport_useSpecificLayoutStyle,
                (ReportOutputType)preferencesStyle.QuickReportFileType, preferencesStyle.QuickReportFileName,
                specificLayoutStyleOptionWasUsed,
                quickReport_TitleCellText, preferencesStyle.QuickReportTitleCellText))
            {
                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK)
                {
                    layoutStyle_quickReport = openForm.layoutStyle_quickReport;
                    reportStyle_quickReport = openForm.reportStyle_quickReport;
                    quickReport_useSpecificLayoutStyle = openForm.useSpecificLayoutStyle;
                    quickReport_OutputFileName = openForm.strFileNameTemplate;
                    quickReport_TitleCellText = openForm.strTitleCellTemplate;
                    quickReport_FileType = (int)openForm.fileType;
                    // The report is written in the type read back from the preferences, so the
                    // chosen type is stored there.
                    preferencesStyle.QuickReportFileType = (int)openForm.fileType;
                    if (preferencesStyle.UiQuickReportSettingsArePersistent)
                    {
                        preferencesStyle.QuickReportFileName = openForm.strFileNameTemplate;
                        preferencesStyle.QuickReportTitleCellText = openForm.strTitleCellTemplate;
                    }

                    applyTableLayoutsToItems(cvxItems, openForm.cbUseObjectTable, openForm.cbUseSubObjectTable);

                    outputFileName = openForm.strOutputFileName;
                    titleCellText = CvxUtilities.GetActualTableCaption(openForm.strTitleCellTemplate, objectName);
                }
                else
                {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// Options of a quick table. On OK the session's quick table settings take the form's
        /// values, the items take the chosen table layouts, and the title cell text is handed
        /// back; the drawing table style chosen is kept as the last used one.
        /// </summary>
        private DialogResult showQuickTableForm(ref List<CvxObjectSetItem> cvxItems, string objectName, out string titleCellText)
        {
            titleCellText = string.Empty;

            DialogResult rtn;
            using (QuickTableForm openForm = new QuickTableForm(
                layoutStyle_explorerUI, layoutStyle_quickTable, tableStyle_quickTable,
                tCtrlExplorerForm.SelectedTab.Name,
                preferencesStyle.EditableValueHighlightColor.Color, preferencesStyle.UiCategoryLabels,
                preferencesStyle.LastLayoutStylePath, preferencesStyle.LastTableStylePath,
                quickTable_TitleCellText, objectName,
                quickTable_useSpecificLayoutStyle, quickTable_useSpecificTableStyle,
                preferencesStyle.QuickTableTitleCellText,
                quickTable_SpecificLayoutStyleOptionWasUsedInThisSession,
                lastUsedAutocadTableStyleName))
            {
                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn == DialogResult.OK)
                {
                    layoutStyle_quickTable = openForm.layoutStyle_quickTable;
                    tableStyle_quickTable = openForm.tableStyle_quickTable;
                    quickTable_useSpecificLayoutStyle = openForm.useSpecificLayoutStyle;
                    quickTable_useSpecificTableStyle = openForm.useSpecificTableStyle;
                    quickTable_TitleCellText = openForm.strTitleCellTemplate;
                    if (preferencesStyle.UiQuickTableSettingsArePersistent)
                    {
                        preferencesStyle.QuickTableTitleCellText = openForm.strTitleCellTemplate;
                    }
                    if (!string.IsNullOrEmpty(openForm.acadTableStyleName))
                    {
                        lastUsedAutocadTableStyleName = openForm.acadTableStyleName;
                    }

                    applyTableLayoutsToItems(cvxItems, openForm.cbUseObjectTable, openForm.cbUseSubObjectTable);

                    titleCellText = CvxUtilities.GetActualTableCaption(openForm.strTitleCellTemplate, objectName);
                }
                else
                {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        /// <summary>
        /// The two combo boxes of the quick report and table forms hold the layouts as int
        /// values (0 is "not used").
        /// </summary>
        private static void applyTableLayoutsToItems(List<CvxObjectSetItem> cvxItems, ComboBox cbObjectTable, ComboBox cbSubObjectTable)
        {
            if (cbObjectTable.SelectedValue is int baseLayout)
            {
                foreach (CvxObjectSetItem item in cvxItems)
                {
                    item.ObjectTableLayout = (BaseObjectTableLayout)baseLayout;
                }
            }
            if (cbSubObjectTable.SelectedValue is int subLayout)
            {
                foreach (CvxObjectSetItem item in cvxItems)
                {
                    item.SubObjectTableLayout = (SubObjectTableLayout)subLayout;
                }
            }
        }

        /// <summary>
        /// Point and triangle filter of a point group or surface. The form writes into the filter
        /// passed in, on OK only.
        /// </summary>
        private DialogResult showTriangleFilterForm(ObjectId entityId, int decimalPlaces, ref CvxPointAndTriangleFilter filter)
        {
            DialogResult rtn;
            using (FilterTrianglesOrPointsForm openForm = new FilterTrianglesOrPointsForm(entityId, decimalPlaces, ref filter))
            {
                rtn = showModalDialogFromExplorerWindow(openForm);
                if (rtn != DialogResult.OK)
                {
                    RedrawActiveView();
                }
            }
            return rtn;
        }

        #endregion

        #region Output paths

        /// <summary>
        /// The drawing file an export writes. With no output folder (quick exports) the user picks
        /// the file, starting in the last used export folder, which is then remembered; with an
        /// object set's folder the file is that folder plus the sanitized name. Null means no
        /// usable file: the user cancelled, or the file is read-only or in use.
        /// </summary>
        private string GetDwgOutputPath(string outputPath, string fileName, ref PreferencesStyle pStyle)
        {
            string outputFile;
            if (string.IsNullOrEmpty(outputPath))
            {
                using (SaveFileDialog saveForm = new SaveFileDialog())
                {
                    saveForm.FileName = CvxStringConversions.SanitizeFileName(fileName);
                    saveForm.OverwritePrompt = true;
                    saveForm.DefaultExt = "dwg";
                    saveForm.Filter = Localizer.GetString("EXUI_AutoCAD_DWG_FileType");
                    saveForm.InitialDirectory = CvxUtilities.GetValidatedLastUsedPath("", pStyle.Last2dDWGOutputPath);
                    if (saveForm.ShowDialog(this) != DialogResult.OK) { return null; }
                    outputFile = saveForm.FileName;
                }
                pStyle.Last2dDWGOutputPath = Path.GetDirectoryName(outputFile);
            }
            else
            {
                outputFile = Path.Combine(outputPath, CvxStringConversions.SanitizeFileName(fileName) + ".dwg");
            }

            return checkOutputFileWritable(outputFile) ? outputFile : null;
        }

        /// <summary>
        /// The report file a report action writes, chosen as in GetDwgOutputPath; the file
        /// extension follows the report type.
        /// </summary>
        private string GetReportOutputPath(string outputPath, string fileName, ReportOutputType reportType, ref PreferencesStyle pStyle)
        {
            string reportFileName = CvxOutputTools.SetReportFilenameExtension(CvxStringConversions.SanitizeFileName(fileName), reportType);
            string outputFile;
            if (string.IsNullOrEmpty(outputPath))
            {
                using (SaveFileDialog saveForm = new SaveFileDialog())
                {
                    GenerateReportFileSaveDialogSettings(reportType, saveForm, reportFileName, pStyle);
                    if (saveForm.ShowDialog(this) != DialogResult.OK) { return null; }
                    outputFile = saveForm.FileName;
                }
                pStyle.LastReportOutputPath = Path.GetDirectoryName(outputFile);
            }
            else
            {
                outputFile = Path.Combine(outputPath, reportFileName);
            }

            return checkOutputFileWritable(outputFile) ? outputFile : null;
        }

        private bool checkOutputFileWritable(string outputFile)
        {
            if (CvxOutputTools.IsOutputFileWritable(outputFile, out string errorReason)) { return true; }
            showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning, errorReason + Environment.NewLine + outputFile);
            return false;
        }

        #endregion

        #region Object Sets - Menus

        private void lvObjectSetsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            lvObjectSetsMenu.Items.Clear();
            bool oneSelected = lvObjectSets.SelectedItems.Count == 1;

            lvObjectSetsMenu.Items.Add(addObjectSetsMenuItem(Localizer.GetString("UICaption_CreateObjectSet"), true, click_ObjectSetsMenuItem_Create));
            lvObjectSetsMenu.Items.Add(addObjectSetsMenuItem(Localizer.GetString("EXUI_Object_Set_Properties_Open"), oneSelected, click_ObjectSetsMenuItem_Edit));
            lvObjectSetsMenu.Items.Add(new ToolStripSeparator());
            lvObjectSetsMenu.Items.Add(addObjectSetsMenuItem(Localizer.GetString("EXUI_Copy"), oneSelected, click_ObjectSetsMenuItem_Copy));
            lvObjectSetsMenu.Items.Add(addObjectSetsMenuItem(Localizer.GetString("EXUI_Paste"), oneSelected && Clipboard.ContainsData(clipboardName), click_ObjectSetsMenuItem_Paste));
            lvObjectSetsMenu.Items.Add(new ToolStripSeparator());
            lvObjectSetsMenu.Items.Add(addObjectSetsMenuItem(Localizer.GetString("EXUI_Delete_Object_Set"), oneSelected, btnDeleteObjectSet_Click));
            lvObjectSetsMenu.Items.Add(new ToolStripSeparator());
            lvObjectSetsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvObjectSets));

            e.Cancel = false;
        }

        private void lvObjectSetItemsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            lvObjectSetItemsMenu.Items.Clear();
            bool anySelected = lvObjectSets.SelectedItems.Count == 1 && lvObjectSetItems.SelectedItems.Count > 0;

            lvObjectSetItemsMenu.Items.Add(addObjectSetsMenuItem(Localizer.GetString("EXUI_Menu_Duplicate_Item"), anySelected, click_ObjectSetContentMenuItem_DuplicateSelectedItems));
            lvObjectSetItemsMenu.Items.Add(addObjectSetsMenuItem(Localizer.GetString("EXUI_Menu_Remove_Item_from_Object_Set_Open"), anySelected, click_ObjectSetContentMenuItem_RemoveSelectedItems));
            lvObjectSetItemsMenu.Items.Add(new ToolStripSeparator());
            lvObjectSetItemsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvObjectSetItems));

            e.Cancel = false;
        }

        private static ToolStripMenuItem addObjectSetsMenuItem(string text, bool isEnabled, EventHandler onClick)
        {
            ToolStripMenuItem item = new ToolStripMenuItem
            {
                Text = text,
                Enabled = isEnabled
            };
            item.Click += onClick;
            return item;
        }

        private void click_ObjectSetsMenuItem_Create(object sender, EventArgs e)
        {
            btnAddObjectSet_Click(sender, e);
        }

        private void click_ObjectSetsMenuItem_Edit(object sender, EventArgs e)
        {
            lvObjectSets_DoubleClick(sender, e);
        }

        private void click_ObjectSetsMenuItem_Copy(object sender, EventArgs e)
        {
            copyObjectSet();
        }

        private void click_ObjectSetsMenuItem_Paste(object sender, EventArgs e)
        {
            int pasteIndex = pasteObjectSet();
            if (pasteIndex < 0) { return; }
            fillObjectSetsLv(lvObjectSets, new[] { pasteIndex.ToString() });
            processDynamicObjectSetActions(Math.Min(pasteIndex, objectSetsCollection.Count - 1));
        }

        #endregion

        #region Object Sets - Toolbar Events

        private void btnAddObjectSet_Click(object sender, EventArgs e)
        {
            if (Application.DocumentManager.MdiActiveDocument == null) { return; }
            if (createObjectSet())
            {
                int newIndex = objectSetsCollection.Count - 1;
                // The row's name is its set index, so this selects the new set.
                fillObjectSetsLv(lvObjectSets, new[] { newIndex.ToString() });
                fillObjectSetItemsLv(lvObjectSetItems, lvObjectSets, []);
            }
        }

        private void lvObjectSets_DoubleClick(object sender, EventArgs e)
        {
            if (lvObjectSets.SelectedItems.Count != 1) { return; }
            int objectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
            if (editObjectSet(objectSetIndex))
            {
                fillObjectSetsLv(lvObjectSets, new[] { objectSetIndex.ToString() });
                fillObjectSetItemsLv(lvObjectSetItems, lvObjectSets, []);
                processDynamicObjectSetActions(objectSetIndex);
            }
        }

        private void btnAddObjectSetFilter_Click(object sender, EventArgs e)
        {
            setObjectSetItemContentType();
        }

        private void btnRemoveObjectSetFilter_Click(object sender, EventArgs e)
        {
            setObjectSetItemRemoveFilter();
        }

        private void btnObjectSetItemUseObjectTable_Click(object sender, EventArgs e)
        {
            setObjectSetItemUseObjectTable();
        }

        private void btnObjectSetItemNotes_Click(object sender, EventArgs e)
        {
            setObjectSetItemNotes();
        }

        /// <summary>
        /// Runs the actions of every object set, once all sets pass the validity check.
        /// </summary>
        private void btnRunActions_Click(object sender, EventArgs e)
        {
            runObjectSetActions(-1);
        }

        /// <summary>
        /// Runs the action of the selected object set.
        /// </summary>
        private void btnRunThisAction_Click(object sender, EventArgs e)
        {
            if (lvObjectSets.SelectedItems.Count != 1) { return; }
            runObjectSetActions(getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]));
        }

        private void btnReportHistory_Click(object sender, EventArgs e)
        {
            showReportHistoryForm(false);
        }

        /// <summary>
        /// A set that fails the check stops the run with the reason; otherwise the actions run
        /// with the document locked (the explorer is modeless) and the results are reported.
        /// </summary>
        private void runObjectSetActions(int objectSetIndex)
        {
            if (Application.DocumentManager.MdiActiveDocument == null || objectSetsCollection.Count == 0) { return; }

            if (!CvxOutputTools.GetObjectSetActionsStatus(objectSetsCollection, objectSetIndex, out string strMessage, out string errorReason))
            {
                showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    string.IsNullOrEmpty(errorReason) ? strMessage : strMessage + Environment.NewLine + Environment.NewLine + errorReason);
                return;
            }

            List<string> createdFilesWithPaths;
            List<string> createdAcadTables;
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                processObjectSetActions(objectSetsCollection, objectSetItemsCollection, objectSetIndex, ref preferencesStyle,
                    ref objectSetsOutputHistory, ref timerObjectModified, out createdFilesWithPaths, out createdAcadTables);
            }

            string[] selectedNames = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvObjectSets);
            fillObjectSetsLv(lvObjectSets, selectedNames);
            getObjectSetActionResults(createdFilesWithPaths, createdAcadTables);
        }

        #endregion
    }
}
