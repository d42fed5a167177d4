/*
 * Builds the right-click menus and keyboard handling for the explorer's list views, and rebuilds
 * the listed subassemblies. Each menu's Opening handler reads its target ListView from the menu's
 * Tag and fills the menu from that list's current selection. The block-table and
 * property-set-definition menus wrap the selected object in a one-item list of CvxObjectSetItem,
 * with a filter string built from a second list's selection, and hand it to shared object-set and
 * quick-output builders. Key handlers send KeyDown with status true and KeyUp with status false to
 * a shortcut processor. When that processor does not claim the key, they highlight objects in the
 * viewport on key down and clear the highlight on key up.
 */
using Autodesk.Aec.DatabaseServices;
using Autodesk.Aec.PropertyData.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Internal;
using Autodesk.Civil.Settings;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Rebuilds every subassembly in baseSubassemblies_forMainUI, records totals for the ones
        /// that were rebuilt as a usage waypoint, reports how many were updated, and redraws the
        /// view. The stopwatch covers the rebuild call and the filtering of its result, but not the
        /// summing below.
        /// </summary>
        private void updateSubassemblies()
        {
            List<ObjectId> originalIds = baseSubassemblies_forMainUI.Select(x => x.Id).ToList();
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            List<ObjectId> updatedIds = NetApi.RebuildSubassembliesByIds(originalIds);
            // Only subassemblies whose ids come back from the rebuild are counted, so the links,
            // points, shapes and corridor totals describe what was actually rebuilt.
            List<CvxSubassembly> updatedSubassemblies = baseSubassemblies_forMainUI.Where(x => updatedIds.Contains(x.Id)).ToList();
            stopWatch.Stop();
            // ElapsedMilliseconds is a long, so it is clamped to int.MaxValue before
            // Convert.ToInt32, which would otherwise throw on overflow.
            int queryTimeMilliseconds = (stopWatch.ElapsedMilliseconds > int.MaxValue) ? int.MaxValue : Convert.ToInt32(stopWatch.ElapsedMilliseconds);
            int totalLinksCount = updatedSubassemblies.Select(x => x.LinksCount).ToList().Sum();
            int totalPointsCount = updatedSubassemblies.Select(x => x.PointsCount).ToList().Sum();
            int totalShapesCount = updatedSubassemblies.Select(x => x.ShapesCount).ToList().Sum();
            // Despite its name this is a List, kept free of duplicates by the Contains check. For
            // example, subassembly A used by corridors c1 and c2 and subassembly B used by c2 give
            // a count of 2, not 3.
            List<ObjectId> associatedCorridorIds_HashSet = new List<ObjectId>();
            foreach (CvxSubassembly ss in updatedSubassemblies) { foreach (ObjectId cId in ss.CorridorIds) { if (!associatedCorridorIds_HashSet.Contains(cId)) associatedCorridorIds_HashSet.Add(cId); } }

            // addAttribute calls must all happen before reached(), which records the waypoint with
            // the attributes collected so far.
            AdpWaypoint wp = new AdpWaypoint("CIV3D.PE.UpdateSubassemblies");
            wp.addAttribute("SubassemblyCount", updatedIds.Count);
            wp.addAttribute("TotalLinksCount", totalLinksCount);
            wp.addAttribute("TotalPointsCount", totalPointsCount);
            wp.addAttribute("TotalShapesCount", totalShapesCount);
            wp.addAttribute("TotalCorridorsCount", associatedCorridorIds_HashSet.Count);
            wp.addAttribute("ElapsedMilliseconds", queryTimeMilliseconds);
            wp.reached();

            showMessageBoxFromExplorerWindow(MessageBoxButtons.OK, MessageBoxIcon.Information,
                string.Format(Localizer.GetString(@"WARN_SubassembliesWereUpdated"), updatedIds.Count)
                );
            RedrawActiveView();

            return;
        }

        /// <summary>
        /// Rebuilds the parameter menu only when exactly one item is selected in the list stored in
        /// the menu's Tag and that item carries a CvxSubassemblyParameter. On any early return the
        /// menu's items are not cleared.
        /// </summary>
        private void lvBaseSubassemblyParamsMenu_Opening(object sender, CancelEventArgs e)
        {
            System.Windows.Forms.ListView lv_ = (System.Windows.Forms.ListView)lvBaseSubassemblyParamsMenu.Tag;
            if (lv_.SelectedItems.Count != 1) return;
            System.Windows.Forms.ListViewItem lvItem = lv_.SelectedItems[0];
            if (lvItem.Tag == null) return;

            // Editing is never offered from the object-set details list, even when the parameter
            // itself is editable.
            bool isEnabled = ((CvxSubassemblyParameter)lvItem.Tag).IsEditable && (lv_ != lvObjectSetItemDetails);

            // If we're trying to allow an edit, but the subassemblies are corrupt, do not allow the edit
            if (isEnabled)
            {

                // The edit applies to every subassembly selected in lvBaseSubassemblies, so one
                // selected subassembly with a missing configuration disables editing for all of
                // them.
                List<ObjectId> selectedIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvBaseSubassemblies);
                List<CvxSubassembly> selectedSubs = baseSubassemblies_forMainUI.Where(x => selectedIds.Contains(x.Id)).ToList();
                // With no matching subassembly selected, the handler returns before the menu is
                // rebuilt.
                if (selectedSubs.Count == 0) return;
                foreach (CvxSubassembly s in selectedSubs)
                {
                    if (s.Status == SubassemblyStatus.ConfigurationIsMissing) isEnabled = false;
                }
            }

            lvBaseSubassemblyParamsMenu.Items.Clear();

            // In the object-set details list the menu holds only the copy-to-clipboard item, with
            // no Edit item or separator.
            if (lv_ != lvObjectSetItemDetails)
            {
                lvBaseSubassemblyParamsMenu.Items.Add(addBaseSubassemblyParametersMenuItem_Edit(isEnabled));
                lvBaseSubassemblyParamsMenu.Items.Add(new ToolStripSeparator());
            }
            lvBaseSubassemblyParamsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv_));
            e.Cancel = false;
            return;
        }

        /// <summary>
        /// A disabled Edit item is still shown but gets no Click handler, so it can do nothing even
        /// if it were enabled later.
        /// </summary>
        private ToolStripMenuItem addBaseSubassemblyParametersMenuItem_Edit(bool isEnabled)
        {
            ToolStripMenuItem tsmi = new ToolStripMenuItem
            {
                Text = Localizer.GetString(@"EXUI_Menu_Edit_Open"),
                Enabled = isEnabled
            };
            if (!isEnabled) return tsmi;

            tsmi.Click += new System.EventHandler(click_BaseSubassemblyParameterMenuItem_Edit);
            return tsmi;
        }

        /// <summary>
        /// Applies the parameter edit to subassemblies first. processStaleDynamicObjectSetActions
        /// then runs after the new value is in place.
        /// </summary>
        private void click_BaseSubassemblyParameterMenuItem_Edit(object sender, EventArgs e)
        {
            editSubassemblyParameterValue(CvxBaseObjectType.Subassembly);
            processStaleDynamicObjectSetActions();
            return;

        }

        /// <summary>
        /// Builds the block-definition menu for the single object id read from the selected list
        /// item. If that id is not valid, the menu stays empty because its items were cleared
        /// first.
        /// </summary>
        private void lvBlockTableMenu_Opening(object sender, CancelEventArgs e)
        {
            ListView lv_ = (ListView)lvBlockTableMenu.Tag;
            lvBlockTableMenu.Items.Clear();
            ObjectId id = (ObjectId)CvxListViewTools.GetObjectIdFromSelectedListViewItem(lv_);
            if (!NetApi.IsValidObjectId(id)) return;

            // Items that act on object sets, quick reports and quick tables are enabled only for a
            // single selection. The select, zoom, pan and quick-drawing items are passed true
            // regardless.
            bool isEnabled = lv_.SelectedItems.Count == 1;

            // The block chosen in the compare-to dropdown is stored in its Tag and is carried on
            // the object-set item as ComparedId.
            ObjectId comparedId = (ObjectId)ddBlockRefCompareTo.Tag;
            CvxObjectSetItemSubObjectTypeForBlocks blockSubObjectType = CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences;
            string filterString = propertySetFilters_ForMainUI[CvxBaseObjectType.BlockTableRecord].ToSubObjectRawFilterString();
            string[] blockRefNamesArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvBlockReferences);

            // Appends the selected block-reference names after a pipe, each followed by a comma.
            // For example, base filter F with names A and B becomes "F|A,B,", keeping the trailing
            // comma.
            if (blockRefNamesArray.Length > 0)
            {
                filterString = filterString + $"|";
                foreach (string tag in blockRefNamesArray) filterString = filterString + $"{tag},";
            }

            // Only one id is ever added, so csi_List holds exactly one CvxObjectSetItem. The loop
            // simply maps the id list to items.
            List<ObjectId> idsList = new List<ObjectId>();
            idsList.Add(id);
            List<CvxObjectSetItem> csi_List = new List<CvxObjectSetItem>();
            foreach (ObjectId id_ in idsList)
            {
                CvxObjectSetItem csi_ = new CvxObjectSetItem(id_, filterString) { ComparedId = comparedId, SubObjectType = (int)blockSubObjectType };
                csi_List.Add(csi_);
            }
            List<ObjectId> idsHighlightList = new List<ObjectId>() { id };

            lvBlockTableMenu.Items.Add(addObjectSetsSubMenu(csi_List, isEnabled, Localizer.GetString("EXUI_Menu_Add_Block_to_ObjectSet")));
            lvBlockTableMenu.Items.Add(new ToolStripSeparator());
            lvBlockTableMenu.Items.Add(addGenericMenuItem_QuickReport(csi_List, isEnabled, Localizer.GetString("MUI_QuickReport")));
            lvBlockTableMenu.Items.Add(addGenericMenuItem_QuickTable(csi_List, isEnabled, Localizer.GetString("MUI_QuickTable")));
            // Quick 2D and 3D drawing items are passed true here, while the property set
            // definition menu passes false for the same items.
            lvBlockTableMenu.Items.Add(addGenericMenuItem_Quick2dDwg(csi_List, true));
            lvBlockTableMenu.Items.Add(addGenericMenuItem_Quick3dDwg(csi_List, true));
            lvBlockTableMenu.Items.Add(new ToolStripSeparator());
            lvBlockTableMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(idsHighlightList, true));
            lvBlockTableMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(idsHighlightList, true));
            lvBlockTableMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(idsHighlightList, true));
            lvBlockTableMenu.Items.Add(new ToolStripSeparator());
            lvBlockTableMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv_));

            e.Cancel = false;
            return;
        }

        /// <summary>
        /// Shows an always-enabled attribute Edit item, but only when exactly one row is selected
        /// and it has a Tag; otherwise the cleared menu stays empty.
        /// </summary>
        private void lvBlockAttributesMenu_Opening(object sender, CancelEventArgs e)
        {
            ListView lv_ = (ListView)lvBlockAttributesMenu.Tag;
            lvBlockAttributesMenu.Items.Clear();
            if (lv_.SelectedItems.Count != 1) return;
            if (lv_.SelectedItems[0].Tag == null) return;

            lvBlockAttributesMenu.Items.Add(addBlockReferenceAttributeMenuItem_Edit(true));
            lvBlockAttributesMenu.Items.Add(new ToolStripSeparator());
            lvBlockAttributesMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv_));

            e.Cancel = false;
            return;
        }

        /// <summary>
        /// Same pattern as the block-table menu, applied to a property set definition. The base
        /// filter comes from the reference type held in ddPropertySetRefsFilter.Tag combined with
        /// the current property set definition filter.
        /// </summary>
        private void lvPropertySetDefsMenu_Opening(object sender, CancelEventArgs e)
        {
            ListView lv_ = (ListView)lvPropertySetDefsMenu.Tag;
            lvPropertySetDefsMenu.Items.Clear();
            ObjectId id = (ObjectId)CvxListViewTools.GetObjectIdFromSelectedListViewItem(lv_);
            if (!NetApi.IsValidObjectId(id)) return;

            bool isEnabled = lv_.SelectedItems.Count == 1;

            CvxObjectSetItemSubObjectTypeForPropertySetDefs propSetDefSubObjectType = CvxObjectSetItemSubObjectTypeForPropertySetDefs.PropertySetReferences;
            CvxPropertySetFilter propSetFilter = propertySetFilters_ForMainUI[CvxBaseObjectType.PropertySetDefinition];

            string filterString = CvxObjectSetUtilities.SetObjectSetItemFilterStringForPropertySetDefinition((PropertySetRefType)ddPropertySetRefsFilter.Tag, propSetFilter);
            // Names selected in lvPropertySetRefs extend the filter the same way as
            // block-reference names, for example "F|X,Y,". No ComparedId is set on these items.
            string[] classArray = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPropertySetRefs);

            if (classArray.Length > 0)
            {
                filterString = filterString + $"|";
                foreach (string tag in classArray) filterString = filterString + $"{tag},";
            }

            List<ObjectId> idsList = new List<ObjectId>();
            idsList.Add(id);
            List<CvxObjectSetItem> csi_List = new List<CvxObjectSetItem>();
            foreach (ObjectId id_ in idsList)
            {
                CvxObjectSetItem csi_ = new CvxObjectSetItem(id_, filterString) { SubObjectType = (int)propSetDefSubObjectType };
                csi_List.Add(csi_);
            }

            lvPropertySetDefsMenu.Items.Add(addObjectSetsSubMenu(csi_List, isEnabled, Localizer.GetString("EXUI_Menu_Add_PropertySetDef_to_ObjectSet")));
            lvPropertySetDefsMenu.Items.Add(new ToolStripSeparator());
            lvPropertySetDefsMenu.Items.Add(addGenericMenuItem_QuickReport(csi_List, isEnabled, Localizer.GetString("MUI_QuickReport")));
            lvPropertySetDefsMenu.Items.Add(addGenericMenuItem_QuickTable(csi_List, isEnabled, Localizer.GetString("MUI_QuickTable")));
            lvPropertySetDefsMenu.Items.Add(addGenericMenuItem_Quick2dDwg(csi_List, false));
            lvPropertySetDefsMenu.Items.Add(addGenericMenuItem_Quick3dDwg(csi_List, false));
            lvPropertySetDefsMenu.Items.Add(new ToolStripSeparator());
            lvPropertySetDefsMenu.Items.Add(CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv_));

            e.Cancel = false;
            return;
        }

        /// <summary>
        /// Works on every selected reference rather than a single one, and returns with an empty
        /// menu when nothing is selected.
        /// </summary>
        private void lvPropertySetRefsMenu_Opening(object sender, CancelEventArgs e)
        {
            ListView lv_ = (ListView)lvPropertySetRefsMenu.Tag;
            lvPropertySetRefsMenu.Items.Clear();
            List<ObjectId> idsList = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lv_);
            if (idsList.Count == 0) return;

            // Remove is enabled only when exactly one property set definition is selected and
            // NetApi reports it writeable. The selected row's Tag is cast directly to ObjectId.
            bool isEnabledPropertySetDef = false;
            if (lvPropertySetDefs.SelectedItems.Count == 1)
            {
                isEnabledPropertySetDef = NetApi.GetPropertySetDefinitionIsWriteable((ObjectId)lvPropertySetDefs.SelectedItems[0].Tag);
            }

            // The object-set details list gets no Remove item, only selection, navigation and copy
            // items.
            if (lv_ != lvObjectSetItemDetails)
            {
                lvPropertySetRefsMenu.Items.Add(addPropertySetRefsMenuItem_Remove(idsList, isEnabledPropertySetDef));
                lvPropertySetRefsMenu.Items.Add(new ToolStripSeparator());
            }

            lvPropertySetRefsMenu.Items.AddRange(new ToolStripItem[]
            {
                CvxMenuTools.AddGenericMenuItem_Select_All_ListViewItems(lv_, Localizer.GetString("EXUI_Menu_Select_All_ListViewItems"), true),
                new ToolStripSeparator(),
                CvxMenuTools.AddGenericMenuItem_Select_ByObjectIdList(idsList, true),
                CvxMenuTools.AddGenericMenuItem_ZoomTo_ByObjectIdList(idsList, true),
                CvxMenuTools.AddGenericMenuItem_PanTo_ByObjectIdList(idsList, true),
                new ToolStripSeparator(),
                CvxMenuTools.AddGenericMenuItem_CopyToClipboard(lv_)
            });

            e.Cancel = false;
            return;
        }

        // KeyBoard Shortcuts
        private void lvGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            // On key down, when the shared processor leaves the key unhandled, objects for the
            // selected rows are highlighted. The matching KeyUp handler passes false to clear the
            // highlight.
            System.Windows.Forms.ListView lv = sender as System.Windows.Forms.ListView;
            if (!CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(lv, e, true, ref lastClickedListView, ref lastClickedListViewItemName, true))
            {
                CvxListViewTools.HighlightByObjectIdListFromSelectedListViewItems(lv, true);
            }
        }

        private void lvGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.ListView lv = sender as System.Windows.Forms.ListView;
            if (!CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(lv, e, false, ref lastClickedListView, ref lastClickedListViewItemName, true))
            {
                CvxListViewTools.HighlightByObjectIdListFromSelectedListViewItems(lv, false);
            }
        }

        /// <summary>
        /// The network handlers highlight the whole networkPartIds_forMainUI collection rather than
        /// the objects of the selected rows.
        /// </summary>
        private void lvPipeNetworks_KeyDown(object sender, KeyEventArgs e)
        {
            if (!CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(sender as System.Windows.Forms.ListView, e, true, ref lastClickedListView, ref lastClickedListViewItemName, true))
            {
                CvxListViewTools.HighlightByObjectIdList(networkPartIds_forMainUI, true);
            }
        }

        private void lvPipeNetworks_KeyUp(object sender, KeyEventArgs e)
        {
            if (!CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(sender as System.Windows.Forms.ListView, e, false, ref lastClickedListView, ref lastClickedListViewItemName, true))
            {
                CvxListViewTools.HighlightByObjectIdList(networkPartIds_forMainUI, false);
            }
        }

        /// <summary>
        /// Same as the pipe network handlers, using pressurePartIds_forMainUI.
        /// </summary>
        private void lvPressureNetworks_KeyDown(object sender, KeyEventArgs e)
        {
            if (!CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(sender as System.Windows.Forms.ListView, e, true, ref lastClickedListView, ref lastClickedListViewItemName, true))
            {
                CvxListViewTools.HighlightByObjectIdList(pressurePartIds_forMainUI, true);
            }
        }

        private void lvPressureNetworks_KeyUp(object sender, KeyEventArgs e)
        {
            if (!CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(sender as System.Windows.Forms.ListView, e, false, ref lastClickedListView, ref lastClickedListViewItemName, true))
            {
                CvxListViewTools.HighlightByObjectIdList(pressurePartIds_forMainUI, false);
            }
        }

        /// <summary>
        /// Same pattern, highlighting every id in sampleLineIds_forMainUI.
        /// </summary>
        private void lvSampleLineGroups_KeyDown(object sender, KeyEventArgs e)
        {
            if (!CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(sender as System.Windows.Forms.ListView, e, true, ref lastClickedListView, ref lastClickedListViewItemName, true))
            {
                CvxListViewTools.HighlightByObjectIdList(sampleLineIds_forMainUI, true);
            }
        }

        private void lvSampleLineGroups_KeyUp(object sender, KeyEventArgs e)
        {
            if (!CvxListViewTools.ProcessObjectBasedKeyBoardShortcuts(sender as System.Windows.Forms.ListView, e, false, ref lastClickedListView, ref lastClickedListViewItemName, true))
            {
                CvxListViewTools.HighlightByObjectIdList(sampleLineIds_forMainUI, false);
            }
        }

        /// <summary>
        /// Virtual list views use this form's own shortcut processor. The key is processed before
        /// the Control check, so shortcuts work with or without Control.
        /// </summary>
        private void lvVirtualGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            ListView lv = sender as ListView;
            bool didKeyBoardProcessTheEvent = ProcessVirtualListViewKeyBoardShortcuts(lv, e, true, true);

            // Key-down highlighting happens only while Control is held. The KeyUp handler has no
            // such check and clears the highlight whenever the key is not claimed.
            if ((ModifierKeys & Keys.Control) != Keys.Control) return;

            if (!didKeyBoardProcessTheEvent)
            {
                controlViewportHighlightingForVirtualListViewItems(lv, true);
            }
        }

        private void lvVirtualGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            ListView lv = sender as ListView;
            if (!ProcessVirtualListViewKeyBoardShortcuts(lv, e, false, true))
            {
                controlViewportHighlightingForVirtualListViewItems(lv, false);
            }
        }

        /// <summary>
        /// Returns true only when it claims the key; callers then skip highlighting. Keys such as
        /// Z, P, X, S, C and D are suppressed and return true on both key down and key up, but act
        /// only when status is true, except for the point-based branch.
        /// </summary>
        internal bool ProcessVirtualListViewKeyBoardShortcuts(ListView listView, KeyEventArgs e, bool status, bool allowEdits)
        {
            // A standard accelerator that has already been handled still returns false, so the
            // caller goes on to highlight or unhighlight.
            if (CvxListViewTools.ProcessStandardListViewKeyboardAccelerators(listView, e, status)) return false;
            // In paper space no viewport shortcut applies and the key is left as it is, not
            // suppressed.
            if (NetApi.IsInPaperSpace()) return false;

            if (allowEdits)
            {
                // C and D clear the viewport selection by selecting an empty id list, whatever the
                // list view content is.
                if (e.KeyCode == Keys.C || e.KeyCode == Keys.D)
                {
                    if (status)
                    {
                        // This is a harmless way to empty the selection set
                        CvxZoomTools.SelectObjectsInViewportByObjectIds(new List<ObjectId>());
                    }
                    e.SuppressKeyPress = true;
                    return true;
                }
            }

            // The ListView's Tag must hold a CvxListViewContentType, which decides whether rows
            // map to object ids or to points.
            CvxListViewContentType c = (CvxListViewContentType)listView.Tag;
            if (CvxListViewTools.ListViewObjectBasedVirtualModeContentType.Contains(c))
            {
                List<ObjectId> objectIds = GetSelectedIdsByContentType(listView, c);

                // S selects the rows' objects only when edits are allowed. For a pressure part
                // whose pipe run yields an alignment, the alignment id is added just before the
                // part, so the alignment is selected too.
                if ((e.KeyCode == Keys.S) & allowEdits)
                {
                    if (status)
                    {
                        List<ObjectId> objectIdsPlusAlignmentId = new List<ObjectId>();
                        foreach (ObjectId oId in objectIds)
                        {
                            if (NetApi.IsPressurePartId(oId))
                            {
                                if (NetApi.GetAlignmentIdFromPressurePipeRunByPartId(oId, out ObjectId alignmentId))
                                {
                                    objectIdsPlusAlignmentId.Add(alignmentId);
                                }
                            }
                            objectIdsPlusAlignmentId.Add(oId);
                        }
                        CvxZoomTools.SelectObjectsInViewportByObjectIds(objectIdsPlusAlignmentId);
                    }
                    e.SuppressKeyPress = true;
                    return true;
                }
                // Z and P/X call the same method, with Z passing 1 and P or X passing 0 as the
                // second argument.
                if (e.KeyCode == Keys.Z)
                {
                    if (status)
                    {
                        CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(objectIds, 1d);
                    }
                    e.SuppressKeyPress = true;
                    return true;
                }
                if ((e.KeyCode == Keys.P) || (e.KeyCode == Keys.X))
                {
                    if (status)
                    {
                        CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(objectIds, 0d);
                    }
                    e.SuppressKeyPress = true;
                    return true;
                }
            }
            else
            {
                // First case for "Points"
                List<Point3d> points3dList = GetSelectedPointsByContentType(listView, c);

                if (e.KeyCode == Keys.Z)
                {
                    DoPanOrZoomToPointsList(status, points3dList, 1d);
                    e.SuppressKeyPress = true;
                    return true;
                }
                if ((e.KeyCode == Keys.P) || (e.KeyCode == Keys.X))
                {
                    DoPanOrZoomToPointsList(status, points3dList, 0d);
                    e.SuppressKeyPress = true;
                    return true;
                }
            }
            // Lastly switch those arrow keys off so that we block any listview jumping around
            if (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
            {
                e.SuppressKeyPress = true;
            }

            return false;
        }

    }
}
