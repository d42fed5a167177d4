/*
 * Builds the right-click menus for the gravity pipe network and pressure network list views of the
 * explorer form, and carries out the network edits those menus offer. Each Opening handler clears
 * its menu and reads the selected object ids from the list view held in the menu's Tag. It then
 * checks the structure or pipe run drop-downs against the selected network, builds one filter
 * string, wraps each id with it into a CvxObjectSetItem, and adds items in a fixed order. The edit
 * handlers re-read the selection from the network list view and show a dialog. They write the
 * choice inside a locked transaction, then refill the list view and call
 * processStaleDynamicObjectSetActions.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using ObreRel.C3D.ProjectExplorer.EditableParams;
using System;
// With Autodesk.AutoCAD namespaces added, the application's Exception class requires full path.
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;

using Autodesk.AutoCAD.Windows;
using Autodesk.Civil.DatabaseServices.Styles;
using System.Xml.Serialization;
using System.Text;
using rt = Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil;



namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region frmExplorer - Pipe Network - ContextMenu Event Handling
        /// <summary>
        /// Rebuilds the pipe network menu each time it opens, so its items follow the current
        /// selection, tab and drop-downs. The menu's Tag must already hold the ListView that was
        /// right-clicked, because the cast below throws if Tag holds any other type.
        /// </summary>
        private void lvPipeNetworksMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ListView lvRightClicked = (ListView)lvPipeNetworksMenu.Tag;
            lvPipeNetworksMenu.Items.Clear();

            // currentId, the parent network name and the multi-selection flag are passed by ref so
            // the lookup can hand them back along with the id list. The defaults set here stand if
            // the lookup leaves them unchanged.
            ObjectId currentId = ObjectId.Null;
            bool isStructurePipeMultiSelected = false;
            string parentPipeNetworkNameOfSelectedPipeSegments = String.Empty;
            List<ObjectId> idList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(
                lvRightClicked,
                ref currentId,
                ref parentPipeNetworkNameOfSelectedPipeSegments,
                ref isStructurePipeMultiSelected
                );
            // With nothing selected, the handler returns after clearing the items and leaves
            // e.Cancel as it came in.
            if (idList.Count == 0)
                return;

            // Computed once for the whole selection. A true result disables the parts list item
            // for every selected network, not just for the referenced ones.
            bool isPnDataShortCut = NetApi.IsAnyObjectReferencedFromDataShortcut(idList);

            ObjectId structureId_From_DropDown = ObjectId.Null;
            ObjectId structureId_To_DropDown = ObjectId.Null;

            // The structure-range check runs only when the multi-selection flag is set. Otherwise
            // both structure ids stay ObjectId.Null and go into the filter string that way.
            if (isStructurePipeMultiSelected)
            {
                structureId_From_DropDown = GetStructureIdFromDropDown(ddStartStructure);
                structureId_To_DropDown = GetStructureIdFromDropDown(ddEndStructure);

                // This read-only transaction is disposed without Commit, which is enough to read
                // the structure names of the network that currentId points to.
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Dictionary<ObjectId, string> structureIdAndNames = new Dictionary<ObjectId, string>();

                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    // The as cast yields null when currentId is not a Network. The dictionary then
                    // stays empty and the range check below is skipped.
                    using (Autodesk.Civil.DatabaseServices.Network pn = tr.GetObject(currentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
                    {
                        if (pn != null)
                        {
                            structureIdAndNames = NetApi.GetStructureNamesByPipeNetwork(tr, pn);
                        }
                    }
                }
                // The menu is cancelled only when the network has structures and both drop-down
                // structures are valid ids missing from it. For example, if From lies outside the
                // network but To lies inside, the condition is false and the menu still opens. An
                // empty structure dictionary also lets it open.
                if (structureIdAndNames.Count > 0
                    && NetApi.IsValidObjectId(structureId_From_DropDown) && !structureIdAndNames.ContainsKey(structureId_From_DropDown)
                    && NetApi.IsValidObjectId(structureId_To_DropDown) && !structureIdAndNames.ContainsKey(structureId_To_DropDown))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Structures is the fallback when the selected tab matches none of the three pipe
            // network pages.
            CvxObjectSetItemSubObjectTypeForPipeNetworks subType = CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures;
            if (tCtrlPipeNetworks.SelectedTab == tPageStructures)
            {
                subType = CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures;
            }
            else if(tCtrlPipeNetworks.SelectedTab == tPagePipes)
            {
                subType = CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes;
            }
            else if (tCtrlPipeNetworks.SelectedTab == tPagePipeRun)
            {
                subType = CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun;
            }


            // The main UI's property set filter for pipe networks is combined with the two
            // drop-down structure ids into the base filter string.
            var filter = propertySetFilters_ForMainUI[CvxBaseObjectType.PipeNetwork];

            string filterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForPipeNetwork(
                structureId_From_DropDown,
                structureId_To_DropDown,
                filter
                );

            // Names selected in networkView_FocussedListView are appended after a '|' separator,
            // each followed by a comma. A base string F with names A and B becomes F|A,B,
            // including the trailing comma. With no selected names, the base string is kept as is.
            string[] areasArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(networkView_FocussedListView);
            if (areasArray.Length > 0)
            {
                filterString += "|";
                foreach (string area in areasArray)
                {
                    filterString += area + ",";
                }
            }


            // The drop-down's Tag must hold a boxed ObjectId, since unboxing a null Tag throws.
            // Every object set item gets this compared id, the same filter string and the
            // sub-object type of the active tab.
            ObjectId currentComparedId = (ObjectId)ddNetworkCompareTo.Tag; ;
            List<CvxObjectSetItem> objectSetItemList = new List<CvxObjectSetItem>();
            foreach (ObjectId itemId in idList)
            {
                CvxObjectSetItem objectSetItem = new CvxObjectSetItem(
                    itemId,
                    filterString)
                {
                    ComparedId = currentComparedId,
                    SubObjectType = (int)subType
                };
                objectSetItemList.Add(objectSetItem);
            }

            // The 2D and 3D drawing items are greyed out when the pipe run tab is active without
            // the multi-selection flag. Every other case enables them.
            bool isEnabled = true;
            // For pipe Run selection
            if (tCtrlPipeNetworks.SelectedTab == tPagePipeRun && !isStructurePipeMultiSelected)
            {
                isEnabled = false;
            }
            else
            {
                isEnabled = true;
            }

            // Items are added in groups divided by separators, in this order: object sets, quick
            // outputs, network edits, select/zoom/pan, clipboard, erase, properties.
            lvPipeNetworksMenu.Items.Add(addObjectSetsSubMenu(objectSetItemList, true, Localizer.GetString("EXUI_Menu_Add_Pipe_Networks_to_ObjectSet")));
            lvPipeNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            // Quick report and quick table receive the multi-selection flag itself, not the
            // isEnabled value computed above.
            lvPipeNetworksMenu.Items.Add(addGenericMenuItem_QuickReport(objectSetItemList, isStructurePipeMultiSelected, Localizer.GetString("MUI_QuickReport")));
            lvPipeNetworksMenu.Items.Add(addGenericMenuItem_QuickTable(objectSetItemList, isStructurePipeMultiSelected, Localizer.GetString("MUI_QuickTable")));
            lvPipeNetworksMenu.Items.Add(addGenericMenuItem_Quick2dDwg(objectSetItemList, isEnabled));
            lvPipeNetworksMenu.Items.Add(addGenericMenuItem_Quick3dDwg(objectSetItemList, isEnabled));

            lvPipeNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            lvPipeNetworksMenu.Items.Add(addNetworkMenuItem_Description(idList, true));
            // Only the parts list edit depends on the data shortcut check. The description and
            // label style edits are always enabled.
            lvPipeNetworksMenu.Items.Add(addNetworkMenuItem_PartsList(idList, !isPnDataShortCut));
            lvPipeNetworksMenu.Items.Add(addNetworkMenuItem_StructurePlanLabelStyle(idList, true));
            lvPipeNetworksMenu.Items.Add(addNetworkMenuItem_PipePlanLabelStyle(idList, true));

            lvPipeNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            lvPipeNetworksMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(idList, true));
            lvPipeNetworksMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(idList, true));
            lvPipeNetworksMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(idList, true));



            lvPipeNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            lvPipeNetworksMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvRightClicked));

            lvPipeNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            // Erase and properties get the right-clicked list view and the ref results of the
            // selection lookup. They therefore work from the same currentId and parent network
            // name the menu was built from.
            lvPipeNetworksMenu.Items.Add(addGenericMenuItem_Erase(
                lvRightClicked,
                currentId,
                parentPipeNetworkNameOfSelectedPipeSegments,
                isStructurePipeMultiSelected
                ));

            lvPipeNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            lvPipeNetworksMenu.Items.Add(addGenericMenuItem_Properties(
                lvRightClicked,
                currentId,
                parentPipeNetworkNameOfSelectedPipeSegments,
                isStructurePipeMultiSelected
                ));


            // Cleared explicitly, so reaching this point always lets the menu open.
            e.Cancel = false;
        }

        #endregion

        #region frmExplorer - Pressure Networks - ContextMenu Event Handling
        /// <summary>
        /// Follows the same build sequence as the pipe network menu. It validates the pressure pipe
        /// run drop-down instead of start and end structures and offers pressure-specific edit
        /// items.
        /// </summary>
        private void lvPressureNetworksMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ListView lvRightClicked = (ListView)lvPressureNetworksMenu.Tag;
            lvPressureNetworksMenu.Items.Clear();

            ObjectId currentId = ObjectId.Null;
            bool isStructurePipeMultiSelected = false;
            string parentPressurePipeNetworkNameOfSelectedPipes = String.Empty;
            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(
                lvRightClicked,
                ref currentId,
                ref parentPressurePipeNetworkNameOfSelectedPipes,
                ref isStructurePipeMultiSelected
                );

            if (myObjectIdList.Count == 0)
                return;


            bool isPnDataShortCut = NetApi.IsAnyObjectReferencedFromDataShortcut(myObjectIdList);

            // filter
            CvxObjectSetItemSubObjectTypeForPressureNetworks subType = CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes;
            // Pipes is the fallback when the active tab matches none of the four pressure pages.
            // The pipe run tab maps to PipeRunSamplePoints.
            if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipes)
            {
                subType = CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes;
            }
            else if(tCtrlPressureNetworks.SelectedTab == tPagePressureFittings)
            {
                subType = CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings;
            }
            else if(tCtrlPressureNetworks.SelectedTab == tPagePressureAppurtenances)
            {
                subType = CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances;
            }
            else if(tCtrlPressureNetworks.SelectedTab == tPagePressurePipeRun)
            {
                subType = CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints;
            }


            // Tag must hold a boxed ObjectId. This id becomes ComparedId on every object set item
            // built below.
            ObjectId refAlignmentId = (ObjectId)ddPressureNetworkCompareTo.Tag;

            ObjectId pipeRunAlignmentId = ObjectId.Null;
            // When multi-selection is flagged and a pipe run is chosen, the run must belong to the
            // network in currentId, and its alignment then goes into the filter. A run from
            // another network cancels the menu. Without a chosen run or without the flag,
            // pipeRunAlignmentId stays ObjectId.Null.
            if (isStructurePipeMultiSelected && ddPressurePipeRun.Tag != null)
            {
                CvxPressurePipeRun pipeRun = (CvxPressurePipeRun)ddPressurePipeRun.Tag;
                if (currentId == pipeRun.NetworkId)
                {
                    pipeRunAlignmentId = pipeRun.AlignmentId;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }

            var filter = propertySetFilters_ForMainUI[CvxBaseObjectType.PressureNetwork];

            // Only the pipe run alignment and the pressure network property set filter go into the
            // base string. Area names are appended below in the same '|' then comma-terminated
            // form as for pipe networks.
            string filterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForPressureNetwork(
                pipeRunAlignmentId,
                filter
                );

            string[] areasArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(pressureView_FocussedListView);
            if (areasArray.Length > 0)
            {
                filterString += "|";
                foreach (string id in areasArray)
                {
                    filterString += id + ",";
                }
            }

            // ContexMenu items
            List<CvxObjectSetItem> itemList = new List<CvxObjectSetItem>();

            // One item per selected id, all sharing the filter string, the reference alignment as
            // ComparedId and the active tab's sub-object type.
            foreach (ObjectId itemId in myObjectIdList)
            {
                CvxObjectSetItem objectSetItem = new CvxObjectSetItem(
                    itemId,
                    filterString)
                {
                    ComparedId = refAlignmentId,
                    SubObjectType = (int)subType
                };
                itemList.Add(objectSetItem);
            }

            // Same rule as the pipe network menu: on the pipe run tab without the multi-selection
            // flag, the 2D and 3D drawing items are disabled.
            bool isEnabled = true;
            // For pipe Run selection
            if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipeRun && !isStructurePipeMultiSelected)
            {
                isEnabled = false;
            }
            else
            {
                isEnabled = true;
            }

            lvPressureNetworksMenu.Items.Add(addObjectSetsSubMenu(itemList, true, Localizer.GetString("EXUI_Menu_Add_Pressure_Networks_to_ObjectSet")));
            lvPressureNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            lvPressureNetworksMenu.Items.Add(addGenericMenuItem_QuickReport(itemList, isStructurePipeMultiSelected, Localizer.GetString("MUI_QuickReport")));
            lvPressureNetworksMenu.Items.Add(addGenericMenuItem_QuickTable(itemList, isStructurePipeMultiSelected, Localizer.GetString("MUI_QuickTable")));
            lvPressureNetworksMenu.Items.Add(addGenericMenuItem_Quick2dDwg(itemList, isEnabled));
            lvPressureNetworksMenu.Items.Add(addGenericMenuItem_Quick3dDwg(itemList, isEnabled));

            lvPressureNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            // Each of the seven edit items carries its PressureNetworkParams value in Tag, so one
            // click handler serves them all. Only the parts list item depends on the data shortcut
            // check.
            lvPressureNetworksMenu.Items.Add(addPressureNetworkMenuItem_Edit(
                PressureNetworkParams.Description,
                Localizer.GetString("EXUI_Menu_Set_Description_Open"),
                true
                ));

            lvPressureNetworksMenu.Items.Add(addPressureNetworkMenuItem_Edit(
                PressureNetworkParams.PartsList,
                Localizer.GetString("EXUI_Menu_Set_Parts_Lists_Open"),
                !isPnDataShortCut
                ));

            lvPressureNetworksMenu.Items.Add(addPressureNetworkMenuItem_Edit(
                PressureNetworkParams.ReferenceAlignment,
                Localizer.GetString("EXUI_Set_Default_Reference_Alignment_Open"),
                true
                ));


            lvPressureNetworksMenu.Items.Add(addPressureNetworkMenuItem_Edit(
                PressureNetworkParams.ReferenceSurface,
                Localizer.GetString("EXUI_Set_Default_Reference_Surface_Open"),
                true
                ));

            lvPressureNetworksMenu.Items.Add(addPressureNetworkMenuItem_Edit(
                PressureNetworkParams.PipePlanLabelStyle,
                Localizer.GetString("EXUI_Set_Pipe_Plan_Label_Style_Open"),
                true
                ));

            lvPressureNetworksMenu.Items.Add(addPressureNetworkMenuItem_Edit(
                PressureNetworkParams.FittingPlanLabelStyle,
                Localizer.GetString("EXUI_Set_Fitting_Plan_Label_Style_Open"),
                true
                ));

            lvPressureNetworksMenu.Items.Add(addPressureNetworkMenuItem_Edit(
                PressureNetworkParams.AppurtenancePlanLabelStyle,
                Localizer.GetString("EXUI_Set_Appurtenance_Plan_Label_Style_Open"),
                true
                ));


            lvPressureNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            lvPressureNetworksMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(myObjectIdList, true));
            lvPressureNetworksMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(myObjectIdList, true));
            lvPressureNetworksMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(myObjectIdList, true));

            lvPressureNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            lvPressureNetworksMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lvRightClicked));
            lvPressureNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            // erase

            lvPressureNetworksMenu.Items.Add(addGenericMenuItem_Erase(
                lvRightClicked,
                currentId,
                parentPressurePipeNetworkNameOfSelectedPipes,
                isStructurePipeMultiSelected
                ));

            lvPressureNetworksMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            // property inspector 
            lvPressureNetworksMenu.Items.Add(addGenericMenuItem_Properties(
                lvRightClicked,
                currentId,
                parentPressurePipeNetworkNameOfSelectedPipes,
                isStructurePipeMultiSelected
                ));

            e.Cancel = false;
        }

        /// <summary>
        /// Creates one pressure network edit item. click_PressureNetworkMenuItem_Edit reads the Tag
        /// back and casts it to PressureNetworkParams, so Tag must hold that type.
        /// </summary>
        System.Windows.Forms.ToolStripMenuItem addPressureNetworkMenuItem_Edit(PressureNetworkParams paramType, string menuText, bool isEnabled)
        {
            System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem
            {
                Text = menuText,
                Tag = paramType,
                Enabled = isEnabled,
            };

            menuItem.Click += new System.EventHandler(click_PressureNetworkMenuItem_Edit);

            return menuItem;
        }

        /// <summary>
        /// Runs the edit named by the clicked item's Tag against whatever is selected in
        /// lvPressureNetworks at click time, not the list view the menu opened on. Only an OK
        /// result refreshes the list view and the dynamic object sets. Any other result leaves them
        /// untouched.
        /// </summary>
        void click_PressureNetworkMenuItem_Edit(object sender, EventArgs e)
        {
            // sender is expected to be an item built by addPressureNetworkMenuItem_Edit. Any other
            // sender makes tbtn null, and the Tag read below then throws.
            ToolStripMenuItem tbtn = sender as ToolStripMenuItem;

            if (lvPressureNetworks.SelectedItems.Count == 0)
            {
                return;
            }

            PressureNetworkParams paramType = (PressureNetworkParams)tbtn.Tag;

            List<ObjectId> idList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvPressureNetworks);

            DialogResult result = editPressureNetworks(idList, paramType);
            if (result != DialogResult.OK)
            {
                return;
            }

            // Names are read after the edit, so the refill highlights again the rows still
            // selected in lvPressureNetworks.
            string[] highlightedAreas = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPressureNetworks);
            fillPressureNetworkListView(
                false,
                lvPressureNetworks,
                ssPressureNetworks,
                highlightedAreas,
                layoutStyle_explorerUI,
                preferencesStyle.ShowEditableParametersInMainUI
                );

            // Runs last, after the list view refill, as in every other successful edit handler in
            // this file.
            processStaleDynamicObjectSetActions();
        }
        #endregion

        #region frmExplorer - Pipe Networks - ContextMenu Organization
        /// <summary>
        /// Builds the description item. Its click handler gets its ids by re-reading the selection
        /// from lvPipeNetworks, not from this Tag.
        /// </summary>
        System.Windows.Forms.ToolStripMenuItem addNetworkMenuItem_Description(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Description_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };

            menuItem.Click += new System.EventHandler(click_NetworkMenuItem_Description);

            return menuItem;
        }
        /// <summary>
        /// Edits descriptions for the networks selected in lvPipeNetworks at click time. The
        /// current descriptions are joined into one string that the dialog edits in place through
        /// ref. On OK that single string is written to every selected object; on cancel nothing is
        /// written.
        /// </summary>
        void click_NetworkMenuItem_Description(object sender, EventArgs e)
        {

            ListView lv = lvPipeNetworks;

            if (lv.SelectedItems.Count == 0)
            {
                return;
            }

            // Captured before the dialog and passed to the refill, so the same names are
            // highlighted again afterwards.
            string[] highlightedAreas = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lv);

            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv);

            // Get descriptions from parts and join into string
            string myObjectDescriptions = NetApi.GetObjectDescriptions(myObjectIdList);

            DialogResult description_result = showEditDescriptionForm(
                ref myObjectDescriptions,
                true,
                Localizer.GetString("UICaption_SetDescription"),
                Localizer.GetString("EDUI_Description")
                );

            if (description_result != DialogResult.OK)
            {
                return;
            }

            // Writes back the one edited string, so networks that had different descriptions all
            // end up with the same text.
            NetApi.SetObjectDescriptions(myObjectIdList, myObjectDescriptions);

            fillPipeNetworkListView(
                false,
                lv,
                ssPipeNetworks,
                highlightedAreas,
                layoutStyle_explorerUI,
                preferencesStyle.ShowEditableParametersInMainUI
                );

            processStaleDynamicObjectSetActions();
        }

        System.Windows.Forms.ToolStripMenuItem addNetworkMenuItem_PartsList(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Parts_Lists_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };

            menuItem.Click += new System.EventHandler(click_NetworkMenuItem_PartsList);

            return menuItem;
        }
        /// <summary>
        /// Lets the user pick one parts list and applies it to every selected pipe network. The
        /// dialog works on integer indices, so items and myList are filled in the same order.
        /// selectedIndex then maps back to a parts list id through myList[selectedIndex].Key.
        /// </summary>
        void click_NetworkMenuItem_PartsList(object sender, EventArgs e)
        {

            ListView lv = lvPipeNetworks;

            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            if (lv.SelectedItems.Count == 0)
            {
                return;
            }

            string[] highlightedAreas = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lv);

            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv);

            // Stays 0, the first entry, when the first selected network's parts list is not in the
            // list or the first id is not a Network.
            int selectedIndex = 0;
            Dictionary<int, string> items = new Dictionary<int, string>();

            List<KeyValuePair<ObjectId, string>> myList = new List<KeyValuePair<ObjectId, string>>();

            // Read-only transaction that is never committed. It only reads the first network's
            // current parts list and the available lists.
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                ObjectId selectedPartsListId = ObjectId.Null;
                // Only the first selected network decides the preselected entry. With several
                // networks on different lists, the dialog opens on the first one's list.
                using (Autodesk.Civil.DatabaseServices.Network pipeNetwork = tr.GetObject(myObjectIdList[0], OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
                {
                    if (pipeNetwork != (Autodesk.Civil.DatabaseServices.Network)null)
                    {
                        selectedPartsListId = pipeNetwork.PartsListId;
                    }
                }

                myList = NetApi.GetPartsListSetList(tr, true);

                int index = -1;
                // Example: myList [(A, "PL1"), (B, "PL2")] with a first network using B gives
                // items {0: "PL1", 1: "PL2"} and selectedIndex 1. Choosing index 0 in the dialog
                // later assigns A to every selected network.
                foreach (KeyValuePair<ObjectId, string> keyValPair in myList)
                {
                    index++;
                    items.Add(index, keyValPair.Value);
                    // If several entries share the selected id, the last one wins, because the
                    // loop keeps overwriting selectedIndex.
                    if (keyValPair.Key == selectedPartsListId) // Store the index of selected parts list
                    {
                        selectedIndex = index;
                    }
                }
            }
            // Show the dialog
            DialogResult partsList_result = showEditEnumForm(
                Localizer.GetString("EXUI_Set_Parts_List"),
                Localizer.GetString("EXUI_Parts_List"),
                 ref selectedIndex,
                items,
                true);

            // Nothing is written unless the dialog returns OK.
            if (partsList_result != DialogResult.OK)
            {
                return;
            }

            // The document is locked because the write happens from a form event rather than
            // inside a command. The transaction commits once after all networks are updated, so
            // the changes are stored together.
            using (doc.LockDocument())
            {
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {

                    {
                        foreach (ObjectId id in myObjectIdList)
                        {

                            // Invalid ids and ids that are not Networks are skipped without
                            // aborting the loop.
                            if (NetApi.IsValidObjectId(id))
                            {
                                using (Autodesk.Civil.DatabaseServices.Network pipeNetwork = tr.GetObject(id, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Network)
                                {
                                    if (pipeNetwork != (Autodesk.Civil.DatabaseServices.Network)null)
                                    {
                                        // myList[selectedIndex] relies on the dialog returning an
                                        // index inside the list. The property is only assigned
                                        // where it differs from the chosen id.
                                        if (pipeNetwork.PartsListId != myList[selectedIndex].Key)
                                        {
                                            pipeNetwork.PartsListId = myList[selectedIndex].Key;
                                        }
                                    }
                                }
                            }
                        }
                        tr.Commit();
                    }
                }
            }


            // Names are re-read from lvPipeNetworks here, so the highlightedAreas captured earlier
            // are not used for this refill.
            fillPipeNetworkListView(
                false,
                lvPipeNetworks,
                ssPipeNetworks,
                CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPipeNetworks),
                layoutStyle_explorerUI,
                preferencesStyle.ShowEditableParametersInMainUI
                );

            processStaleDynamicObjectSetActions();


        }


        /// <summary>
        /// Builds the structure plan label style item. Its click handler re-reads the selection
        /// from lvPipeNetworks.
        /// </summary>
        ToolStripMenuItem addNetworkMenuItem_StructurePlanLabelStyle(List<ObjectId> myObjectIdList, bool isEnabled)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem
            {
                Text = Localizer.GetString("EXUI_Menu_Set_Structure_Plan_Label_Styles_Open"),
                Tag = myObjectIdList,
                Enabled = isEnabled,
            };

            menuItem.Click += new EventHandler(click_NetworkMenuItem_StructurePlanLabelStyle);

            return menuItem;
        }
        /// <summary>
        /// Same pick-and-apply flow as the parts list handler, applied to the structure plan label
        /// style. An extra none entry lets the style be cleared.
        /// </summary>
        void click_NetworkMenuItem_StructurePlanLabelStyle(object sender, EventArgs e)
        {

            ListView lv = lvPipeNetworks;

            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            if (lv.SelectedItems.Count == 0)
            {
                return;
            }

            string[] highlightedAreas = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lv);

            List<ObjectId> myObjectIdList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv);

            CivilDocument civilDoc = CivilApplication.ActiveDocument;

            // The full set of structure label styles of the active Civil document is read before
            // the transaction opens and handed to NetApi to list.
            Autodesk.Civil.DatabaseServices.Styles.LabelStyleCollection LabelStyleListAll = civilDoc.Styles.LabelStyles.StructureLabelStyles.LabelStyles;

            int selectedIndex = 0;
            Dictionary<int, string> items = new Dictionary<int, string>();


            List<KeyValuePair<ObjectId, string>> myList = new List<KeyValuePair<ObjectId, string>>();

            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                ObjectId primaryLabelId_Selected = ObjectId.Null;
                using (Autodesk.Civil.DatabaseServices.Network pipeNetwork = tr.GetObject(myObjectIdList[0], OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
                {
                    if (pipeNetwork != (Autodesk.Civil.DatabaseServices.Network)null)
                    {
                        primaryLabelId_Selected = pipeNetwork.StructurePlanLabelStyleId;
                    }
                }

                myList = NetApi.GetLabelStylesListByType(tr, LabelStyleListAll, true);

                // Inserting the none entry at index 0 before numbering keeps items and myList
                // aligned. A list [(S1, "Std"), (S2, "Alt")] becomes [(Null, none), (S1, "Std"),
                // (S2, "Alt")], and a network with no style matches Null, giving selectedIndex 0.
                myList.Insert(0, new KeyValuePair<ObjectId, string>(ObjectId.Null, CvxStringConversions.strNone));

                int index = -1;
                foreach (KeyValuePair<ObjectId, string> keyValPair in myList)
                {
                    index++;
                    items.Add(index, keyValPair.Value);
                    if (keyValPair.Key == primaryLabelId_Selected) // Store the index of selected label style
                    {
                        // The last matching entry wins here too, as in the parts list loop.
                        selectedIndex = index;
                    }
                }
            }
            // Show the dialog
            DialogResult labelStyle_result = showEditEnumForm(
                Localizer.GetString("EXUI_Set_Structure_Plan_Label_Style"),
                Localizer.GetString("EXUI_Structure_Plan_Label_Style"),
                 ref selectedIndex,
                items,
                true);

            if (labelStyle_result != DialogResult.OK)
            {
                return;
            }

            // Same locked write as the parts list handler: each valid network id is opened for
            // write and updated in one transaction.
            using (doc.LockDocument())
            {
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {

                    {
                        foreach (ObjectId id in myObjectIdList)
                        {

                            if (NetApi.IsValidObjectId(id))
                            {
                                using (Autodesk.Civil.DatabaseServices.Network pipeNetwork = tr.GetObject(id, OpenMode.ForWrite) as Autodesk.Civil.DatabaseServices.Network)
                                {
                                    if (pipeNetwork != (Autodesk.Civil.DatabaseServices.Network)null)
                                    {
                                        // Choosing the none entry writes ObjectId.Null into each
                                        // selected network's StructurePlanLabelStyleId.
                                        if (pipeNetwork.StructurePlanLabelStyleId != myList[selectedIndex].Key)
                                        {
                                            pipeNetwork.StructurePlanLabelStyleId = myList[selectedIndex].Key;
                                        }
                                    }
                                }
                            }
                        }


                        // One commit covers the whole selection. If an assignment throws first,
                        // disposing the uncommitted transaction discards every change made in it.
                        tr.Commit();
                    }
                }
            }


            // The refill uses the names selected at this moment, then
            // processStaleDynamicObjectSetActions runs last.
            fillPipeNetworkListView(
                false,
                lvPipeNetworks,
                ssPipeNetworks,
                CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPipeNetworks),
                layoutStyle_explorerUI,
                preferencesStyle.ShowEditableParametersInMainUI
                );

            processStaleDynamicObjectSetActions();

        }
        #endregion
    }
}
