/*
 * These handlers fill the "compare to" drop-down menus and respond when the user switches tabs or
 * changes list selections. Each DropDownOpening handler reads the current object id from the
 * button's Tag, or the selected object-set items, and passes disabled and checked id lists to
 * addObjectsToDropDownButtonCompareToMenu. createCompareToSubMenuForAlignments builds an alignment
 * category from an open transaction and can nest each alignment's profiles beneath it. Tab
 * handlers record lastClickedContentTypeForLayoutStyleForm, refresh caches and list views, move
 * focus, then call collectAdpDataFromSubObjectSelection. List selection changes only start a
 * per-list timer, and that timer's Tick stops it before doing any work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Colors;

using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

using Autodesk.AutoCAD.Windows.Data;
using Telerik.Windows;
using Autodesk.Aec.PropertyData.DatabaseServices;

using Microsoft.Win32;
using Autodesk.AutoCAD.Windows.Data;
using System.Text.Json;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends an "Alignments" category to dropDown, using ts to open every alignment returned
        /// by NetApi.GetAlignmentDictionary, and profiles as well when addProfiles is set. A
        /// separator goes in first only when the drop-down already holds items, so one category
        /// after another stays visually divided. Every leaf item gets eventHandler and takes its
        /// enabled and checked state from disabledIds and checkedIds. The method only reads
        /// objects, so ts must still be open for the whole call.
        /// </summary>
        private void createCompareToSubMenuForAlignments(Transaction ts, ToolStripDropDownButton dropDown, List<ObjectId> disabledIds, List<ObjectId> checkedIds, EventHandler eventHandler, bool addProfiles)
        {
            // create sub menu
            ToolStripMenuItem subMenu_Alignments = createSubMenuForCompareToMenu(
                strName: Localizer.GetString("EUIcategoryAlignments"),
                imageIndex: 8,
                imageList: imageList_16);

            // separator
            if (dropDown.DropDown.Items.Count > 0)
                dropDown.DropDown.Items.Add(new ToolStripSeparator());

            // add sub menu
            dropDown.DropDown.Items.Add(subMenu_Alignments);

            // create alignment sub items 
            List<ToolStripMenuItem> alignmentSubItems = new List<ToolStripMenuItem>();

            // now iterate through project alignments
            foreach (KeyValuePair<ObjectId, string> kvp in NetApi.GetAlignmentDictionary(ts, false))
            {
                // The dictionary key is the ObjectId that gets opened. The name in the value is
                // not used here, because the menu text comes from the opened object.
                var oId = kvp.Key;
                // The as-cast yields null when the id does not open as an Alignment, and the using
                // block disposes the opened object after its menu item is built.
                using (Alignment alignment = ts.GetObject(oId, OpenMode.ForRead) as Alignment)
                {
                    // Ids that do not resolve to an Alignment are skipped and add no menu entry.
                    if (alignment != null)
                    {
                        // create menu item
                        ToolStripMenuItem aliItem = createMenuItemForCompareToMenu(
                            oId: alignment.ObjectId,
                            strName: alignment.Name,
                            imageIndex: NetApi.SetImageIndexByAlignmentType(ts, alignment, true),
                            disabledIds: disabledIds,
                            checkedIds: checkedIds,
                            eventHandler: eventHandler);

                        // With profiles on, an alignment that has at least one usable profile
                        // becomes a submenu. Otherwise it stays a plain clickable leaf built just
                        // above.
                        if (addProfiles)
                        {
                            List<ToolStripMenuItem> profileMenuItems = new List<ToolStripMenuItem>();

                            // The id collection from GetProfileIds is disposed after the profiles
                            // have been turned into menu items.
                            using (ObjectIdCollection profileIds = alignment.GetProfileIds())
                            {
                                foreach (ObjectId pId in profileIds)
                                {
                                    // Ids that fail NetApi.IsValidObjectId are passed over without
                                    // being opened.
                                    if (NetApi.IsValidObjectId(pId))
                                    {
                                        using (Profile profile = ts.GetObject(pId, OpenMode.ForRead) as Profile)
                                        {
                                            // Objects that do not open as a Profile, and profiles
                                            // whose Entities collection is empty, are left out of
                                            // the menu entirely.
                                            if (profile == null) continue;
                                            if (profile.Entities.Count == 0) continue;

                                            string strProfileName;
                                            // A profile with a null or empty name is listed as
                                            // CvxStringConversions.strNoName, so its menu entry
                                            // never has blank text.
                                            strProfileName = string.IsNullOrEmpty(profile.Name) ? CvxStringConversions.strNoName : profile.Name;

                                            ToolStripMenuItem profileMenuItem = createMenuItemForCompareToMenu(
                                                oId: pId,
                                                strName: strProfileName,
                                                imageIndex: NetApi.SetImageIndexByProfileType(ts, profile, true),
                                                disabledIds: disabledIds,
                                                checkedIds: checkedIds,
                                                eventHandler: eventHandler);

                                            // add the profile menu item
                                            profileMenuItems.Add(profileMenuItem);
                                        }
                                    }
                                }

                                // For example, an alignment with three profiles, one of which has
                                // no entities, gets a submenu that holds the alignment itself, a
                                // separator and two profile entries. An alignment with no usable
                                // profiles skips this block.
                                if (profileMenuItems.Count > 0)
                                {
                                    // The alignment item's own drop-down needs the image list so
                                    // that the ImageIndex values of the nested items resolve to
                                    // icons.
                                    aliItem.DropDown.ImageList = imageList_16;
                                    // The alignment is repeated as the first nested entry. With
                                    // the submenu in place, that entry is the way to choose the
                                    // alignment, and it carries its own disabled and checked
                                    // state.
                                    aliItem.DropDown.Items.Add(createMenuItemForCompareToMenu(
                                        oId: alignment.ObjectId,
                                        strName: alignment.Name,
                                        imageIndex: NetApi.SetImageIndexByAlignmentType(ts, alignment, true),
                                        disabledIds: disabledIds,
                                        checkedIds: checkedIds,
                                        eventHandler: eventHandler));
                                    aliItem.DropDown.Items.Add(new ToolStripSeparator());
                                    aliItem.DropDown.Items.AddRange(profileMenuItems.ToArray());
                                    // The handler comes off the parent item, so opening the
                                    // submenu does not also fire a selection of the alignment.
                                    aliItem.Click -= eventHandler;
                                    // The parent is forced to be enabled, even when its id is in
                                    // disabledIds, so the user can still open it and reach the
                                    // profiles. The repeated entry inside keeps the disabled
                                    // state.
                                    aliItem.Enabled = true;
                                }
                            }
                        }
                        // Every opened alignment is added here, whether it became a submenu or
                        // stayed a leaf.
                        alignmentSubItems.Add(aliItem);
                    }
                }
            }
            if (alignmentSubItems.Count > 0)
            {
                // and add sub items to the alignment sub menu
                subMenu_Alignments.DropDown.Items.AddRange(alignmentSubItems.ToArray());
            }
            // When no alignment could be opened, the category stays empty and is disabled so an
            // empty submenu cannot open.
            if (subMenu_Alignments.DropDown.Items.Count == 0)
            {
                subMenu_Alignments.Enabled = false;
            }
        }
        /// <summary>
        /// Builds one selectable entry. Enabled is false exactly when oId appears in disabledIds,
        /// and Checked is true exactly when it appears in checkedIds. Both tests rely on ObjectId
        /// equality through List.Contains. Tag carries the ObjectId, and the tooltip inserts
        /// strName into the localized C3D_OverrideWith format.
        /// </summary>
        private static ToolStripMenuItem createMenuItemForCompareToMenu(ObjectId oId, string strName, int imageIndex, List<ObjectId> disabledIds, List<ObjectId> checkedIds, EventHandler eventHandler)
        {
            bool enabled = !disabledIds.Contains(oId);
            bool isChecked = checkedIds.Contains(oId);

            // create menu item
            ToolStripMenuItem newItem = new ToolStripMenuItem(text: strName)
            {
                Tag = oId,
                Enabled = enabled,
                Checked = isChecked,
                ToolTipText = string.Format(Localizer.GetString("C3D_OverrideWith"), strName),
                ImageIndex = imageIndex
            };

            // add event handler to menu item
            newItem.Click += eventHandler;

            return newItem;
        }
        /// <summary>
        /// Builds a category header that has no click handler and a null Tag. It gets imageList on
        /// its drop-down so that the ImageIndex values of child items resolve against it.
        /// </summary>
        private static ToolStripMenuItem createSubMenuForCompareToMenu(string strName, int imageIndex, ImageList imageList)
        {
            // create menu item
            ToolStripMenuItem newSubMenu = new ToolStripMenuItem(text: strName)
            {
                Tag = null,
                Checked = false,
                ImageIndex = imageIndex
            };

            // add image list to submenu
            newSubMenu.DropDown.ImageList = imageList;

            return newSubMenu;
        }

        /// <summary>
        /// The button's Tag must hold a boxed ObjectId, because the unboxing cast throws otherwise.
        /// The id of the row selected in lvAlignments goes into disabledIds, and the id stored in
        /// the Tag goes into checkedIds, so the menu marks the Tag object and greys out the
        /// selected row's object.
        /// </summary>
        private void ddAlignmentCompareTo_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton ddAlignmentCompareTo = sender as ToolStripDropDownButton;
            ObjectId alignmentId = (ObjectId)ddAlignmentCompareTo.Tag;
            ObjectId comparedId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAlignments);

            addObjectsToDropDownButtonCompareToMenu(
                dropDown: ddAlignmentCompareTo,
                baseObjectType: CvxBaseObjectType.AlignmentOrProfile,
                 disabledIds: [comparedId],
                    checkedIds: [alignmentId],
                eventHandler: ddAlignmentCompareToItem_Click);
        }


        /// <summary>
        /// Follows the alignment handler's pattern for corridors: the lvCorridors selection is
        /// disabled and the id in the button's Tag is checked.
        /// </summary>
        private void ddCorridorCompareTo_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton ddCorridorCompareTo = sender as ToolStripDropDownButton;
            ObjectId corridorId = (ObjectId)ddCorridorCompareTo.Tag;
            ObjectId comparedId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvCorridors);

            addObjectsToDropDownButtonCompareToMenu(
                dropDown: ddCorridorCompareTo,
                baseObjectType: CvxBaseObjectType.Corridor,
                disabledIds: [comparedId],
                checkedIds: [corridorId],
                eventHandler: ddCorridorCompareToItem_Click);
        }
        /// <summary>
        /// Follows the same pattern for site feature lines, reading the selection from
        /// lvSiteFeaturelines.
        /// </summary>
        private void ddSiteFeatureLineCompareTo_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            ObjectId featurelineId = (ObjectId)dropDown.Tag;
            ObjectId comparedId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvSiteFeaturelines);

            addObjectsToDropDownButtonCompareToMenu(
                dropDown: dropDown,
                baseObjectType: CvxBaseObjectType.SiteFeatureLine,
                disabledIds: [comparedId],
                checkedIds: [featurelineId],
                eventHandler: ddSiteFeatureLineCompareToItem_Click);
        }
        /// <summary>
        /// Follows the same pattern for point groups, reading the selection from lvPointGroups.
        /// </summary>
        private void ddPointGroupCompareTo_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            ObjectId pointgroupId = (ObjectId)dropDown.Tag;
            ObjectId comparedId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPointGroups);

            addObjectsToDropDownButtonCompareToMenu(
                dropDown: dropDown,
                baseObjectType: CvxBaseObjectType.PointGroup,
                disabledIds: [comparedId],
                checkedIds: [pointgroupId],
                eventHandler: ddPointGroupCompareToItem_Click);
        }
        /// <summary>
        /// Follows the same pattern for gravity pipe networks, reading the selection from
        /// lvPipeNetworks.
        /// </summary>
        private void ddNetworkCompareTo_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            ObjectId networkId = (ObjectId)dropDown.Tag;
            ObjectId comparedId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPipeNetworks);

            addObjectsToDropDownButtonCompareToMenu(
                dropDown: dropDown,
                baseObjectType: CvxBaseObjectType.PipeNetwork,
                disabledIds: [comparedId],
                checkedIds: [networkId],
                eventHandler: ddNetworkCompareToItem_Click);
        }
        /// <summary>
        /// Follows the same pattern for pressure networks, reading the selection from
        /// lvPressureNetworks.
        /// </summary>
        private void ddPressureNetworkCompareTo_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton dropDown = sender as ToolStripDropDownButton;
            ObjectId networkId = (ObjectId)dropDown.Tag;
            ObjectId comparedId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvPressureNetworks);

            addObjectsToDropDownButtonCompareToMenu(
                dropDown: dropDown,
                baseObjectType: CvxBaseObjectType.PressureNetwork,
                disabledIds: [comparedId],
                checkedIds: [networkId],
                eventHandler: ddPressureNetworkCompareToItem_Click);
        }
        /// <summary>
        /// Fills the menu only when exactly one object set is selected and at least one of its
        /// items is selected. Otherwise it returns and leaves the drop-down as it is.
        /// </summary>
        private void ddObjectSetItemCompareTo_DropDownOpening(object sender, EventArgs e)
        {
            if ((lvObjectSets.SelectedItems.Count != 1) || (lvObjectSetItems.SelectedItems.Count == 0))
                return;

            // The selected set's position in objectSetsCollection is looked up from its list row,
            // and that index then picks out the selected items.
            int iIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
            CvxObjectSet objectSet = objectSetsCollection[iIndex];
            List<CvxObjectSetItem> selectedObjSetItems = getSelectedObjectSetItems(iIndex);

            List<CvxBaseObjectType> baseObjTypes = selectedObjSetItems
                .Select(x => x.BaseObjectType)
                .Distinct()
                .ToList();
            // Items of mixed kinds cannot share one menu. For example, selecting two alignment
            // items and one corridor item gives two distinct types, so nothing is added.
            if (baseObjTypes.Count != 1) return;

            // All selected items' own ids become disabledIds and their ComparedId values become
            // checkedIds. For example, items A and B compared to C and D give disabled [A, B] and
            // checked [C, D].
            List<ObjectId> objectIds = selectedObjSetItems
                .Select(x => x.ObjectId)
                .ToList();
            List<ObjectId> comparedIds = selectedObjSetItems
               .Select(x => x.ComparedId)
               .ToList();

            addObjectsToDropDownButtonCompareToMenu(ddObjectSetItemCompareTo,
                baseObjTypes[0], objectIds, comparedIds, ddObjectSetItemCompareToItem_Click);

            return;
        }

        /// <summary>
        /// Only the subassembly and corridor-reference pages change the content type. Any other
        /// page keeps the previous value, and the property-set refresh and ADP collection run for
        /// every tab change.
        /// </summary>
        private void tCtrlAssemblies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tCtrlAssemblies.SelectedTab == tPageSubassemblies)
            {
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.Subassemblies;
            }

            if (tCtrlAssemblies.SelectedTab == tPageAssemblyCorridorRefs)
            {
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.AssemblyCorridorRefs;
            }

            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }
        /// <summary>
        /// Follows the same pattern for the base subassembly tab control, mapping its parameter and
        /// reference pages to content types.
        /// </summary>
        private void tCtrlBaseSubassemblies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tCtrlBaseSubassemblies.SelectedTab == tPageBaseSubassemblyParams)
            {
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.BaseSubassemblyParameters;
            }

            if (tCtrlBaseSubassemblies.SelectedTab == tPageBaseSubassemblyRefs)
            {
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.BaseSubassemblyCorridorRefs;
            }

            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }

        /// <summary>
        /// Point groups, surfaces, feature lines, parcels and catchments set no content type on a
        /// tab change. They only refresh the property-set list and collect ADP data for the sender.
        /// </summary>
        private void tCtrlPointGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }
        private void tCtrlSurfaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }
        private void tCtrlFeatureLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }
        private void tCtrlParcels_SelectedIndexChanged(object sender, EventArgs e)
        {
            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }
        private void tCtrlCatchments_SelectedIndexChanged(object sender, EventArgs e)
        {
            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }
        /// <summary>
        /// Order matters here. The focused list view and content type are set first, then the
        /// current selections are captured, then the cache update runs, and focus is moved last.
        /// </summary>
        private void tCtrlPipeNetworks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tCtrlPipeNetworks.SelectedTab == tPageStructures)
            {
                networkView_FocussedListView = lvStructures;
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.Structures;
            }
            if (tCtrlPipeNetworks.SelectedTab == tPagePipes)
            {
                networkView_FocussedListView = lvPipes;
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.Pipes;
            }

            if (tCtrlPipeNetworks.SelectedTab == tPagePipeRun)
            {
                networkView_FocussedListView = lvNetworkPipeRun;
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.PipeRunPointSamples;
            }

            // The selected names of all three lists are read before the update call and passed to
            // it, whichever page is active.
            string[] selectedStructures = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvStructures);
            string[] selectedPipes = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPipes);
            string[] selectedRunPoints = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun);

            updatePipesAndStructuresCacheAndListViews(false, selectedStructures, selectedPipes, selectedRunPoints);

            // After the update, keyboard focus goes to the list that belongs to the active page.
            if (tCtrlPipeNetworks.SelectedTab == tPageStructures)
            {
                lvStructures.Select();
            }
            if (tCtrlPipeNetworks.SelectedTab == tPagePipes)
            {
                lvPipes.Select();
            }
            if (tCtrlPipeNetworks.SelectedTab == tPagePipeRun)
            {
                lvNetworkPipeRun.Select();
            }

            // This Select runs after the page's list was selected, so when the property-set page
            // of tCtrlPipeNetworks2 is showing, focus ends up on lvPropertySets.
            if (tCtrlPipeNetworks2.SelectedTab == tPageNetworkPartPropertySets)
            {
                lvPropertySets.Select();
            }

            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }
        /// <summary>
        /// Mirrors the pipe network handler for the four pressure pages: it sets focus target and
        /// content type, captures the four selections, updates the cache, then focuses the active
        /// list and finally the property-set list.
        /// </summary>
        private void tCtrlPressureNetworks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipes)
            {
                pressureView_FocussedListView = lvPressurePipes;
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.PressurePipes;
            }

            if (tCtrlPressureNetworks.SelectedTab == tPagePressureFittings)
            {
                pressureView_FocussedListView = lvPressureFittings;
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.PressureFittings;
            }

            if (tCtrlPressureNetworks.SelectedTab == tPagePressureAppurtenances)
            {
                pressureView_FocussedListView = lvPressureAppurtenances;
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.PressureAppurtenances;
            }

            if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipeRun)
            {
                pressureView_FocussedListView = lvPressurePipeRunSamples;
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.PressurePipeRunSamples;
            }

            string[] selectedPressurePipes = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPressurePipes);
            string[] selectedPressureFittings = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPressureFittings);
            string[] selectedPressureAppurtenances = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPressureAppurtenances);
            string[] selectedPressureRunPoints = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvPressurePipeRunSamples);

            updatePressurePartsCacheAndListViews(false, selectedPressurePipes, selectedPressureFittings, selectedPressureAppurtenances, selectedPressureRunPoints);

            if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipes)
            {
                lvPressurePipes.Select();
            }
            if (tCtrlPressureNetworks.SelectedTab == tPagePressureFittings)
            {
                lvPressureFittings.Select();
            }
            if (tCtrlPressureNetworks.SelectedTab == tPagePressureAppurtenances)
            {
                lvPressureAppurtenances.Select();
            }
            if (tCtrlPressureNetworks.SelectedTab == tPagePressurePipeRun)
            {
                lvPressurePipeRunSamples.Select();
            }

            if (tCtrlPressureNetworks2.SelectedTab == tPagePressurePartPropertySets)
            {
                lvPropertySets.Select();
            }

            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }
        /// <summary>
        /// Both checks test the same page, so the content type is set and lvPropertySetRefs gets
        /// focus only when the references page is active.
        /// </summary>
        private void tCtrlPropertySetDefs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tCtrlPropertySetDefs.SelectedTab == tPagePropertySetRefs)
            {
                lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.PropertySetReferences;
            }

            if (tCtrlPropertySetDefs.SelectedTab == tPagePropertySetRefs)
            {
                lvPropertySetRefs.Select();
            }

            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }

        /// <summary>
        /// A selection change only starts timerLvCogoPointsSelectionManager, and the property-set
        /// list is refreshed later when that timer ticks.
        /// </summary>
        private void lvCogoPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvCogoPointsSelectionManager);
        }
        /// <summary>
        /// The timer is stopped before the refresh, so a single start produces a single refresh.
        /// </summary>
        private void timerLvCogoPointsSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvCogoPointsSelectionManager);
            addContentToPropertySetsListView();
        }
        /// <summary>
        /// Feature line point selection is handled the same way, through its own timer.
        /// </summary>
        private void lvSiteFeaturelinePoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvSiteFeaturelinePointsSelectionManager);
        }
        /// <summary>
        /// The feature line view is redrawn using the stored featureLineView_DragCoords, with false
        /// passed as the second argument.
        /// </summary>
        private void timerLvSiteFeaturelinePointsSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvSiteFeaturelinePointsSelectionManager);
            redrawFeatureLineView(featureLineView_DragCoords, false);
        }

        /// <summary>
        /// Parcel segment selection also starts its own timer.
        /// </summary>
        private void lvParcelSegments_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvParcelSegmentsSelectionManager);
        }
        /// <summary>
        /// This tick only stops its timer and does no further work on the selection.
        /// </summary>
        private void timerLvParcelSegmentsSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvParcelSegmentsSelectionManager);
        }
    }
}
