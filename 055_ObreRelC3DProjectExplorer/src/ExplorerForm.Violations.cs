/*
 * Builds the explorer form's warning markers, pane layouts and part edits in Civil 3D. Each
 * apply…ViolationsToListViewItem method appends messages to a list the caller passes in, then
 * hands the list, an icon index and the object name to CvxListViewTools.ApplyViolationToListItem
 * to mark the list row. The object-set handler syncs an object set with what the user picks in the
 * search form, then refreshes the item list and reruns that set's dynamic actions. The two part
 * editors lock the active document, change a single list-based part-data value in one transaction
 * and commit it. The layout helpers switch off the resize-sensitive events before moving splitters
 * and switch them back on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using AcGe = Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Aec.PropertyData;
using Autodesk.Aec.PropertyData.DatabaseServices;

using ObreRel.C3D.ProjectExplorer.CvxUiLayouts;
using ObreRel.C3D.ProjectExplorer;
using System.Security.Permissions;

namespace ObreRel.C3D.ProjectExplorer {
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Toolbar buttons fall back to icon-only when their panel is narrow. For example, a Panel1
        /// width of 400 px is under the 420 px threshold, so the three run/report buttons lose
        /// their text; Panel2 uses a separate 500 px threshold for the filter button.
        /// </summary>
        private void splitObjectSets_SplitterMoved(object sender, SplitterEventArgs e) {
            if (splObjectSets2.Panel1.Width < 420) {
                btnReportHistory.DisplayStyle = ToolStripItemDisplayStyle.Image;
                btnRunActions.DisplayStyle = ToolStripItemDisplayStyle.Image;
                btnRunThisAction.DisplayStyle = ToolStripItemDisplayStyle.Image;
            } else {
                btnReportHistory.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btnRunActions.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btnRunThisAction.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }

            if (splObjectSets2.Panel2.Width < 500) {
                btnAddObjectSetItemFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            } else {
                btnAddObjectSetItemFilter.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        /// <summary>
        /// Works only when exactly one object set is selected. The search form is preloaded with
        /// the set's current ObjectIds, and the list it returns is treated as the full wanted
        /// membership, not just the new additions.
        /// </summary>
        private void btnAddObjectsToObjectSet_Click(object sender, EventArgs e) {
            // Show object selection dialog and add new items

            if (lvObjectSets.SelectedItems.Count != 1) return;

            // The list view row maps to an index into objectSetItemsCollection; every later read
            // and write uses this index.
            int objectSetIndex = getSelectedObjectSetIndex(lvObjectSets.SelectedItems[0]);
            // Snapshot of the current members, taken before any change. It is passed to the search
            // form as the preselection and is used below to tell new picks from existing ones.
            var oldObjectIdCollection = new ObjectIdCollection();
            foreach (CvxObjectSetItem myObjSetItem in objectSetItemsCollection[objectSetIndex]) {
                oldObjectIdCollection.Add(myObjSetItem.ObjectId);
            }
            ObjectId searchListForm_PressureParts_ObjectId;
            searchListForm_PressureParts_ObjectId = ObjectId.Null;
            ObjectId test_objectId;
            List<ObjectId> myAddSet;

            // Stops with no change when the dialog is cancelled or returns an empty selection, so
            // an empty pick never clears the set.
            if (showObjectSearchForm(
                    searchListForm_PressureParts_ObjectId,
                    out test_objectId,
                    oldObjectIdCollection,
                    true,
                    preferencesStyle.UiCategoryLabels,
                    Localizer.GetString("UICaption_AddToObjectSet"),
                    out myAddSet,
                    true,
                    layoutStyle_explorerUI) != DialogResult.OK
                || myAddSet.Count == 0)
                return;

            // Walks backwards so RemoveAt does not shift the indexes still to be visited. This
            // drops every existing item whose object the user left unselected. Several items that
            // share one ObjectId, such as the per-baseline corridor items, are all kept or all
            // removed together.
            for (int i = objectSetItemsCollection[objectSetIndex].Count - 1; i >= 0; i--) {
                if (!myAddSet.Contains(objectSetItemsCollection[objectSetIndex][i].ObjectId))
                    objectSetItemsCollection[objectSetIndex].RemoveAt(i);
            }

            Document doc = AcApp.DocumentManager.MdiActiveDocument;
            // Only objects that were not in the snapshot are added, so items already in the set
            // keep their existing filter strings.
            foreach (ObjectId myObjectId in myAddSet) {
                if (!oldObjectIdCollection.Contains(myObjectId)) {
                    // A newly picked corridor becomes one item per baseline rather than one item
                    // for the whole corridor. For example, a corridor with 3 baselines adds 3
                    // items, built with baseline indexes 0, 1 and 2.
                    if (myObjectId.ObjectClass == RXObject.GetClass(typeof(Corridor))) { // addin each baseline individually
                        // The transaction is never committed; it exists only to read the
                        // corridor's baseline count.
                        using (Transaction ts = doc.Database.TransactionManager.StartTransaction())
                        using (Corridor myCorridor = ts.GetObject(myObjectId, OpenMode.ForRead) as Corridor) {
                            if (myCorridor != null) {
                                for (int baselineIndex = 0; baselineIndex < myCorridor.Baselines.Count; baselineIndex++) {
                                    // Each baseline's filter string is built from its index, with
                                    // the remaining arguments set to empty or fixed values.
                                    string objSetItemFilterPlusNote = CvxObjectSetUtilities.SetObjectSetItemFilterStringForCorridor(
                                        baselineIndex,
                                        new List<string>().ToArray(),
                                        -1, -1, 0,
                                        false,
                                        new CvxPropertySetFilter());
                                    objectSetItemsCollection[objectSetIndex].Add(new CvxObjectSetItem(myObjectId, objSetItemFilterPlusNote));
                                }
                            }
                        } // ts
                    } else {
                        // Any class other than a corridor or a property set definition gets an
                        // item with an empty filter string.
                        string myObjSetItemFilter = "";
                        if (myObjectId.ObjectClass == RXObject.GetClass(typeof(PropertySetDefinition)))
                            myObjSetItemFilter = CvxObjectSetUtilities.SetObjectSetItemFilterStringForPropertySetDefinition(PropertySetRefType.None, new CvxPropertySetFilter());
                        objectSetItemsCollection[objectSetIndex].Add(new CvxObjectSetItem(myObjectId, myObjSetItemFilter));
                    }
                }
            }
            // finally
            fillObjectSetItemsLv(lvObjectSetItems, lvObjectSets, new string[] { CvxListViewTools.GetSelectedItemNameFromLv(lvObjectSetItems) });
            // Called after the list is refilled, so the toolstrip selection state matches the
            // rebuilt list.
            clearToolStripSelections.Invoke(tsObjectSetItems, null);
            oldObjectIdCollection.Dispose();
            // Runs only after the collection has been updated and the list redrawn, so the actions
            // see the final membership of the set.
            processDynamicObjectSetActions(objectSetIndex);
        }

        /// <summary>
        /// Edits one part-data field of a structure through a pick-list dialog. myResult is set
        /// only when the dialog is shown, so the caller's value stays unchanged on every early
        /// exit. The document lock is needed because the structure is opened for write from a
        /// modeless form.
        /// </summary>
        private void editStructurePartContextType(string myColumnTitle, ObjectId structureId, PartContextType myContextType, ref DialogResult myResult, string strNumberFormat) {
            Document doc = AcApp.DocumentManager.MdiActiveDocument;
            using (DocumentLock DocumentWriteLock = doc.LockDocument()) // lock document and do changes
            using (Transaction ts = doc.Database.TransactionManager.StartTransaction()) {
                using (Structure myStru = ts.GetObject(structureId, OpenMode.ForWrite) as Structure) {
                    // When the id does not resolve to a Structure, the method returns without any
                    // message.
                    if (myStru == null) return;
                    PartDataRecord prtDr = myStru.PartData;
                    var prtContextTypeList = prtDr.GetSupportedContexts().ToList();
                    // The requested context must be one the part supports; GetDataFieldBy is only
                    // reached after this check passes.
                    if (!prtContextTypeList.Contains(myContextType)) {
                        MessageBox.Show(Localizer.GetString("ERR_NetworkPartParameterUnsupported"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    PartDataField prtDataField = prtDr.GetDataFieldBy(myContextType);

                    int fieldValueCount = 0;
                    // Only fields backed by a value list can be edited here; free-value fields
                    // keep a count of 0 and fall through to the not-editable warning.
                    if (prtDataField.IsFromList)
                        fieldValueCount = prtDataField.ValueList.Count;

                    if (!prtDataField.IsReadOnly && prtDataField.IsFromList && (fieldValueCount > 0)) {
                        // Returns the display strings keyed by list index and sets fieldValueIndex
                        // to the field's current position; the dialog starts on that value and
                        // writes the chosen index back through the ref.
                        Dictionary<int, string> myPrtDataFieldValueList = NetApi.GetPartDataFieldValueList(ts, prtDataField, out int fieldValueIndex, strNumberFormat);
                        myResult = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), myColumnTitle, ref fieldValueIndex, myPrtDataFieldValueList, true);
                        if (myResult != DialogResult.OK)
                            return;

                        // The chosen index is used directly as a position in ValueList, so the
                        // dictionary keys must match the list order.
                        prtDataField.Value = prtDataField.ValueList[fieldValueIndex];
                        // The edited record is assigned back to PartData before Commit; the field
                        // change is written to the structure through this assignment.
                        myStru.PartData = prtDr;
                        // Commit makes the change permanent; leaving the using block without it
                        // aborts the transaction and drops the edit.
                        ts.Commit();
                        return;
                    }
                }
                // Reached when the field is read-only, is not list-based or has an empty list.
                MessageBox.Show(Localizer.GetString("ERR_NotEditable"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same flow as the structure editor, applied to a pipe: lock, open for write, check the
        /// context is supported, pick from the value list, write the record back and commit.
        /// myResult is set only when the dialog is shown.
        /// </summary>
        private void editPipePartContextType(string myColumnTitle, ObjectId pipeId, PartContextType myContextType, ref DialogResult myResult, string strNumberFormat) {
            Document doc = AcApp.DocumentManager.MdiActiveDocument;
            using (DocumentLock DocumentWriteLock = doc.LockDocument()) // lock document and do changes
            using (Transaction ts = doc.Database.TransactionManager.StartTransaction()) {
                using (Pipe myPipe = ts.GetObject(pipeId, OpenMode.ForWrite) as Pipe) {
                    // When the id does not resolve to a Pipe, the method returns without any
                    // message.
                    if (myPipe == null) return;
                    PartDataRecord prtDr = myPipe.PartData;
                    var prtContextTypeList = prtDr.GetSupportedContexts().ToList();
                    if (!prtContextTypeList.Contains(myContextType)) {
                        MessageBox.Show(Localizer.GetString("ERR_NetworkPartParameterUnsupported"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    PartDataField prtDataField = prtDr.GetDataFieldBy(myContextType);
                    int fieldValueCount = 0;
                    if (prtDataField.IsFromList)
                        fieldValueCount = prtDataField.ValueList.Count;

                    // Editing needs a writable field that has a non-empty value list; every other
                    // case falls through to the warning after the using block.
                    if (!prtDataField.IsReadOnly && prtDataField.IsFromList && (fieldValueCount > 0)) {
                        Dictionary<int, string> myPrtDataFieldValueList = NetApi.GetPartDataFieldValueList(ts, prtDataField, out int fieldValueIndex, strNumberFormat);
                        myResult = showEditEnumForm(Localizer.GetString("UICaption_SetValue"), myColumnTitle, ref fieldValueIndex, myPrtDataFieldValueList, true);
                        if (myResult != DialogResult.OK)
                            return;

                        // The index returned by the dialog selects the new value from ValueList,
                        // then the whole record is assigned back to the pipe.
                        prtDataField.Value = prtDataField.ValueList[fieldValueIndex];
                        myPipe.PartData = prtDr;
                        ts.Commit();
                        return;
                    }
                }
                // Shown when the field is read-only, not list-based or has no values.
                MessageBox.Show(Localizer.GetString("ERR_NotEditable"), Localizer.GetString("AAA_ProductName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Only the view on the selected tab is redrawn, using the drag coordinates, section index
        /// and elevation datum stored for that view. Tabs with no view pane match no branch and
        /// nothing happens.
        /// </summary>
        internal void RedrawActiveView() { // redraws the active view tab
            if (tCtrlExplorerForm.SelectedTab == tPagePipeNetworks)
                redrawNetworkView(networkView_DragCoords, false);
            else if (tCtrlExplorerForm.SelectedTab == tPageAlignments)
                redrawProfileView(profileView_DragCoords, false);
            else if (tCtrlExplorerForm.SelectedTab == tPageCorridors)
                redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
            else if (tCtrlExplorerForm.SelectedTab == tPageFeatureLines)
                redrawFeatureLineView(featureLineView_DragCoords, false);
            else if (tCtrlExplorerForm.SelectedTab == tPageSampleLineGroups)
                RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex, sectionView_LastElevationDatum, false);
            else if (tCtrlExplorerForm.SelectedTab == tPageAssemblies)
                redrawAssemblyView(assemblyView_DragCoords, false);
            else if (tCtrlExplorerForm.SelectedTab == tPageBaseSubassemblies)
                redrawSubassemblyView(subassemblyView_DragCoords, false);
            else if (tCtrlExplorerForm.SelectedTab == tPagePressureNetworks)
                redrawPressureView(pressureView_DragCoords, false);
        }

        /// <summary>
        /// Adds a message when the group has no sample lines, then marks the row. Messages already
        /// in itmViolations from the caller are kept and shown as well.
        /// </summary>
        private void applySampleLineGroupViolationsToListViewItem(Transaction ts, SampleLineGroup mySampleLineGroup, ListViewItem itm, List<string> itmViolations) {
            if (mySampleLineGroup.GetSampleLineIds().Count == 0) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_no_sample_lines")));
            }

            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                98,
                preferencesStyle.WarningHighlightColor.Color,
                mySampleLineGroup.Name);
        }

        /// <summary>
        /// A group can collect both messages at once: one when it holds no points and one when it
        /// is out of date.
        /// </summary>
        private void applyPointGroupViolationsToListViewItem(Transaction ts, PointGroup myPointGroup, ListViewItem itm, List<string> itmViolations) {
            // check different cases of violations

            if (myPointGroup.PointsCount == 0) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_This_point_group_contains_no_points")));
            }

            if (myPointGroup.IsOutOfDate) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_Point_group_is_out_of_date")));
            }

            // Set violation highlights to listview item
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                97,
                preferencesStyle.WarningHighlightColor.Color,
                myPointGroup.Name);
        }

        /// <summary>
        /// The empty-network message needs both counts to be zero, so a network with pipes but no
        /// structures is not flagged. The missing parts list check runs on its own.
        /// </summary>
        private void applyPipeNetworkViolationsToListViewItem(Transaction ts, Network myNetwork, ListViewItem itm, List<string> itmViolations) {
            // check different cases of violations

            if ((myNetwork.GetStructureIds().Count == 0) && (myNetwork.GetPipeIds().Count == 0)) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_no_pipes_or_structures")));
            }

            if (!myNetwork.PartsListId.IsValidObjectId()) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_Missing_Parts_List")));
            }

            // Set violation highlights to listview item
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                96,
                preferencesStyle.WarningHighlightColor.Color,
                myNetwork.Name);
        }

        /// <summary>
        /// The empty message appears only when pipes, fittings and appurtenances are all zero; the
        /// parts list id is checked separately.
        /// </summary>
        private void applyPressureNetworkViolationsToListViewItem(Transaction ts, PressurePipeNetwork c3dNetwork, ListViewItem itm, List<string> itmViolations) {
            // check different cases of violations

            if ((c3dNetwork.GetPipeIds().Count == 0) && (c3dNetwork.GetFittingIds().Count == 0) && (c3dNetwork.GetAppurtenanceIds().Count == 0)) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_no_pressure_parts")));
            }

            if (!c3dNetwork.PartsListId.IsValidObjectId()) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_Missing_Parts_List")));
            }

            // Set violation highlights to listview item
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                161,
                preferencesStyle.WarningHighlightColor.Color,
                c3dNetwork.Name);
        }

        /// <summary>
        /// No checks of its own; only messages the caller put into itmViolations are applied to the
        /// row.
        /// </summary>
        private void applyPropertySetDefViolationsToListViewItem(Transaction ts, PropertySetDefinition c3dPsetDef, ListViewItem itm, List<string> itmViolations) {
            // Set violation highlights to listview item
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                181,
                preferencesStyle.WarningHighlightColor.Color,
                c3dPsetDef.Name);
        }

        /// <summary>
        /// The message is added when NetApi reports a reference count of zero for this block.
        /// </summary>
        private void applyBlockTableRecordViolationsToListViewItem(Transaction ts, BlockTableRecord myBlock, ListViewItem itm, List<string> itmViolations) {
            // check different cases of violations
            if (NetApi.GetBlockReferenceCountByBlockId(ts, myBlock, true, true) == 0) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_Missing_block_definition")));
            }

            // Set violation highlights to listview item
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                95,
                preferencesStyle.WarningHighlightColor.Color,
                myBlock.Name);
        }

        /// <summary>
        /// NetApi fills itmViolations by ref. The icon is chosen afterwards because it depends on
        /// whether any violation was found, so the order of these two calls matters.
        /// </summary>
        private void applyCorridorViolationsToListViewItem(Transaction ts, Corridor c3dCorridor, ListViewItem itm, List<string> itmViolations) {
            // check different cases of violations
            NetApi.GetCorridorViolations(ts, c3dCorridor, ref itmViolations);
            int itmIconIndex = NetApi.SetImageIndexForCorridor(ts, c3dCorridor, itmViolations.Count > 0);

            // Set violation highlights to listview item
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                itmIconIndex,
                preferencesStyle.WarningHighlightColor.Color,
                c3dCorridor.Name);
        }

        /// <summary>
        /// When the surface is out of date, only that message is added and the general properties
        /// are not read. When it is current and its reference is not stale, zero points or any
        /// exception from GetGeneralProperties adds the no-triangles message. A stale reference
        /// that is not out of date adds nothing.
        /// </summary>
        private void applySurfaceViolationsToListViewItem(Transaction ts, Autodesk.Civil.DatabaseServices.Surface c3dSurface, ListViewItem itm, List<string> itmViolations) {
            // check different cases of violations
            if (c3dSurface.IsOutOfDate) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_surface_is_out_of_date")));
            }
            if (!c3dSurface.IsOutOfDate && !c3dSurface.IsReferenceStale) {
                try {
                    GeneralSurfaceProperties mySurfGenProps = c3dSurface.GetGeneralProperties();
                    if (mySurfGenProps.NumberOfPoints == 0) {
                        itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_no_triangles_or_cells")));
                    }
                } catch {
                    itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_no_triangles_or_cells")));
                }
            }

            // Set violation highlights to listview item
            int itmIconIndex = NetApi.SetImageIndexBySurfaceType(ts, c3dSurface, false);
            // The icon comes from the surface type and is chosen without regard to whether any
            // violations were found.
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                itmIconIndex,
                preferencesStyle.WarningHighlightColor.Color,
                c3dSurface.Name);
        }

        /// <summary>
        /// The subassembly count and the set of referenced assemblies are supplied by the caller;
        /// an assembly whose ObjectId is not in that collection is flagged as not referenced.
        /// </summary>
        private void applyAssemblyViolationsToListViewItem(Transaction ts, ListViewItem itm, List<string> itmViolations, int mySubAsmCount, Autodesk.Civil.DatabaseServices.Assembly c3dAssembly, ObjectIdCollection referencedAssemblies) {
            // check different cases of violations
            if (mySubAsmCount == 0) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_Assembly_contains_no_subassemblies")));
            }

            if (!referencedAssemblies.Contains(c3dAssembly.ObjectId)) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_Assembly_is_not_referenced")));
            }

            // Set violation highlights to listview item
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                90,
                preferencesStyle.WarningHighlightColor.Color,
                c3dAssembly.Name);
        }

        /// <summary>
        /// The only check is an empty entity collection; the icon index comes from the alignment
        /// type.
        /// </summary>
        private void applyAlignmentViolationsToListViewItem(Transaction ts, Alignment c3dAlignment, ListViewItem itm, List<string> itmViolations) {
            // check different cases of violations
            if (c3dAlignment.Entities.Count == 0) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_Alignment_contains_no_entities")));
            }

            // Set violation highlights to listview item
            int itmIconIndex = NetApi.SetImageIndexByAlignmentType(ts, c3dAlignment, false);
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itm,
                itmIconIndex,
                preferencesStyle.WarningHighlightColor.Color,
                c3dAlignment.Name);
        }

        /// <summary>
        /// Returns without marking the row when itmStrings is empty. The first string is used both
        /// as the input to the check against the code set style's point codes and as the name shown
        /// on the row.
        /// </summary>
        private void applyCorridorFeatureLineViolationsToListViewItem(Transaction ts, List<string> codeSetStylePointCodes, string[] itmStrings, string codeSetStyleName, ListViewItem itm) {
            string[] itmViolations;

            if (itmStrings.Length < 1) return;

            // Returns a ready array of messages, so no list from the caller is involved here.
            itmViolations = NetApi.GetCorridorFeatureLineViolations(codeSetStyleName, codeSetStylePointCodes, itmStrings[0]);

            // Set violation highlights to listview item
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations,
                itm,
                99,
                preferencesStyle.WarningHighlightColor.Color,
                itmStrings[0]);
        }

        /// <summary>
        /// Compares rounded stations so that tiny floating-point differences are not reported. For
        /// example, a profile that starts at rounded station 0.00 on an alignment that starts at
        /// 10.00 gets the start-beyond-range message; the end check works the other way, with a
        /// greater value meaning out of range.
        /// </summary>
        private void applyProfileViolationsToListViewItem(Transaction ts, Alignment myAlignment, Profile myProfile, ListViewItem itmProfile, List<string> itmViolations) {
            // check different cases of violations
            CvxStationRangeHelper myStationRange = new CvxStationRangeHelper(myAlignment, myProfile);
            if (myStationRange.ProfileStartStationRounded < myStationRange.AlignmentStartStationRounded) {
                string alignmentBeyondRangeMsg = string.Format(Localizer.GetString("EXUI_VIOL_Profile_start_station_beyond_range_of_alignment_0"), myAlignment.Name);
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(alignmentBeyondRangeMsg));
            }
            if (myStationRange.ProfileEndStationRounded > myStationRange.AlignmentEndStationRounded) {
                string alignmentBeyondRangeMsg = string.Format(Localizer.GetString("EXUI_VIOL_Profile_end_station_beyond_range_of_alignment_0"), myAlignment.Name);
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(alignmentBeyondRangeMsg));
            }
            // The empty check is separate from the range checks, so a profile can carry up to
            // three messages.
            if (myProfile.Entities.Count == 0) {
                itmViolations.Add(CvxListViewTools.FormatStringForViolationToolTip(Localizer.GetString("EXUI_VIOL_Profile_contains_no_entities")));
            }

            // Set violation highlights to listview item
            int itmIconIndex = NetApi.SetImageIndexByProfileType(ts, myProfile, false);
            CvxListViewTools.ApplyViolationToListItem(
                itmViolations.ToArray(),
                itmProfile,
                itmIconIndex,
                preferencesStyle.WarningHighlightColor.Color,
                myProfile.Name);
        }

        /// <summary>Helper routine to display the selected pane layout of the Alignments tab</summary>
        /// <param name="myLayout">layout of the pane</param>
        /// <param name="collectADP">collect the current pane splitter distances before setting the new layout</param>
        private void setPaneLayoutForAlignmentsTab(AlignmentsPanesLayout myLayout, bool collectADP) {
            // Splitter distances are stored before the new layout replaces them, and only when the
            // caller asks for it.
            if (collectADP)
                collectAdpForSetPaneLayout((int)myLayout); // store current values to apply later
            // Resize-sensitive events are off from here until the end of the method, so the
            // splitter moves made below do not fire those handlers.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);

            // The outer splitter's current size is the area the layout helper divides up.
            int formContentWidth = splAlignments1.Size.Width;
            int formContentHeight = splAlignments1.Size.Height;

            // All five layouts go through the same helper with the enum value as an int. The cases
            // differ only in the compare-to label and drop-down, which are hidden only for
            // AlignmentsOnly.
            switch (myLayout) {
                case AlignmentsPanesLayout.ViewWithAlignmentsAndEntities:
                    lbAlignmentCompareTo.Visible = true;
                    ddAlignmentCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAlignments1, splAlignments2, ssProfileView);
                    break;
                case AlignmentsPanesLayout.ViewWithAlignmentsAndEntitiesAlt:
                    lbAlignmentCompareTo.Visible = true;
                    ddAlignmentCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAlignments1, splAlignments2, ssProfileView);
                    break;
                case AlignmentsPanesLayout.ViewAndAlignmentsOnly:
                    lbAlignmentCompareTo.Visible = true;
                    ddAlignmentCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAlignments1, splAlignments2, ssProfileView);
                    break;
                case AlignmentsPanesLayout.AlignmentsAndEntitiesOnly:
                    lbAlignmentCompareTo.Visible = true;
                    ddAlignmentCompareTo.Visible = true;
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAlignments1, splAlignments2, ssProfileView);
                    break;
                case AlignmentsPanesLayout.AlignmentsOnly:
                    lbAlignmentCompareTo.Visible = false;
                    ddAlignmentCompareTo.Visible = false;
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAlignments1, splAlignments2, ssProfileView);
                    break;
            }

            // Turned back on only after a case has run; an enum value that matches no case still
            // gets the events re-enabled.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
        }

        /// <summary>Helper routine to display the selected pane layout of the Assemblies tab</summary>
        /// <param name="myLayout">new layout of the pane</param>
        /// <param name="collectADP">collect the current pane splitter distances before setting the new layout</param>
        private void setPaneLayoutForAssembliesTab(AssembliesPanesLayout myLayout, bool collectADP) {
            // Stores the current splitter distances before switching, when requested.
            if (collectADP)
                collectAdpForSetPaneLayout((int)myLayout); // store current values to apply later
            // Events are off while the splitters change, matching the Alignments tab helper.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(false);

            int formContentWidth = splAssemblies1.Size.Width;
            int formContentHeight = splAssemblies1.Size.Height;

            // After the shared layout call, each case sets the inner splitter's orientation and
            // centres it. Vertical splits half the width and horizontal splits half the height, so
            // a width of 800 px gives a distance of 400.
            switch (myLayout) {
                case AssembliesPanesLayout.ViewWithAssembliesAndSubAssemblies:
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAssemblies1, splAssemblies2, ssAssemblyView);
                    splAssemblies3.Orientation = System.Windows.Forms.Orientation.Vertical;
                    splAssemblies3.SplitterDistance = splAssemblies3.Width / 2;
                    break;
                case AssembliesPanesLayout.ViewWithAssembliesAndSubAssembliesAlt:
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAssemblies1, splAssemblies2, ssAssemblyView);
                    splAssemblies3.Orientation = System.Windows.Forms.Orientation.Horizontal;
                    splAssemblies3.SplitterDistance = splAssemblies3.Height / 2;
                    break;
                case AssembliesPanesLayout.ViewAndAssembliesOnly:
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAssemblies1, splAssemblies2, ssAssemblyView);
                    splAssemblies3.Orientation = System.Windows.Forms.Orientation.Vertical;
                    splAssemblies3.SplitterDistance = splAssemblies3.Width / 2;
                    break;
                case AssembliesPanesLayout.AssembliesAndSubassembliesOnly:
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAssemblies1, splAssemblies2, ssAssemblyView);
                    splAssemblies3.Orientation = System.Windows.Forms.Orientation.Horizontal;
                    splAssemblies3.SplitterDistance = splAssemblies3.Height / 2;
                    break;
                case AssembliesPanesLayout.AssembliesOnly:
                    setSplitterContainerLayoutForTabsWithViewPane(formContentWidth, formContentHeight, (int)myLayout, splAssemblies1, splAssemblies2, ssAssemblyView);
                    splAssemblies3.Orientation = System.Windows.Forms.Orientation.Horizontal;
                    splAssemblies3.SplitterDistance = splAssemblies3.Height / 2;
                    break;
            }

            // Resize-sensitive events are restored after the inner splitter has been set.
            ApplyOrRemoveUiControlEventsSensitiveToFormResize(true);
        }
    }
}
