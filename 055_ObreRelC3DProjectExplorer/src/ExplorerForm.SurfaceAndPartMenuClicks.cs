/*
 * Builds the context-menu items for the explorer's surface list and pipe-network part lists, and
 * handles the clicks that edit surfaces, structures and pipes. Each add… factory creates a
 * ToolStripMenuItem and stores what its handler needs in Tag: a list of object set items, a single
 * ObjectId, or a ListView paired with selected ObjectIds. Click handlers cast the sender's Tag
 * back to that same type and ask the user for a value through a modal edit form. They then lock
 * the active document, change the objects inside one transaction and commit. Afterwards they
 * refresh the form's cached part lists and list views, and most edit handlers end by calling
 * processStaleDynamicObjectSetActions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Raise the top of selected surfaces by a
        /// constant value.
        /// </summary>
        void click_SurfaceMenuItem_Raise(object sender, EventArgs e)
        {
            // Get items that are marked
            ListView listViewControl = lvSurfaces;
            // With no rows selected there is nothing to raise, so the method returns before the
            // prompt is ever shown.
            if (listViewControl.SelectedItems.Count == 0) { return; }
            // Names are captured before the edit so that the surface list view can reselect the
            // same rows after it is refilled at the end of this method.
            string[] selectedNames = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(listViewControl);
            List<ObjectId> surfaceObjectIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(listViewControl);
            // Initial value shown in the dialog; confirming it unchanged passes 0 to RaiseSurface.
            double raiseValue = 0;

            // Obtain user-defind modification amount
            // ---------------------------------------------
            string promptString = Localizer.GetString("EXUI_Raise_or_lower_entire_surface");
            // The dialog formats and accepts the value with the number of decimal places set in
            // the explorer's layout style.
            int worldDecimals = layoutStyle_explorerUI.WorldDecimalPlaces;
            // Any result other than OK leaves every surface untouched. On OK, raiseValue holds the
            // entry through the ref argument; an entry of -0.5, for example, is passed as -0.5 to
            // each RaiseSurface call.
            if ( showEditDoubleForm(promptString, worldDecimals, ref raiseValue, true) != DialogResult.OK) { return; }

            // The edit starts from a form event rather than a command, so the document is locked
            // before the transaction opens; both are disposed in reverse order after Commit.
            Document civilDocument = Application.DocumentManager.MdiActiveDocument;
            using ( DocumentLock docLk = civilDocument.LockDocument() ) 
            using ( Transaction tr = civilDocument.Database.TransactionManager.StartTransaction() )
            {
                // Each id is opened once as a TinSurface and once as a GridSurface. The as casts
                // give null for the type the object is not, so an id that matches neither is
                // skipped by both blocks.
                foreach ( ObjectId oid in surfaceObjectIds )
                {
                    using (TinSurface surface = tr.GetObject(oid, OpenMode.ForRead) as TinSurface) 
                    {
                        if (surface != null)
                        {
                            // The surface is opened for read and upgraded to write only after the
                            // type check succeeded.
                            surface.UpgradeOpen();
                            try {
                                // An exception from one surface is caught here, so the remaining
                                // surfaces are still processed and the transaction is still
                                // committed.
                                surface.RaiseSurface(raiseValue);
                            } 
                            catch { }
                        }
                    }
                    // Same steps as the TIN block, for grid surfaces.
                    using (GridSurface gridSurf = tr.GetObject(oid, OpenMode.ForRead) as GridSurface)
                    {
                        if (gridSurf != null)
                        {
                            gridSurf.UpgradeOpen();
                            try
                            {
                                gridSurf.RaiseSurface(raiseValue);
                            }
                            catch { }
                        }
                    }
                }
                // One commit applies the raise to all selected surfaces together.
                tr.Commit();
            }
            // The rows are refilled with the existing columns (rebuildColumns false) because the
            // shown elevations have changed, and the names captured before the edit are reselected
            // (applySelection true).
            fillSurfaceListView(
                rebuildColumns:                                false,
                myContentLv:                            lvSurfaces,
                subObjectTabCtrl:                          tCtrlSurfaces,
                statusStrip:                         ssSurfaces,
                selectedObjectHandles:                selectedNames,
                myMenu:                          lvSurfacesMenu,
                showTinSurfaces:                          preferencesStyle.ShowTinSurfaces,
                showGridSurfaces:                         preferencesStyle.ShowGridSurfaces,
                showTinVolumeSurfaces:                    preferencesStyle.ShowTinVolumeSurfaces,
                showGridVolumeSurfaces:                   preferencesStyle.ShowGridVolumeSurfaces,
                applySelection:                          true,
                lStyle:                              layoutStyle_explorerUI,
                isEditable:           preferencesStyle.ShowEditableParametersInMainUI);
            // Runs after the list has been refreshed, in the same way as the network-part edit
            // handlers below.
            processStaleDynamicObjectSetActions();
        }


        /// <summary>
        /// Tag holds the object set items, so the shared quick-table handler reads the items from
        /// the sender rather than from the current list selection.
        /// </summary>
        ToolStripMenuItem addGenericMenuItem_QuickTable(List<CvxObjectSetItem> cvxItems, bool isEnabled, string strMenuText)
        {
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = strMenuText,
                Tag = cvxItems,
                Enabled = isEnabled
            };
            // A disabled item gets no Click handler and is shown greyed with no action; only an
            // enabled item is wired to the handler.
            if (!isEnabled) { return item; } else
            {
                item.Click += new EventHandler(click_GenericMenuItem_QuickTable);
                return item;
            }

        }
        /// <summary>
        /// Menu item for creating a quick 2D dwg for Civil 3D items.
        /// </summary>
        ToolStripMenuItem addGenericMenuItem_Quick2dDwg(List<CvxObjectSetItem> cvxItems, bool isEnabled)
        {
            // Same pattern as the quick-table item, but the menu text comes from the localizer
            // instead of being passed in.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("MUI_QuickDWG"),
                Tag = cvxItems,
                Enabled = isEnabled
            };
            if (!isEnabled) { return item; }
            else
            {
                // The 2D and 3D items share the Tag layout and differ only in text and handler.
                item.Click += new EventHandler(click_GenericMenuItem_Quick2dDwg);
                return item;
            }
        }
        /// <summary>
        /// Menu item for creating a quick 3D dwg for Civil 3D items.
        /// </summary>
        ToolStripMenuItem addGenericMenuItem_Quick3dDwg(List<CvxObjectSetItem> cvxItems, bool isEnabled)
        {
            // 3D counterpart of the item above.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("MUI_QuickDWG_3D"),
                Tag = cvxItems,
                Enabled = isEnabled
            };
            if (!isEnabled) { return item; }
            else
            {
                item.Click += new EventHandler(click_GenericMenuItem_Quick3dDwg);
                return item;
            }
        }
        /// <summary>
        /// Same pattern again, wired to the quick-report handler.
        /// </summary>
        ToolStripMenuItem addGenericMenuItem_QuickReport(List<CvxObjectSetItem> cvxItems, bool isEnabled, string strMenuText)
        {
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = strMenuText,
                Tag = cvxItems,
                Enabled = isEnabled
            };
            if (!isEnabled) { return item; }
            else
            {
                item.Click += new EventHandler(click_GenericMenuItem_QuickReport);
                return item;
            }
        }

        ToolStripMenuItem addBlockReferenceAttributeMenuItem_Edit(bool isEnabled)
        {
            // Unlike the generic items, this item carries no Tag and always attaches its handler.
            // WinForms does not raise Click for a disabled item, so Enabled alone blocks the
            // action.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_Edit_Open"),
                Enabled = isEnabled
            };
            item.Click += new EventHandler(click_BlockReferenceAttributeMenuItem_Edit);
            return item;
        }
        void click_BlockReferenceAttributeMenuItem_Edit(object sender, EventArgs e)
        {
            // Acts on whatever is currently selected in lvBlockAttributes, not on data stored with
            // the menu item.
            editSelectedBlockReferenceAttribute(lvBlockAttributes);
        }
        /// <summary>
        /// Add menu item for cross-panel linkage.  Ability to move from Network Parts list to Network View,
        /// with command to isolate (Select only) on the Network View
        /// </summary>  
        ToolStripMenuItem addMenuItem_IsolatePipeOnNetworkView_ByObjectId(ObjectId myObjectId, bool isEnabled)
        {
            // Tag holds the single ObjectId of the pipe, which the isolate handler reads back to
            // select that part on the network view.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Isolate_on_Pipe_Network_View_Open"),
                Enabled = isEnabled,
                Tag = myObjectId
            };
            item.Click += new EventHandler(click_GenericMenuItem_IsolatePipeOnNetworkView);
            return item;
        }
        /// <summary>
        /// Add menu item for swapping network part family.
        /// </summary>  
        ToolStripMenuItem addPartMenuItem_SwapNetworkParts(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled, DomainType domainType)
        {
            // Tag pairs the list view with the selected part ids. The handlers unpack it with the
            // same KeyValuePair cast, so this type must stay in step with them.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Swap_Parts_Open"),
                Enabled = isEnabled,
                Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList)
            };
            // The domain decides which swap handler is attached. For any other domain no handler
            // is attached, and the item does nothing even when it is enabled.
            if (domainType == DomainType.DomainPipe)
            {
                item.Click += new EventHandler(click_GenericMenuItem_SwapPipeParts);
            }
            else if (domainType == DomainType.DomainStructure)
            {
                item.Click += new EventHandler(click_GenericMenuItem_SwapStructureParts);
            }
            return item;
        }
        /// <summary>
        /// Add menu item for reference surface.
        /// </summary>  
        ToolStripMenuItem addPartMenuItem_SetReferenceSurface(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled, DomainType domainType, string strText)
        {
            // Same Tag layout and domain switch as the swap item, but the text is supplied by the
            // caller.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = strText,
                Enabled = isEnabled,
                Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList)
            };
            if (domainType == DomainType.DomainPipe)
            {
                item.Click += new EventHandler(click_GenericMenuItem_SetPipeReferenceSurface);
            }
            else if (domainType == DomainType.DomainStructure)
            {
                item.Click += new EventHandler(click_GenericMenuItem_SetStructureReferenceSurface);
            }
            return item;
        }
        ToolStripMenuItem addStructureMenuItem_SetAutoSurfaceAdjust(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled, string strText)
        {
            // Applies to structures only, so no domain switch is needed.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = strText,
                Enabled = isEnabled,
                Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList)
            };
            item.Click += new EventHandler(click_GenericMenuItem_SetStructureAutoSurfaceAdjust);
            return item;
        }
        ToolStripMenuItem addStructureMenuItem_SetStartStructure(ListView listView, List<ObjectId> selectedStructureIds)
        {
            // The current start and end are read from the dropdowns each time the menu is built,
            // so the enabled and checked states reflect the latest choice.
            ObjectId currentStartStructureId = GetStructureIdFromDropDown(ddStartStructure);
            ObjectId currentEndStructureId = GetStructureIdFromDropDown(ddEndStructure);
            // Example: with 5 structures, one selected that is not the current end, and the lock
            // box unchecked, the item is enabled. Selecting the current end, selecting two
            // structures, or having only one structure disables it, so this item can never set one
            // structure as both start and end.
            bool isEnabled = (structures_forMainUI.Count > 1)                      // More than one structure present  
                   && selectedStructureIds.Count == 1                              // One structure selected
                   && selectedStructureIds[0] != currentEndStructureId            // It's not the end structure
                   && !cbLockToSelectedPipe.Checked;                               // Pipe selection not locked

            // Checked is independent of Enabled: selecting the current start shows a tick, and the
            // item stays enabled if the other conditions hold.
            bool isChecked = selectedStructureIds.Count == 1      // One structure selected
                && selectedStructureIds[0] == currentStartStructureId; // Which also matches the start structure

            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_SetStartStructure"),
                Enabled = isEnabled,
                Checked = isChecked,
                Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, selectedStructureIds)
            };
            item.Click += new EventHandler(click_StructureMenuItem_SetStartStructure);
            return item;
        }
        /// <summary>
        /// Mirror of the start-structure item with the roles of start and end swapped.
        /// </summary>
        ToolStripMenuItem addStructureMenuItem_SetEndStructure(ListView listView, List<ObjectId> selectedStructureIds)
        {
            ObjectId currentStartStructureId = GetStructureIdFromDropDown(ddStartStructure);
            ObjectId currentEndStructureId = GetStructureIdFromDropDown(ddEndStructure);

            // Enabled only if the single selected structure is not the current start, among more
            // than one structure, with the lock box unchecked.
            bool isEnabled = (structures_forMainUI.Count > 1)                         // More than one structure present  
                   && selectedStructureIds.Count == 1                                 // One structure selected
                   && selectedStructureIds[0] != currentStartStructureId              // It's not the start structure
                   && !cbLockToSelectedPipe.Checked;                                  // Pipe selection not locked

            bool isChecked = selectedStructureIds.Count == 1      // One structure selected
                    && selectedStructureIds[0] == currentEndStructureId;  // Which also matches the end structure

            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = Localizer.GetString("EXUI_Menu_SetEndStructure"),
                Enabled = isEnabled,
                Checked = isChecked,
                Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, selectedStructureIds)
            };
            item.Click += new EventHandler(click_StructureMenuItem_SetEndStructure);
            return item;
        }
        void click_StructureMenuItem_SetStartStructure(object sender, EventArgs e)
        {
            // The cast must match the KeyValuePair stored by
            // addStructureMenuItem_SetStartStructure; another Tag type here would throw
            // InvalidCastException.
            KeyValuePair<ListView, List<ObjectId>> tagInfo = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
            List<ObjectId> structureIds = tagInfo.Value;
            // Repeats the single-selection rule from the factory, so the indexing below only runs
            // with exactly one id.
            if (structureIds.Count != 1) { return; }
            // Note - we could just draw the start and end dropdown selections, but this requires
            // converting the id to the structure name, then comparing the names.  So, for the sake
            // of eliminating the middle step, we'll instead change the ToolStripRadDropDownList's
            // Text to match the objectId.
            ddStartStructure.SetText(NetApi.GetCivil3DObjectNameByObjectId(structureIds[0]), true);
            // The id is kept on the dropdown's Tag next to the displayed name, so it can be read
            // back without mapping the name to an id.
            ddStartStructure.Tag = structureIds[0];
            // The pipe-run filters are recomputed from the new start before the caches are
            // reloaded.
            UpdatePipeNetwork_PipeRunFilters();
            // Load the caches in the tabs for networkView and pipeRun (for the selected pipe run)
            bl_tabPipeRun_NeedsUpdating = true;
            // With the pipe-run tab flagged for update just above, the network view cache and
            // pipe-run list are reloaded, passing the names currently selected in lvNetworkPipeRun
            // so that the selection carries over.
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
        }
        void click_StructureMenuItem_SetEndStructure(object sender, EventArgs e)
        {
            // Mirror of the start handler, writing to ddEndStructure instead.
            KeyValuePair<ListView, List<ObjectId>> tagInfo = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
            List<ObjectId> structureIds = tagInfo.Value;
            if (structureIds.Count != 1) { return; }
            // Note - we could just draw the start and end dropdown selections, but this requires
            // converting the id to the structure name, then comparing the names.  So, for the sake
            // of eliminating the middle step, we'll instead change the ToolStripRadDropDownList's
            // Text to match the objectId.
            ddEndStructure.SetText(NetApi.GetCivil3DObjectNameByObjectId(structureIds[0]), true);
            ddEndStructure.Tag = structureIds[0];
            // Filters are recomputed from the new end before the reload below.
            UpdatePipeNetwork_PipeRunFilters();
            // Load the caches in the tabs for networkView and pipeRun (for the selected pipe run)
            bl_tabPipeRun_NeedsUpdating = true;
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
        }
        ToolStripMenuItem addStructureMenuItem_SetSurfaceAdjustmentValue(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled, string strText)
        {
            // Same ListView and id-list Tag as the other part items, wired to the
            // surface-adjustment-value handler.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Text = strText,
                Enabled = isEnabled,
                Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList)
            };
            item.Click += new EventHandler(click_GenericMenuItem_SetStructureSurfaceAdjustmentValue);
            return item;
        }
        ToolStripMenuItem addPartMenuItem_SetDescription(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled, string strText)
        {
            // Used for both pipes and structures; the handler branches on each id's class, so no
            // domain argument is needed.
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Enabled = isEnabled,
                Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList),
                Text = strText
            };
            item.Click += new EventHandler(click_PartMenuItem_SetNetworkPartEntityDescription);
            return item;
        }
        ToolStripMenuItem addPartMenuItem_SetRuleSetStyle(ListView listView, List<ObjectId> myObjectIdList, bool isEnabled, DomainType domainType, string strText)
        {
            ToolStripMenuItem item = new ToolStripMenuItem()
            {
                Enabled = isEnabled,
                Tag = new KeyValuePair<ListView, List<ObjectId>>(listView, myObjectIdList),
                Text = strText
            };
            // As with the swap item, a domain other than pipe or structure leaves the item without
            // a handler.
            if (domainType == DomainType.DomainPipe)
            {
                item.Click += new EventHandler(click_PartMenuItem_SetPipeRuleSetStyle);
            }
            else if (domainType == DomainType.DomainStructure)
            {
                item.Click += new EventHandler(click_PartMenuItem_SetStructureRuleSetStyle);
            }
            return item;
        }
        void click_PartMenuItem_SetNetworkPartEntityDescription(object sender, EventArgs e)
        {
            KeyValuePair<ListView, List<ObjectId>> tagInfo = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
            List<ObjectId> objectIds = tagInfo.Value;
            // Nothing to edit without ids, so the dialog is not shown.
            if (objectIds.Count == 0) { return; }
            // The current descriptions of the selected parts pre-fill the dialog, and the edited
            // text comes back through the ref argument.
            string currentDescription = NetApi.GetObjectDescriptions(objectIds);
            if (showEditDescriptionForm(ref currentDescription, true, Localizer.GetString("UICaption_SetDescription"), Localizer.GetString("EDUI_Description")) != DialogResult.OK) { return; }

            Document civilDocument = Application.DocumentManager.MdiActiveDocument;
            // One lock and one transaction cover all selected parts, so every change is committed
            // together.
            using ( DocumentLock docLk = civilDocument.LockDocument() ) using ( Transaction tr = civilDocument.Database.TransactionManager.StartTransaction() )
            {
                foreach (ObjectId partId in objectIds)
                {
                    // Comparing ObjectClass checks the type without opening the object; ids that
                    // are neither structures nor pipes are skipped.
                    if (partId.ObjectClass == RXObject.GetClass(typeof(Structure)))
                    {
                        using (Structure structure = tr.GetObject(partId, OpenMode.ForWrite) as Structure)
                        {
                            if (structure == null) continue;
                            try
                            {
                                // An ArgumentException on one part is caught so the loop
                                // continues, and the cache update below still runs for that part.
                                structure.Description = currentDescription;
                            }
                            catch (System.ArgumentException)
                            {
                                // Do nothing.  The user's already been warned that 
                                // the description may not take affect.
                            }
                            // Updates the cached rows for the structure and its connected pipes
                            // inside the same transaction, so the lists show the new description
                            // after the refresh.
                            NetApi.UpdateStructureAndConnectedPipesInCache(tr, structure, structures_forMainUI, pipes_forMainUI, network_PartFamilies, layoutStyle_explorerUI);
                        }
                    }
                    else if (partId.ObjectClass == RXObject.GetClass(typeof(Pipe)))
                    {
                        using (Pipe pipe = tr.GetObject(partId, OpenMode.ForWrite) as Pipe)
                        {
                            if (pipe == null) continue;
                            try
                            {
                                pipe.Description = currentDescription;
                            } 
                            catch (System.ArgumentException)
                            {
                                // Do nothing.  The user's already been warned that 
                                // the description may not take affect.
                            }
                            // Pipe counterpart of the structure cache update, with false and an
                            // empty id list as the extra arguments.
                            NetApi.UpdatePipeAndConnectedStructuresInCache(tr, pipe, pipes_forMainUI, structures_forMainUI, network_PartFamilies, layoutStyle_explorerUI, false, new List<ObjectId>());
                        }
                    }
                }
                // All description changes are committed together.
                tr.Commit();
            }
            // Flags the pipe-run tab, reloads the network caches with the current selection, then
            // runs the same closing step as the other edit handlers.
            bl_tabPipeRun_NeedsUpdating = true;
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
            processStaleDynamicObjectSetActions();
        }
        void click_PartMenuItem_SetStructureRuleSetStyle(object sender, EventArgs e)
        {
            
            KeyValuePair<ListView, List<ObjectId>> tagInfo = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
            List<ObjectId> structureIds = tagInfo.Value;

            // With a default of 0, the first style in the list is preselected when the current
            // style is not found in it.
            int indexVal = 0;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Dictionary<int, string> ruleSetStyleDict = new Dictionary<int, string>();
            List<KeyValuePair<ObjectId, string>> ruleSetStyleList = new List<KeyValuePair<ObjectId, string>>();
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction()) {
                ObjectId currentRuleSetStyleId = ObjectId.Null;
                // Only the first selected structure decides which style is preselected. This line
                // assumes structureIds has at least one entry.
                using (Structure structure = tr.GetObject(structureIds[0], OpenMode.ForRead) as Structure)
                {
                    if (structure != null) { currentRuleSetStyleId = structure.RuleSetStyleId; }
                }
                // The list order defines the dialog indices: entry i of the list becomes key i of
                // the dictionary. So if the user picks the third name, indexVal is 2 and the id
                // written later is ruleSetStyleList[2].Key.
                ruleSetStyleList = NetApi.GetStructureRuleSetStylesList(tr, true);
                int myIndex = -1;
                foreach (KeyValuePair<ObjectId, string> item in ruleSetStyleList)
                {
                    myIndex++;
                    ruleSetStyleDict.Add(myIndex, item.Value);
                    if (item.Key == currentRuleSetStyleId) { indexVal = myIndex; }
                }
            }
            // On OK, indexVal holds the chosen position; on any other result nothing is changed.
            if (showEditEnumForm(
                myCaption:      Localizer.GetString("EXUI_Set_Rule_Set_Style"),
                myParamName:   Localizer.GetString("EXUI_Rule_Set_Style"),
                myValue:              ref indexVal,
                paramsDict:       ruleSetStyleDict, 
                isEditable: true) != DialogResult.OK)
            { return; }

            // Here we proceed with setting RuleSetStyleId

            using (DocumentLock docLk = doc.LockDocument()) 
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction()) 
            {
                // Every selected structure receives the one chosen style.
                foreach (ObjectId structureId in structureIds)
                {
                    // Ids rejected by NetApi.IsValidObjectId are skipped before opening.
                    if ( !NetApi.IsValidObjectId(structureId) ) { continue; }
                    using (Structure structure = tr.GetObject(structureId, OpenMode.ForWrite) as Structure)
                    {
                        // Reference objects and ids that do not open as structures are left
                        // unchanged.
                        if (structure == null || structure.IsReferenceObject) { continue; }
                        // The write and cache update happen only when the style actually differs,
                        // so choosing the current style does no work for that part.
                        if (structure.RuleSetStyleId != ruleSetStyleList[indexVal].Key )
                        {
                            structure.RuleSetStyleId = ruleSetStyleList[indexVal].Key;
                            NetApi.UpdateStructureAndConnectedPipesInCache(tr, structure, structures_forMainUI, pipes_forMainUI, network_PartFamilies, layoutStyle_explorerUI);
                        }
                    }
                }
                // All style changes are committed together, before the caches are reloaded below.
                tr.Commit();
            }

            // Same refresh sequence as the description handler.
            bl_tabPipeRun_NeedsUpdating = true;
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
            processStaleDynamicObjectSetActions();
        }
        void click_PartMenuItem_SetPipeRuleSetStyle(object sender, EventArgs e)
        {

            // Pipe counterpart of the structure rule-set-style handler; it uses the same index
            // mapping between list and dictionary.
            KeyValuePair<ListView, List<ObjectId>> tagInfo = (KeyValuePair<ListView, List<ObjectId>>)((ToolStripMenuItem)sender).Tag;
            List<ObjectId> pipeIds = tagInfo.Value;

            int indexVal = 0;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Dictionary<int, string> ruleSetStyleDict = new Dictionary<int, string>();
            List<KeyValuePair<ObjectId, string>> ruleSetStyleList = new List<KeyValuePair<ObjectId, string>>();
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                ObjectId currentRuleSetStyleId = ObjectId.Null;
                // The first selected pipe decides which style is preselected. This line assumes
                // pipeIds is not empty.
                using (Pipe pipe = tr.GetObject(pipeIds[0], OpenMode.ForRead) as Pipe)
                {
                    if (pipe != null) { currentRuleSetStyleId = pipe.RuleSetStyleId; }
                }
                // The dialog indices follow the order of this list, which is why entries are added
                // in sequence starting from 0.
                ruleSetStyleList = NetApi.GetPipeRuleSetStylesList(tr, true);
                int myIndex = -1;
                foreach (KeyValuePair<ObjectId, string> item in ruleSetStyleList)
                {
                    myIndex++;
                    ruleSetStyleDict.Add(myIndex, item.Value);
                    if (item.Key == currentRuleSetStyleId) { indexVal = myIndex; }
                }
            }
            // On OK, indexVal is the position in ruleSetStyleList of the style to apply.
            if (showEditEnumForm(
                myCaption: Localizer.GetString("EXUI_Set_Rule_Set_Style"),
                myParamName: Localizer.GetString("EXUI_Rule_Set_Style"),
                myValue: ref indexVal,
                paramsDict: ruleSetStyleDict,
                isEditable: true) != DialogResult.OK)
            { return; }

            // Here we proceed with setting RuleSetStyleId

            using (DocumentLock docLk = doc.LockDocument())
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction()) 
            {
                foreach (ObjectId pipeId in pipeIds)
                {
                    // Invalid ids are skipped, then pipes that are reference objects or that fail
                    // the cast.
                    if (!NetApi.IsValidObjectId(pipeId)) { continue; }
                    using (Pipe pipe = tr.GetObject(pipeId, OpenMode.ForWrite) as Pipe)
                    {
                        if (pipe == null || pipe.IsReferenceObject) { continue; }
                        // Only pipes whose style differs are written and refreshed in the cache.
                        if (pipe.RuleSetStyleId != ruleSetStyleList[indexVal].Key )
                        {
                            pipe.RuleSetStyleId = ruleSetStyleList[indexVal].Key;
                            NetApi.UpdatePipeAndConnectedStructuresInCache(tr, pipe, pipes_forMainUI, structures_forMainUI, network_PartFamilies, layoutStyle_explorerUI, false, new List<ObjectId>());
                        }
                    }
                }
                // One commit covers every pipe changed in the loop.
                tr.Commit();
            }

            // Same closing refresh as the structure version.
            bl_tabPipeRun_NeedsUpdating = true;
            updateNetworkViewCacheAndPipeRunListView(true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));
            processStaleDynamicObjectSetActions();
        }
 
    }
}
