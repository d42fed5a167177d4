using System;
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer;

internal partial class ExplorerForm : Form
{
    #region Fields







    #endregion Fields

    /// <summary>
    /// Updates a property set id filter's violations for the given sub object property items.
    /// </summary>
    /// <param name="pSetFilter">a property set filter item, having to contain sub-object id filters.</param>
    /// <param name="itmViolations">the list containing all violations to add to.</param>
    private static void updateSubObjectPropertySetViolations(CvxObjectSet cvxObjectSet, CvxPropertySetFilter pSetFilter, ref List<string> itmViolations)
    {
        // Sub-object id checks are skipped entirely for exporting actions.
        if (cvxObjectSet.IsExportingAction) { return; }

        // An empty id list counts as a single violation.
        if (pSetFilter.SubObjectIds.Count == 0)
        {
            itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Violation_no_sub_object_ids")));
            return;
        }

        foreach (ObjectId objectId in pSetFilter.SubObjectIds)
        {
            if (!NetApi.IsValidObjectId(objectId))
            {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_Violation_invalid_sub_object_id")));
                return;
            }
        }
    }

    /// <summary>
    /// Removes the content from selection set, by the object set index of the given object set content.
    /// </summary>
    /// <returns>'true' if object set contents are removed, 'false' if not.</returns>
    private bool removeContentFromSelectionSet()
    {
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0 || this.lvObjectSets.SelectedItems.Count != 1) { return false; }

        int selSetIndex = getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);

        // An empty set is not cleared, and this reports false without asking the user.
        if (this.objectSetItemsCollection[selSetIndex].Count == 0) { return false; }
        if (this.showMessageBoxFromExplorerWindow(MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, Localizer.GetString("EXUI_Are_you_sure_you_wish_to_clear_ObjectSet")) != DialogResult.Yes) { return false; }

        // A fresh list replaces the old one, so earlier references to the old list keep its items.
        this.objectSetItemsCollection[selSetIndex] = new List<CvxObjectSetItem>();
        return true;
    }

    /// <summary>
    /// Creates a new object set and assigns it to the lists.
    /// </summary>
    /// <returns>'true' if a new object set was added to the lists, 'false' if not.</returns>
    private bool createObjectSet()
    {
        string uiCaption = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_CreateObjectSet"));
        List<string> allObjectSetNames = new List<string>();
        CvxObjectSet newObjSet;

        foreach (CvxObjectSet objSet in this.objectSetsCollection)
        {
            allObjectSetNames.Add(objSet.Name);
        }

        newObjSet = new CvxObjectSet(this.preferencesStyle.ObjectSetOutputFileName, this.preferencesStyle.ObjectSetTitleCellText, (ObjectSetAction)this.preferencesStyle.PreferredObjectSetAction);

        // The form is shown again after each duplicate-name warning, and the loop only exits on OK
        // with a unique name or on a cancel.
        while (true)
        {
            DialogResult dialogResult = this.showObjectSetForm(uiCaption, ref newObjSet, ref this.reportStyle_objectSetsGlobal, ref this.tableStyle_objectSetsGlobal);
            if (dialogResult != DialogResult.OK)
            {
                return false;
            }

            // A name that contains the counter token is auto-numbered against the other set names
            // instead of being rejected as a duplicate. The containment test ignores case.
            if (newObjSet.Name.Contains(Localizer.GetString("C3D_CounterString"), StringComparison.OrdinalIgnoreCase))
            {
                newObjSet.Name = NetApi.AutoIncrementObjectSetName(allObjectSetNames, newObjSet.Name, Localizer.GetString("C3D_CounterString"));
                this.objectSetsCollection.Add(newObjSet);
                this.objectSetItemsCollection.Add(new List<CvxObjectSetItem>());
                return true;
            }
            else if (!allObjectSetNames.Contains(newObjSet.Name))
            {
                this.objectSetsCollection.Add(newObjSet);
                this.objectSetItemsCollection.Add(new List<CvxObjectSetItem>());
                return true;
            }
            else
            {
                MessageBox.Show(string.Format(Localizer.GetString("ERR_ObjectSetAlreadyExists"), newObjSet.Name), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
    }

    /// <summary>
    /// Updates an object set at the specified index by the form, and inserts it to the lists.
    /// </summary>
    /// <param name="objSetIndex">the object set index location.</param>
    /// <returns>'true' if an object set item was updated in the lists, 'false' if not.</returns>
    private bool editObjectSet(int objSetIndex)
    {
        string uiCaption = CvxUtilities.SetWindowsFormTitle(Localizer.GetString("UICaption_EditObjectSet"));

        if (objSetIndex < 0 || objSetIndex >= this.objectSetsCollection.Count) { return false; }

        List<string> allObjectSetNames = new List<string>();
        int idx = -1;

        // The set being edited is left out of the name list, so keeping its current name is not
        // treated as a duplicate.
        foreach (CvxObjectSet objSet in this.objectSetsCollection)
        {
            idx++;
            if (idx != objSetIndex)
            {
                allObjectSetNames.Add(objSet.Name);
            }
        }

        CvxObjectSet set = this.objectSetsCollection[objSetIndex];

        while (true)
        {
            DialogResult dialogResult = this.showObjectSetForm(uiCaption, ref set, ref this.reportStyle_objectSetsGlobal, ref this.tableStyle_objectSetsGlobal);
            if (dialogResult != DialogResult.OK)
            {
                return false;
            }

            if (set.Name.Contains(Localizer.GetString("C3D_CounterString"), StringComparison.OrdinalIgnoreCase))
            {
                set.Name = NetApi.AutoIncrementObjectSetName(allObjectSetNames, set.Name, Localizer.GetString("C3D_CounterString"));
                // The set is passed by ref to the form, so it may come back as a different
                // instance. It is written back to the same index.
                this.objectSetsCollection[objSetIndex] = set;
                return true;
            }
            else if (!allObjectSetNames.Contains(set.Name))
            {
                this.objectSetsCollection[objSetIndex] = set;
                return true;
            }
            else
            {
                MessageBox.Show(string.Format(Localizer.GetString("ERR_ObjectSetAlreadyExists"), set.Name), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
    }

    /// <summary>
    /// Copies an object set to the clipboard.
    /// </summary>
    private void copyObjectSet()
    {
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0 || this.lvObjectSets.SelectedItems.Count != 1) { return; }

        int selSetIndex = getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);

        if (selSetIndex >= this.objectSetsCollection.Count) { return; }

        Clipboard.Clear();
        Clipboard.SetData(this.clipboardName, this.objectSetsCollection[selSetIndex].Name);
    }

    /// <summary>
    /// Pastes an object set to the object set collection.
    /// </summary>
    /// <returns>pasted index location, or -1.</returns>
    private int pasteObjectSet()
    {
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0 || this.lvObjectSets.SelectedItems.Count != 1) { return -1; }

        int selectedIndex = getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);

        if (selectedIndex >= this.objectSetsCollection.Count) { return -1; }

        int pasteIndex = selectedIndex + 1;

        if (Clipboard.ContainsData(this.clipboardName))
        {
            // get the original object set, from the clipboard-stored name.
            int copiedIndex = this.objectSetsCollection.FindIndex(x => x.Name == (string)Clipboard.GetData(this.clipboardName));
            if (copiedIndex < 0) { return -1; }
            CvxObjectSet copiedSet = this.objectSetsCollection[copiedIndex];

            // clean-up the naming from previous clones.
            string appendedString = $" - {Localizer.GetString("EXUI_Object_Set_Cloned_Suffix")}";
            string nameToAppend = copiedSet.Name;
            // Any earlier clone suffix is stripped first. Cloning a clone then yields "Name -
            // suffix" rather than "Name - suffix - suffix".
            if (nameToAppend.EndsWith(appendedString, StringComparison.OrdinalIgnoreCase))
            {
                nameToAppend = nameToAppend.Substring(0, nameToAppend.Length - appendedString.Length);
            }

            // gather all object set names for incrementing through.
            List<string> allObjectSetNames = new List<string>();
            foreach (CvxObjectSet objSet in this.objectSetsCollection)
            {
                allObjectSetNames.Add(objSet.Name);
            }

            string newName = nameToAppend + appendedString;
            int newNameCounter = 1;
            // The counter text is appended to the name built so far, so repeated clashes stack up.
            // For example, the name becomes "X (1)", and on a further clash "X (1) (2)".
            while (allObjectSetNames.Contains(newName))
            {
                newName = newName + " (" + newNameCounter.ToString() + ")";
                newNameCounter += 1;
            }

            // perform copies of the list items.
            List<CvxObjectSetItem> copiedItems = new List<CvxObjectSetItem>();
            foreach (CvxObjectSetItem item in this.objectSetItemsCollection[copiedIndex])
            {
                copiedItems.Add(item.Copy());
            }
            if (pasteIndex < this.objectSetsCollection.Count)
            {
                // The item list and the set list are always kept index-aligned. Both get an insert
                // at the same index, and the same holds for the paired adds and removes elsewhere.
                this.objectSetItemsCollection.Insert(pasteIndex, copiedItems);
                this.objectSetsCollection.Insert(pasteIndex, copiedSet.Copy(newName, false));
            }
            else
            {
                this.objectSetItemsCollection.Add(copiedItems);
                this.objectSetsCollection.Add(copiedSet.Copy(newName, false));
            }
        }

        // pasteIndex is returned even when the clipboard holds no copied set. In that case nothing
        // was inserted at that index.
        return pasteIndex;
    }

    /// <summary>
    /// Deletes an existing object set from the lists.
    /// </summary>
    /// <returns>'true' if the object set was removed entirely, 'false' if not.</returns>
    private bool deleteObjectSet()
    {
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0 || this.lvObjectSets.SelectedItems.Count != 1) { return false; }

        int idx = getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);

        if (idx >= this.objectSetsCollection.Count) { return false; }
        if (this.showMessageBoxFromExplorerWindow(MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, Localizer.GetString("WARN_QueryDeleteObjectSetAreYouSure")) != DialogResult.Yes) { return false; }

        List<ObjectId> existingTables = CvxOutputTools.GetExistingTableIdsByObjectSetIndex(idx, false, this.objectSetsCollection);
        if (existingTables.Count > 0)
        {
            // tables are generated by this object set index.
            DialogResult dr = this.showMessageBoxFromExplorerWindow(MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, Localizer.GetString("WARN_ObjectSetAssociatedWithTables") + "\n\n" + Localizer.GetString("WARN_QueryDeleteTablesFromDrawing"));
            if (dr == DialogResult.Yes)
            {
                // removes the tables from the drawing.
                ObjectIdCollection ids = new ObjectIdCollection();
                foreach (ObjectId id in existingTables)
                {
                    ids.Add(id);
                }

                NetApi.EraseEntitiesByObjectIds(ids);
                Application.DocumentManager.MdiActiveDocument.Editor.UpdateScreen();
            }
            else if (dr == DialogResult.Cancel)
            {
                // abort.
                return false;
            }

            // 'No' falls through this, which just removes the object set.
        }

        // Items are removed before the set itself, at the same index, so the two lists stay
        // aligned.
        this.objectSetItemsCollection.RemoveAt(idx);
        this.objectSetsCollection.RemoveAt(idx);

        // update the center panel with the same object list of the selected object set index.
        CvxListViewTools.ClearAllListViewItems(this.lvObjectSetItemDetails, true);
        this.lvObjectSetItems.Items.Clear();
        setObjectCategoryTabPage(this.tPageObjectSets, this.setObjectSetTabTitle(this.objectSetsCollection.Count), this.objectSetsCollection.Count);

        return true;
    }

    /// <summary>
    /// Moves an object set item index value, in the "lv" list, to a smaller-valued index, by
    /// a value of one object or all items to the top of the object set, if applicable.
    /// </summary>
    /// <param name="lv">the ListView containing the items for updating.</param>
    /// <param name="moveToTop">'true' for moving the selection item(s) to the 'lv' list's top index value, 'false' for moving by one index.</param>
    private void decrementObjectSetItemIndex(ListView lv, bool moveToTop)
    {
        if (this.lvObjectSets.SelectedItems.Count != 1 || lv.SelectedItems.Count == 0) { return; }

        foreach (object obj in lv.SelectedItems)
        {
            // If any selected item is already at the top, no move is made. This keeps an item from
            // being inserted at a negative index.
            if (((ListViewItem)obj).Index == 0)
            {
                lv.Focus();
                return;
            }
        }

        int movementInt = 1;
        if (moveToTop)
        {
            int lowestSelectedIndex = lv.Items.Count - 1;
            foreach (ListViewItem listItem in lv.SelectedItems)
            {
                if (listItem.Index < lowestSelectedIndex)
                {
                    lowestSelectedIndex = listItem.Index;
                }
            }
            // Move-to-top shifts the whole selection by the index of its lowest item, so that item
            // ends at index 0. For example, with items 3 and 5 selected, both move up by 3, to
            // indices 0 and 2.
            movementInt = lowestSelectedIndex;
        }

        int selSetIndex = this.getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);

        // validate that the contents are in sync.
        if (this.objectSetItemsCollection[selSetIndex].Count != lv.Items.Count) { return; }

        lv.BeginUpdate();

        foreach (ListViewItem listItem in lv.SelectedItems)
        {
            int curIdx = listItem.Index;
            int newIdx = listItem.Index - movementInt;

            lv.Items.Remove(listItem);
            // Each item is removed and reinserted at its new index in both the ListView and the
            // backing item list, so the two stay in step. A move up by one walks the selection
            // top-down, so each item lands in a slot that has already been vacated.
            lv.Items.Insert(newIdx, listItem);

            // also adjust the object set collection as well.
            CvxObjectSetItem itm = this.objectSetItemsCollection[selSetIndex][curIdx];
            this.objectSetItemsCollection[selSetIndex].RemoveAt(curIdx);
            this.objectSetItemsCollection[selSetIndex].Insert(newIdx, itm);
        }

        // Row captions are one-based positions. After a move every row is renumbered, so the
        // captions follow the new order.
        for (int i = 0; i < lv.Items.Count; i++)
        {
            lv.Items[i].Text = (i + 1).ToString();
        }

        lv.EndUpdate();

        // This is read after EndUpdate, so it uses the new positions. The selection survives the
        // moves, which is why index 0 exists here.
        lv.SelectedItems[0].EnsureVisible();

        // update dynamic object sets.
        this.processDynamicObjectSetActions(selSetIndex);

        // retain the list box focus for stronger context.
        lv.Focus();                
    }

    /// <summary>
    /// Moves an object set item index value, in the "lv" list, to a larger-valued index, by
    /// a value of one object or all items to the bottom of the object set, if applicable.
    /// </summary>
    /// <param name="lv">the ListView containing the items for updating.</param>
    /// <param name="moveToBottom">'true' for moving the selection item(s) to the 'lv' list's bottom index value, 'false' for moving by one index.</param>
    private void incrementObjectSetItemIndex(ListView lv, bool moveToBottom)
    {
        if (this.lvObjectSets.SelectedItems.Count != 1 || lv.SelectedItems.Count == 0) { return; }

        foreach (object obj in lv.SelectedItems)
        {
            // If any selected item is already the last one, no move is made. This keeps an item
            // from being inserted past the end of the list.
            if (((ListViewItem)obj).Index == lv.Items.Count - 1)
            {
                lv.Focus();
                return;
            }
        }

        int movementInt = 1;
        if (moveToBottom)
        {
            int highestSelectedIndex = 0;
            foreach (ListViewItem listItem in lv.SelectedItems)
            {
                if (listItem.Index > highestSelectedIndex)
                {
                    highestSelectedIndex = listItem.Index;
                }
            }
            // Move-to-bottom shifts the whole selection by the gap below its highest item. For
            // example, with 10 items and the highest selected at index 6, the shift is 10 - 6 - 1
            // = 3, so that item ends at index 9.
            movementInt = lv.Items.Count - highestSelectedIndex - 1;
        }

        int selSetIndex = this.getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);

        // validate that the contents are in sync.
        if (this.objectSetItemsCollection[selSetIndex].Count != lv.Items.Count) { return; }

        lv.BeginUpdate();

        // The selection is walked backwards, bottom item first. Moving the lowest item down before
        // the ones above it keeps a higher item from being shifted into a slot that a later move
        // still reads.
        for (int i = lv.SelectedItems.Count - 1; i >= 0; i--)
        {
            ListViewItem listItem = lv.SelectedItems[i];
            int curIdx = listItem.Index;
            int newIdx = listItem.Index + movementInt;

            lv.Items.Remove(listItem);
            lv.Items.Insert(newIdx, listItem);

            // also adjust the object set collection as well.
            CvxObjectSetItem itm = this.objectSetItemsCollection[selSetIndex][curIdx];
            this.objectSetItemsCollection[selSetIndex].RemoveAt(curIdx);
            this.objectSetItemsCollection[selSetIndex].Insert(newIdx, itm);
        }

        for (int i = 0; i < lv.Items.Count; i++)
        {
            lv.Items[i].Text = (i + 1).ToString();
        }

        lv.EndUpdate();

        lv.SelectedItems[0].EnsureVisible();

        // update dynamic object sets.
        this.processDynamicObjectSetActions(selSetIndex);

        // retain the list box focus for stronger context.
        lv.Focus();
    }

    /// <summary>
    /// Adds items to the specified object set list from a collection.
    /// </summary>
    /// <param name="cvxItems">a collection of object set items to add to an object set list.</param>
    /// <param name="objectSetIndex">an object set index location.</param>
    private int addItemsToObjectSet(List<CvxObjectSetItem> cvxItems, int objectSetIndex, out bool isUserMessageDisplayed)
    {
        int totalCountAdded = 0;
        isUserMessageDisplayed = false;

        if (cvxItems.Count == 0) { return totalCountAdded; }
        // A single invalid id rejects the whole batch, and nothing is added.
        foreach (CvxObjectSetItem item in cvxItems)
        {
            if (!NetApi.IsValidObjectId(item.ObjectId)) { return totalCountAdded; }
        }
        if (objectSetIndex >= this.objectSetItemsCollection.Count) { return totalCountAdded; }

        bool isExistingItemFound = false;
        // Only whether any duplicate exists matters here, so the scan stops at the first match.
        // Once the user confirms, every item is added, duplicates included.
        foreach (CvxObjectSetItem cvxItem in cvxItems)
        {
            if (isExistingItemFound) { break; }

            foreach (CvxObjectSetItem cvxItemExisting in this.objectSetItemsCollection[objectSetIndex])
            {
                if (cvxItemExisting.ObjectId == cvxItem.ObjectId)
                {
                    isExistingItemFound = true;
                    break;
                }
            }
        }

        if (isExistingItemFound)
        {
            // a dialog box is needed for procceeding with potential duplicate object items, which of the processing method should not care about.
            isUserMessageDisplayed = true;

            // The message wording depends on whether one item or several items were submitted.
            var message = cvxItems.Count == 1
                ? Localizer.GetString("EXUI_object_already_added_to_ObjectSet")
                : Localizer.GetString("EXUI_objects_already_added_to_ObjectSet");

            if (showMessageBoxFromExplorerWindow(MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, message) != DialogResult.Yes)
            {
                return totalCountAdded;
            }
        }

        foreach (CvxObjectSetItem cvxItem in cvxItems)
        {
            totalCountAdded++;
            this.objectSetItemsCollection[objectSetIndex].Add(cvxItem);
        }

        this.bl_tabObjectSets_NeedsUpdating = true;
        // The explorer is refreshed with the tab update flag set, so the object sets tab is
        // rebuilt with the added items.
        this.gatherObjectsFromDWGtoForm(null, "", this.layoutStyle_explorerUI);

        return totalCountAdded;
    }

    /// <summary>
    /// Updates "stale" generated dynamic object sets that match the conditions of a dynamic run.
    /// </summary>
    private void processStaleDynamicObjectSetActions()
    {
        // keep violations updated.
        this.recheckObjectSetViolations();

        for (int i = 0; i < this.objectSetsCollection.Count; i++)
        {
            CvxObjectSet item = this.objectSetsCollection[i];
            // Only dynamic sets that are flagged stale are run.
            if (item.ActionType == ObjectSetActionType.Dynamic && item.NeedsUpdating)
            {
                // get the status 
                if (CvxOutputTools.GetObjectSetActionsStatus(this.objectSetsCollection, i, out string _, out string _))
                {
                    // run the set actions.
                    this.processObjectSetActions(this.objectSetsCollection, this.objectSetItemsCollection, i, ref this.preferencesStyle, ref this.objectSetsOutputHistory, ref this.timerObjectModified, out List<string> _, out List<string> _);
                }

                // mark as updated regardless if there were any violations.
                item.NeedsUpdating = false;
            }
        }
    }

    /// <summary>
    /// Processes all dynamic object sets for updating.
    /// </summary>
    /// <param name="selSetIndex">the selected object set index from the UI, if -1 all dynamic object sets will be processed.</param>
    /// <returns>total dynamic object sets processed.</returns>
    private int processDynamicObjectSetActions(int selSetIndex)
    {
        int totalDynamicObjectSetsProcessed = 0;

        // keep violations updated.
        this.recheckObjectSetViolations();

        // The index is not range-checked, so callers must pass a valid set index or -1.
        if (selSetIndex >= 0)
        {
            if (this.objectSetsCollection[selSetIndex].ActionType == ObjectSetActionType.Dynamic)
            {
                if (CvxOutputTools.GetObjectSetActionsStatus(this.objectSetsCollection, selSetIndex, out string _, out string _))
                {
                    this.processObjectSetActions(this.objectSetsCollection, this.objectSetItemsCollection, selSetIndex, ref this.preferencesStyle, ref this.objectSetsOutputHistory, ref this.timerObjectModified, out List<string> _, out List<string> _);
                }

                // The count includes dynamic sets whose status check failed and whose actions did
                // not run.
                totalDynamicObjectSetsProcessed++;
            }
        }
        else
        {
            for (int i = 0; i < this.objectSetsCollection.Count; i++)
            {
                if (this.objectSetsCollection[i].ActionType == ObjectSetActionType.Dynamic)
                {
                    if (CvxOutputTools.GetObjectSetActionsStatus(this.objectSetsCollection, i, out string _, out string _))
                    {
                        this.processObjectSetActions(this.objectSetsCollection, this.objectSetItemsCollection, i, ref this.preferencesStyle, ref this.objectSetsOutputHistory, ref this.timerObjectModified, out List<string> _, out List<string> _);
                    }

                    totalDynamicObjectSetsProcessed++;
                }
            }
        }

        return totalDynamicObjectSetsProcessed;
    }

    /// <summary>
    /// Processes the object set actions assigned to all object sets in the lists.
    /// </summary>
    /// <param name="cvxObjectSets">an object set collection</param>
    /// <param name="cvxItems">the object set item collection containing object set items for processing.</param>
    /// <param name="objectSetIndex">the specific object set index from the UI, or '-1' for all object sets.</param>
    /// <param name="pStyle">the preferences style to manage the index name output and revisioning output history counter.</param>
    /// <param name="createdFilesWithPaths">a list containing the file locations of any created files.</param>
    /// <param name="createdAcadTables">a list containing the generated table handle strings, if created, or the title label itself.</param>
    private void processObjectSetActions(List<CvxObjectSet> cvxObjectSets, List<List<CvxObjectSetItem>> cvxItems, int objectSetIndex, ref PreferencesStyle pStyle, ref List<int[]> objectSetsOutputHistory, ref System.Windows.Forms.Timer timerObjectModified, out List<string> createdFilesWithPaths, out List<string> createdAcadTables)
    {
        createdFilesWithPaths = new List<string>();
        createdAcadTables = new List<string>();

        // prepare the versioning directory to use, otherwise select the last used directory.
        int revisionInt = CvxOutputTools.PrepareVersionDirectoryAndGetNextAvailableRevisionInteger(pStyle, ref objectSetsOutputHistory);

        // process the object sets for actions.
        // ** 'selSetIndex' is for dynamic object sets.
        for (int i = 0; i < cvxItems.Count; i++)
        {
            if (objectSetIndex < 0 || objectSetIndex == i)
            {
                CvxObjectSet set = cvxObjectSets[i];
                // Earlier tables are erased, and the handle list is reset, before the empty-items
                // check. An emptied set therefore loses its old tables and gets no new ones.
                CvxOutputTools.ErasePreviouslyGeneratedTables(cvxObjectSets, i);

                // reset the object set's inserted table list, if applicable.
                set.InsertedTableHandles = string.Empty;

                List<CvxObjectSetItem> items = cvxItems[i];

                // make sure next object set item contains contents.
                if (items.Count == 0) { continue; }

                // prepare the file names and title cell text according to variables.
                string titleText = CvxUtilities.ConvertObjectSetTitleCellVariables(set.OutputTitleCellText, set.Name);
                string fileNameString = CvxUtilities.ConvertObjectSetFileNameVariables(set.OutputFileName, set.Name);                

                // time the generation of the items
                System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();

                if (set.IsExportingAction)
                {
                    // Any exporting action other than 2D export writes a 3D drawing.
                    DwgOutputMode dwgOutputMode = set.Action == ObjectSetAction.ExportTo2dDWGFile ? DwgOutputMode.Export2d : DwgOutputMode.Export3d;

                    string outputFileStr = this.GetDwgOutputPath(set.OutputPath, fileNameString, ref pStyle);
                    // A null path means no output location was obtained, and this set is skipped
                    // without recording a file.
                    if (outputFileStr != null)
                    {
                        // create/update the 2D drawing output file and record file location if success.
                        if (CvxOutputTools.GenerateDwgToFile(items, outputFileStr, set.Name, revisionInt, true, objectSetsOutputHistory, dwgOutputMode))
                        {
                            createdFilesWithPaths.Add(outputFileStr);
                        }
                    }
                }
                else if (set.IsTableGeneratingAction)
                {
                    // get the layout style according to the object set form or the UI.
                    LayoutStyle objSetLayoutStyle = CvxOutputTools.GetObjectSetLayoutStyle(set, this.layoutStyle_explorerUI);
                    TableStyle objSetTableStyle = CvxOutputTools.GetObjectSetTableStyle(set, tableStyle_objectSetsGlobal);
                    bool exportToPaperSpace = set.Action == ObjectSetAction.ExportToPaperSpaceTable;

                    List<ObjectId> objIds = new List<ObjectId>();

                    // generate tables.
                    CvxOutputTools.GenerateReportToAutoCADTables(items, objSetLayoutStyle, objSetTableStyle, titleText, exportToPaperSpace, ref objIds, set.TableInsertCoordinate.X, set.TableInsertCoordinate.Y, false, ref this.lastUsedAutocadTableStyleName, ref timerObjectModified);

                    CvxOutputTools.GetCreatedTableHandles(objIds, ref createdAcadTables, ref set);
                }
                else if (set.IsReportingAction)
                {
                    // get the layout style and report styles according to the object set form or the UI.
                    LayoutStyle objSetLayoutStyle = CvxOutputTools.GetObjectSetLayoutStyle(set, this.layoutStyle_explorerUI);
                    ReportStyle objSetReportStyle = CvxOutputTools.GetObjectSetReportStyle(set, this.reportStyle_objectSetsGlobal);

                    ReportOutputType reportType = CvxOutputTools.GetReportOutputTypeFromObjectSetAction(set);

                    string outputFileStr = this.GetReportOutputPath(set.OutputPath, fileNameString, reportType, ref pStyle);
                    if (outputFileStr != null)
                    {
                        // generate the report and record file location if success.
                        if (CvxOutputTools.GenerateReportToFile(objSetLayoutStyle, objSetReportStyle, items, outputFileStr, set.Name, revisionInt, titleText, reportType, ref objectSetsOutputHistory, ref timerObjectModified))
                        {
                            createdFilesWithPaths.Add(outputFileStr);
                        }
                    }
                }

                stopWatch.Stop();
                // The elapsed time covers only this set's generation, and it is collected even
                // when nothing was written.
                CvxOutputTools.CollectObjectSetItemADP(cvxItems[i], set, stopWatch);
            }
        }

        // This assumes an active document. The redraw runs even when no set was processed.
        Application.DocumentManager.MdiActiveDocument.Editor.UpdateScreen();
    }

    /// <summary>
    /// Displays a message box containing the number of files exported or updated, and if the user
    /// desires, another message box to display the file actions for each file.
    /// </summary>
    /// <param name="createdFilesWithPaths">the file paths and locations of exported files.</param>
    private void getObjectSetActionResults(List<string> createdFilesWithPaths, List<string> createdAcadTables)
    {
        // The branches are chosen by the counts of files and tables. If only tables were created,
        // with no files, none of the branches match and no message is shown.
        if (createdFilesWithPaths.Count == 0 && createdAcadTables.Count == 0)
        {
            var dialogText = Localizer.GetString("WARN_NoFilesOrTablesWereUpdatedOrGenerated");
            var dialogTextAdditional = Localizer.GetString("WARN_ObjectSetHasNoActions");
            MessageBox.Show(dialogText + Environment.NewLine + Environment.NewLine + dialogTextAdditional, Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        else if (createdFilesWithPaths.Count > 1 && createdAcadTables.Count == 0)
        {
            // more than one file created.
            var dialogText = string.Format(Localizer.GetString("WARN_FilesWereUpdatedOrGenerated"), createdFilesWithPaths.Count.ToString());
            var dialogTextAdditional = Localizer.GetString("WARN_QueryReviewHistoryResults");
            if (MessageBox.Show(dialogText + Environment.NewLine + Environment.NewLine + dialogTextAdditional, Localizer.GetString("AAA_ProductName"), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // opens the previous file actions form.
                this.showReportHistoryForm(true);
            }
        }
        else if (createdFilesWithPaths.Count == 1 && createdAcadTables.Count == 0)
        {
            var dialogText = string.Format(Localizer.GetString("WARN_FileWasUpdatedOrGenerated"), createdFilesWithPaths.Count.ToString());
            var dialogTextAdditional = Localizer.GetString("WARN_QueryOpenFileNow");
            if (MessageBox.Show(dialogText + Environment.NewLine + Environment.NewLine + dialogTextAdditional, Localizer.GetString("AAA_ProductName"), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // open the file
                CvxFileHandlingExtensions.OpenOutputFile(createdFilesWithPaths[0]);
            }
        }
        else if (createdFilesWithPaths.Count > 0 && createdAcadTables.Count > 0)
        {
            // more than one file and one table created.
            var dialogText = string.Format(Localizer.GetString("WARN_FilesAndTablesWereUpdatedOrGenerated"), createdAcadTables.Count.ToString(), createdFilesWithPaths.Count);
            var dialogTextAdditional = Localizer.GetString("WARN_QueryReviewHistoryResults");
            if (MessageBox.Show(dialogText + Environment.NewLine + Environment.NewLine + dialogTextAdditional, Localizer.GetString("AAA_ProductName"), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // opens the previous file actions form.
                this.showReportHistoryForm(true);
            }
        }
    }

    #region Events

    private void btnDeleteObjectSet_Click(object sender, EventArgs e)
    {
        if (this.deleteObjectSet())
        {
            this.fillObjectSetsLv(this.lvObjectSets, []);
        }

        // clearToolStripSelections is invoked through reflection on the tool strip. It is called
        // whether or not the delete went ahead.
        clearToolStripSelections.Invoke(this.tsObjectSets, null);
    }

    private void lvObjectSets_SelectedIndexChanged(object sender, EventArgs e)
    {
        // the actions below do not need to be dependent on a specific drawing document lock.
        this.recheckObjectSetViolations();

        // get the object set layout style; count must equal 1, and the list contains a generated tag contents (idx as string).
        if (this.lvObjectSets.SelectedItems.Count == 1)
        {
            bool success = false;
            // A row without a Tag is not read for its index, and falls back to the explorer layout
            // style.
            if (this.lvObjectSets.SelectedItems[0].Tag != null)
            {
                int selSetIndex = this.getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);
                CvxObjectSet objectSet = this.objectSetsCollection[selSetIndex];
                if (objectSet.UseSpecificLayoutStyle)
                {
                    // specific layout style is checked for the object set
                    string setLayoutStyleFilePath = objectSet.LayoutStyleFile;

                    // try opening a file path present only.
                    if (System.IO.File.Exists(setLayoutStyleFilePath))
                    {
                        this.layoutStyle_objectSets.ReadLayoutStyleFromFile(setLayoutStyleFilePath, ref this.layoutStyle_objectSets, false);
                        success = true;
                    }
                }
            }

            // if fail, just copy the main explorer layout style.
            if (!success) 
            { 
                // This assigns a reference, so both fields then refer to the same LayoutStyle
                // object.
                this.layoutStyle_objectSets = this.layoutStyle_explorerUI; 
            }
        }

        this.fillObjectSetItemsLv(this.lvObjectSetItems, this.lvObjectSets, []);
    }

    private void btnObjectSetItemRemove_Click(object sender, EventArgs e)
    {
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0) { return; }
        if (this.lvObjectSets.SelectedItems.Count != 1 || this.lvObjectSetItems.SelectedItems.Count == 0) { return; }

        int selSetIndex = getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);
        List<CvxObjectSetItem> selSetItems = this.getSelectedObjectSetItems(selSetIndex);
        if (selSetItems.Count == 0) { return; }

        // remove item(s).
        foreach (CvxObjectSetItem cvxSelItem in selSetItems)
        {
            // Items are matched by list equality, and only those still present are removed.
            if (this.objectSetItemsCollection[selSetIndex].Contains(cvxSelItem))
            {
                this.objectSetItemsCollection[selSetIndex].Remove(cvxSelItem);
            }
        }

        // update lv.
        this.fillObjectSetItemsLv(this.lvObjectSetItems, this.lvObjectSets, []);

        // update dynamic object sets.
        this.processDynamicObjectSetActions(selSetIndex);

        // retain the list box focus for stronger context.
        lvObjectSetItems.Focus();
    }

    private void btnClearObjectSet_Click(object sender, EventArgs e)
    {
        if (this.removeContentFromSelectionSet())
        {
            // The index is read from the selection that removeContentFromSelectionSet required to
            // be exactly one item.
            int selSetIndex = this.getSelectedObjectSetIndex(this.lvObjectSets.SelectedItems[0]);

            // dynamic object sets need the screen to redraw when removing a violation item.
            this.recheckObjectSetViolations();
            this.fillObjectSetItemsLv(this.lvObjectSetItems, this.lvObjectSets, new string[] { });

            // update dynamic object sets.
            this.processDynamicObjectSetActions(selSetIndex);

            // retain the list box focus for stronger context.
            lvObjectSets.Focus();
        }

        clearToolStripSelections.Invoke(this.tsObjectSetItems, null);
    }

    private void lvObjectSetItems_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This event can now be called multiple times, using a queue request to 
        // process the last one received.
        CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerlvObjectSetItemsSelectionManager);
    }

    private void timerlvObjectSetItemsSelectionManager_Tick(object sender, EventArgs e)
    {
        // Immediately timeout and select the real event, which in theory should
        // only be hit once by leftover queue events.
        CvxListViewTools.StopListViewSelectionTimer(this.timerlvObjectSetItemsSelectionManager);

        // Fill the object set property detail list.
        this.fillObjectSetItemDetailsLv(true, this.layoutStyle_objectSets);
    }

    private void btnObjectSetItemMoveUp_Click(object sender, EventArgs e)
    {
        // These move buttons do nothing without an open document, even though the reorder only
        // touches the in-memory lists.
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0) { return; }

        this.decrementObjectSetItemIndex(this.lvObjectSetItems, false);
    }

    private void btnObjectSetItemMoveDown_Click(object sender, EventArgs e)
    {
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0) { return; }

        this.incrementObjectSetItemIndex(this.lvObjectSetItems, false);
    }

    private void btnObjectSetItemMoveTop_Click(object sender, EventArgs e)
    {
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0) { return; }

        this.decrementObjectSetItemIndex(this.lvObjectSetItems, true);
    }

    private void btnObjectSetItemMoveBottom_Click(object sender, EventArgs e)
    {
        if (Application.DocumentManager.MdiActiveDocument == null || Application.DocumentManager.Count == 0) { return; }

        this.incrementObjectSetItemIndex(this.lvObjectSetItems, true);
    }

    #endregion Events
}
