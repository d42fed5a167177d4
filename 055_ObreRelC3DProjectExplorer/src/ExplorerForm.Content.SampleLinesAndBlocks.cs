/*
 * Fills the explorer form's content list views for pressure appurtenances, pressure pipe run
 * samples, sample line groups, sample lines and their section points, property set definitions and
 * references, block table records, block references and block attributes, and handles sorting and
 * tool strip keys shared by those views. Each fill method calls
 * CvxListViewTools.InitializeListViewContentUpdate first, which also returns the stored
 * property-set column indices. It then builds rows, usually inside a read transaction on the
 * active drawing. Finally it hands the rows to FinalizeListViewContentUpdate, or to
 * FinalizeListViewContentInVirtualMode for large lists. The sample line methods share form fields
 * with the section viewer: populate_ddSvPrimarySection sets sectionView_SectionPoints, which
 * fillSampleLinePointsListView later reads by index. setSectionViewVariablesDefiningSectionExtents
 * writes the offset and elevation bounds that the section redraw uses.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.Civil.ApplicationServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        /// <summary>
        /// Shows the supplied appurtenances in virtual mode; the caller owns the list, and this
        /// method only projects each entry to a row array through lStyle.
        /// </summary>
        private void fillPressureAppurtenancesListView(List<CvxPressureAppurtenance> appurtenancesList, bool rebuildColumns, ListView myContentLv, StatusStrip statusStrip, string[] selectedObjectHandles, LayoutStyle lStyle, bool applySelection, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.PressureAppurtenanceDataColumns,
                    preferencesStyle.UiShowGridLines, CvxListViewContentType.PressureAppurtenances, isEditable, statusStrip, lStyle, totalsImage);
            // The Select projection is lazy, so the count is passed separately; virtual mode needs
            // the row count up front, and rows are built from the projection.
            FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, appurtenancesList.Select(o => o.ToArray(lStyle)), appurtenancesList.Count,
                    preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, applySelection, lvVirtualModeContentMenu, lStyle,
                    CvxListViewContentType.PressureAppurtenances, lStyle.PressureAppurtenanceDataColumns);
            // An empty list still redraws the pressure view at its current drag coordinates, so
            // the view is refreshed even when there are no rows to show.
            if (appurtenancesList.Count == 0)
            {
                redrawPressureView(pressureView_DragCoords, false);
            }
        }

        /// <summary>
        /// Same pattern as the appurtenance list, but no status strip is passed to either the
        /// initialize or the finalize call, so no totals are reported for these samples.
        /// </summary>
        private void fillPressurePipeRunSamplePointsListView(List<CvxPressurePipeRunSample> samplePointsList, bool rebuildColumns, ListView myContentLv,
                string[] selectedObjectHandles, LayoutStyle lStyle, bool applySelection, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.PressurePipeRunDataColumns,
                    preferencesStyle.UiShowGridLines, CvxListViewContentType.PressurePipeRunSamples, isEditable, null, lStyle, totalsImage);
            FinalizeListViewContentInVirtualMode(myContentLv, null, samplePointsList.Select(o => o.ToArray(lStyle)), samplePointsList.Count,
                    preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, applySelection, lvVirtualModeContentMenu, lStyle,
                    CvxListViewContentType.PressurePipeRunSamples, lStyle.PressurePipeRunDataColumns);
            if (samplePointsList.Count == 0)
            {
                redrawPressureView(pressureView_DragCoords, false);
            }
        }

        /// <summary>
        /// Collects the sample line groups of every alignment in the active Civil document, marks
        /// violations on each row and refreshes the section viewer when the result is empty.
        /// </summary>
        private void fillSampleLineGroupListView(bool rebuildColumns, ListView myContentLv, StatusStrip statusStrip,
                string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            // With no active Civil document the method returns before the list view is
            // initialized, so whatever the view showed before is left untouched.
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
            {
                return;
            }
            List<ListViewItem> listViewItemsList = new();
            int[] storedPropSetDataColumnIndices = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SampleLineGroupDataColumns,
                    false, CvxListViewContentType.SampleLineGroups, isEditable, statusStrip, lStyle, totalsImage);

            // Starts empty so the check after the loop sees zero when the drawing has no
            // alignments or none of them is valid.
            Dictionary<Autodesk.AutoCAD.DatabaseServices.ObjectId, string[]> sampleLineGroupsDict = new();
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trx = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // All alignments are visited; the rows of every alignment end up in the same list
                // view.
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId alignmentObjectId in civilDoc.GetAlignmentIds())
                {
                    if (NetApi.IsValidObjectId(alignmentObjectId))
                    {
                        // The dictionary is replaced on each valid alignment rather than merged,
                        // so after the loop it holds only the groups of the last valid alignment
                        // visited, and only that count decides whether the section viewer is
                        // reset.
                        sampleLineGroupsDict = NetApi.GetSampleLineGroupCollectionDetailsByAlignmentId(trx, alignmentObjectId, lStyle);
                        foreach (KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string[]> sampleLineGroupItem in sampleLineGroupsDict)
                        {
                            Autodesk.AutoCAD.DatabaseServices.ObjectId sampleLineGroupObjectId = sampleLineGroupItem.Key;
                            string[] propSetColumnValues = sampleLineGroupItem.Value;
                            // Each row carries the group's handle string, the same kind of string
                            // as the selectedObjectHandles later passed to the finalize call.
                            ListViewItem sampleLineGroupItemCreated = CvxListViewTools.CreateItemForConfigurableListView(0, (int)EntitiesIcons.eAcMgdDbMappingShapeFileSampleLineGroup,
                                    sampleLineGroupObjectId, propSetColumnValues, preferencesStyle, lStyle.SampleLineGroupDataColumns,
                                    false, sampleLineGroupObjectId.Handle.ToString(), storedPropSetDataColumnIndices);
                            // The group is opened ForRead in the same transaction; the as-cast
                            // gives null for any other object type, and such rows are then added
                            // without violation marks.
                            using (Autodesk.Civil.DatabaseServices.SampleLineGroup targetSampleLineGroup = trx.GetObject(sampleLineGroupObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SampleLineGroup)
                            {
                                if (targetSampleLineGroup != null)
                                {
                                    // A fresh empty collection is passed on each call, so
                                    // violation results are not shared between rows.
                                    applySampleLineGroupViolationsToListViewItem(trx, targetSampleLineGroup, sampleLineGroupItemCreated, new());
                                }
                            }
                            listViewItemsList.Add(sampleLineGroupItemCreated);
                        }
                    }
                }
            }
            // Rows are pushed in one batch after the transaction is disposed; the list view is not
            // touched while objects are open.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, listViewItemsList, false, 0, preferencesStyle.UiAutoResizeColumns,
                    selectedObjectHandles, true, lvSampleLineGroupsMenu, lStyle.SampleLineGroupDataColumns, lStyle, statusStrip, totalsImage);
            if (sampleLineGroupsDict.Count == 0)
            {
                // If no sections are found for the selected alignment, the project explorer asks Section Viewer
                // to redraw a blank section view as well as assigning default values forming empty sections.
                CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(true, pBoxSectionView,
                        preferencesStyle.SectionViewScaleExaggeration, sectionView_MaxOffset - sectionView_MinOffset, 100,
                        sectionView_MinElevation, sectionView_MaxElevation, ref sectionView_HorizontalScale, ref sectionView_VerticalScale);
                // The centre point is taken after the zoom factor is reset, so the blank view is
                // redrawn centred in the current picture box size.
                sectionView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxSectionView.Width, pBoxSectionView.Height);
                // The last section index and elevation datum are reused, so the redraw keeps those
                // values while showing an empty section.
                RedrawSectionView(sectionView_DragCoords, sectionView_LastSectionIndex,
                        sectionView_LastElevationDatum, false);
            }
        }

        /// <summary>
        /// Lists the sample lines of the group selected in the parent view, fills mySectionsDict
        /// with that group's section points, and returns the sample line ObjectIds in the order
        /// their rows were built.
        /// </summary>
        private List<Autodesk.AutoCAD.DatabaseServices.ObjectId> fillSampleLineListView(bool rebuildColumns, ListView myParentLv, ListView myContentLv, StatusStrip statusStrip,
                bool myUpdateCbSvStationList, ref Dictionary<Autodesk.AutoCAD.DatabaseServices.ObjectId,
                List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, List<CvxSampleLineSectionPoint>>>> mySectionsDict,
                string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            // The ref dictionary is reset first, so callers get an empty dictionary rather than
            // stale data on the early return below.
            mySectionsDict = new();
            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> myRetValsObjIdsList = new();
            // Only when asked does this also rebuild the station combo and reset the primary
            // section drop-down; other callers leave those controls as they are.
            if (myUpdateCbSvStationList)
            {
                cbSvStationList.SelectedIndex = -1;
                cbSvStationList.Items.Clear();
                CvxUtilities.ResetDropDownButton(ddSvPrimarySection, imageList_16, null);
            }
            int[] storedPropSetDataColumnIndices = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SampleLineDataColumns,
                    preferencesStyle.UiShowGridLines, CvxListViewContentType.SampleLines, isEditable, statusStrip, lStyle, totalsImage);

            // The group comes from the selected parent row; with no valid selection the ObjectId
            // fails IsValidObjectId and the method returns an empty list.
            Autodesk.AutoCAD.DatabaseServices.ObjectId sampleLineGroupObjectId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(myParentLv);
            if (!NetApi.IsValidObjectId(sampleLineGroupObjectId))
            {
                if (myUpdateCbSvStationList)
                {
                    tsSampleLineGroups.Enabled = false;
                }
                // This return comes after InitializeListViewContentUpdate but before
                // FinalizeListViewContentUpdate, so the content view is prepared but gets no rows.
                return myRetValsObjIdsList;
            }
            List<ListViewItem> listViewItemsList = new();
            List<string> csvStationNamesList = new();
            // Section points and sample line details are both read in this one transaction, so
            // they describe the same database state.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trx = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Keyed by sample line ObjectId; each value is a list of section ObjectIds paired
                // with their point lists, the structure populate_ddSvPrimarySection later indexes
                // into.
                mySectionsDict = NetApi.GetSectionPointsCollectionBySampleLineGroupObjectId(trx, sampleLineGroupObjectId);
                Dictionary<Autodesk.AutoCAD.DatabaseServices.ObjectId, string[]> sampleLinesDict = NetApi.GetSampleLineCollectionDetailsBySampleLineGroupObjectId(trx, sampleLineGroupObjectId, lStyle);
                foreach (KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, string[]> sampleLineItem in sampleLinesDict)
                {
                    Autodesk.AutoCAD.DatabaseServices.ObjectId sampleLineObjectId = sampleLineItem.Key;
                    string[] propSetColumnValues = sampleLineItem.Value;
                    ListViewItem sampleLineItemCreated = CvxListViewTools.CreateItemForConfigurableListView(0, (int)EntitiesIcons.eAcMgdDbMappingShapeFileSampleLine,
                            sampleLineObjectId, propSetColumnValues, preferencesStyle, lStyle.SampleLineDataColumns, false,
                            sampleLineObjectId.Handle.ToString(), storedPropSetDataColumnIndices);
                    listViewItemsList.Add(sampleLineItemCreated);
                    using (Autodesk.Civil.DatabaseServices.SampleLine targetSampleLine = trx.GetObject(sampleLineObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SampleLine)
                    {
                        if (targetSampleLine != null)
                        {
                            // Station text uses the layout's display format with invariant
                            // culture, so a station of 1234.5 with format "0.00" becomes "1234.50"
                            // whatever the user's locale.
                            csvStationNamesList.Add(targetSampleLine.Station.ToString(lStyle.StrStationDisplayFormat, CultureInfo.InvariantCulture));
                        }
                    }
                    // The ObjectId is added even when the object does not open as a SampleLine,
                    // whereas a station name is added only when it does, so the two lists can
                    // differ in length.
                    myRetValsObjIdsList.Add(sampleLineObjectId);
                }
            }
            // The tool strip is re-enabled only after a valid group was processed; the early
            // return above left it disabled.
            if (myUpdateCbSvStationList)
            {
                tsSampleLineGroups.Enabled = true;
                cbSvStationList.Items.AddRange(csvStationNamesList.ToArray());
                setToolStripComboBoxWidth(tsCorridors, cbSvStationList);
            }
            // The lines menu is attached here, and selection is restored from the passed handles.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, listViewItemsList, false, 0, preferencesStyle.UiAutoResizeColumns,
                    selectedObjectHandles, true, lvSampleLinesMenu, lStyle.SampleLineDataColumns, lStyle, statusStrip, totalsImage);
            return myRetValsObjIdsList;
        }

        /// <summary>
        /// Shows the points of one section of the current sample line; the section is picked by
        /// position in sectionView_SectionPoints, and the comparison points are refreshed as well.
        /// </summary>
        private void fillSampleLinePointsListView(int currentSectionIndex, bool rebuildColumns, ListView myContentLv, ListView myParentLv, LayoutStyle lStyle, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SampleLinePointDataColumns,
                    preferencesStyle.UiShowGridLines, CvxListViewContentType.SampleLineSectionPoints, isEditable, null, lStyle, totalsImage);
            // The content view is initialized before either early return, so with no parent
            // selection or a bad index the view is left prepared but with no rows.
            if (myParentLv.SelectedItems.Count == 0)
            {
                return;
            }
            // Can't use myParentLv.SelectedItems[0] here ... if the user de/selects before this and after redrawSectionView
            if (currentSectionIndex < 0 || currentSectionIndex >= sectionView_SectionPoints.Count)
            {
                return;
            }
            // Stored on the form so other main-UI code can reach the same point list that the
            // virtual rows are built from.
            sampleLineSectionPoints_forMainUI = sectionView_SectionPoints[currentSectionIndex].Value;
            // The title receives the sample line count and the number of points in the chosen
            // section.
            setSampleLineGroupTabPageTitles(lvSampleLines.Items.Count, sampleLineSectionPoints_forMainUI.Count, -1);
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trx = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // ddSampleLineCompareTo.Tag must hold a boxed ObjectId; a null or differently
                // typed Tag makes this unboxing cast throw.
                sectionView_ComparedPoints = NetApi.AddComparedObjectToSampleLinePointsList(trx,
                        (Autodesk.AutoCAD.DatabaseServices.ObjectId)ddSampleLineCompareTo.Tag, sampleLineSectionPoints_forMainUI);
            }
            // An empty selection array with applySelection false means no rows are preselected
            // after the refresh.
            FinalizeListViewContentInVirtualMode(myContentLv, null, sampleLineSectionPoints_forMainUI.Select(o => o.ToArray(lStyle)),
                    sampleLineSectionPoints_forMainUI.Count, preferencesStyle.UiAutoResizeColumns, new string[] { }, false, lvVirtualModeContentMenu, lStyle,
                    CvxListViewContentType.SampleLineSectionPoints, lStyle.SampleLinePointDataColumns);
        }

        /// <summary>
        /// Fills the primary-section drop-down with the sections of one sample line and returns the
        /// section index to show, after defaulting and clamping it.
        /// </summary>
        private int populate_ddSvPrimarySection(int currentSectionIndex, Autodesk.AutoCAD.DatabaseServices.ObjectId sampleLineId)
        {
            int xSectionIndex = 0;
            CvxUtilities.ResetDropDownButton(ddSvPrimarySection, imageList_16, null);
            // Looks the sample line up in sectionView_sectionLines; an id missing from that
            // dictionary throws KeyNotFoundException, so that dictionary must be filled first.
            sectionView_SectionPoints = sectionView_sectionLines[sampleLineId];
            sectionView_SampleLineId = sampleLineId;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trx = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Counts the position in the section list, so each menu item's Tag matches its
                // index in sectionView_SectionPoints and in DropDownItems.
                int dictionaryPosition = -1;
                foreach (KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, List<CvxSampleLineSectionPoint>> sampleLineSectionsDictItem in sectionView_SectionPoints)
                {
                    dictionaryPosition++;
                    Autodesk.AutoCAD.DatabaseServices.ObjectId sectionObjectId = sampleLineSectionsDictItem.Key;
                    using (Autodesk.Civil.DatabaseServices.Section sectionItem = trx.GetObject(sectionObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Section)
                    {
                        int sectionIcon;
                        switch (sectionItem.SourceType)
                        {
                            case Autodesk.Civil.DatabaseServices.SectionSourceType.TinSurface: sectionIcon = (int)EntitiesIcons.eAcMgdDbMappingShapeFileTinSurface; break;
                            case Autodesk.Civil.DatabaseServices.SectionSourceType.QuickProfile: sectionIcon = (int)EntitiesIcons.eAcMgdDbMappingShapeFileProfileView; break;
                            case Autodesk.Civil.DatabaseServices.SectionSourceType.GridSurface: sectionIcon = (int)EntitiesIcons.eAcMgdDbMappingShapeFileGridSurface; break;
                            case Autodesk.Civil.DatabaseServices.SectionSourceType.SectionView: sectionIcon = (int)EntitiesIcons.eAcMgdDbMappingShapeFileSectionView; break;
                            case Autodesk.Civil.DatabaseServices.SectionSourceType.Assembly: sectionIcon = (int)EntitiesIcons.eAcMgdDbMappingShapeFileAssembly; break;
                            default: sectionIcon = (int)EntitiesIcons.eAcMgdDbMappingShapeFileBackground; break;
                        }
                        // Each section is assumed to open as a Section; TIN surface sections are
                        // listed but disabled, so they cannot be picked as the primary section.
                        ToolStripMenuItem sectionToolStripItem = new(sectionItem.Name) { ImageIndex = sectionIcon,
                                Enabled = (sectionItem.SourceType != Autodesk.Civil.DatabaseServices.SectionSourceType.TinSurface), Tag = dictionaryPosition };
                        sectionToolStripItem.Click += ddSvPrimarySection_ItemClicked;
                        ddSvPrimarySection.DropDownItems.Add(sectionToolStripItem);
                        // A later QuickProfile overwrites an earlier one, so the default is the
                        // last QuickProfile section, or 0 when there is none.
                        if (sectionItem.SourceType == Autodesk.Civil.DatabaseServices.SectionSourceType.QuickProfile) { xSectionIndex = dictionaryPosition; }
                    }
                }
            }
            // With no items the drop-down is disabled and the index is returned unchanged, which
            // may still be negative.
            if (ddSvPrimarySection.DropDownItems.Count > 0)
            {
                // A negative index asks for the default section.
                if (currentSectionIndex < 0) // sample line & section restore to default
                {
                    currentSectionIndex = xSectionIndex;
                }
                // Clamps an index that is too large after switching to a sample line with fewer
                // sections; for example, an index of 7 with 5 items becomes 4.
                if (currentSectionIndex > ddSvPrimarySection.DropDownItems.Count - 1) // sample line change
                {
                    currentSectionIndex = ddSvPrimarySection.DropDownItems.Count - 1;
                }
                CvxUtilities.SetDropDownButtonFromSelectedItem(ddSvPrimarySection, (ToolStripMenuItem)ddSvPrimarySection.DropDownItems[currentSectionIndex], imageList_16);
                ddSvPrimarySection.Enabled = true;
            }
            else
            {
                ddSvPrimarySection.Enabled = false;
            }
            // The caller receives the adjusted index and should use it for the following list and
            // redraw calls.
            return currentSectionIndex;
        }

        /// <summary>
        /// Finds the section elevation at offset zero by scanning the points in order. Example:
        /// points (-2, 10) then (3, 15) give run 5 and proportion 0.6, so the result is 15 - 5 ×
        /// 0.6 = 12.
        /// </summary>
        private static double findSampleLineElevationClosestToAlignment(Autodesk.Civil.DatabaseServices.Section mySection, double lastElevationDatum)
        {
            // With no section points the previous datum is returned unchanged.
            double retVal = lastElevationDatum;
            int sectionPointCounter = -1;
            foreach (Autodesk.Civil.DatabaseServices.SectionPoint sectionPointItem in mySection.SectionPoints)
            {
                sectionPointCounter++;
                // A point lying exactly at offset zero gives its elevation directly.
                if (sectionPointItem.Location.X == 0)
                {
                    retVal = sectionPointItem.Location.Y;
                    break;
                }
                else if (sectionPointItem.Location.X > 0 && sectionPointCounter > 0)
                {
                    // The previous point is read by index from the same collection to form the
                    // segment that reaches past zero.
                    Autodesk.AutoCAD.Geometry.Point3d coord1 = mySection.SectionPoints[sectionPointCounter - 1].Location;
                    Autodesk.AutoCAD.Geometry.Point3d coord2 = sectionPointItem.Location;
                    // The run is the horizontal span of the segment; proportion is the share of
                    // that span lying right of zero.
                    double run = coord2.X - coord1.X;
                    double proportion = coord2.X / run;
                    // Steps back from the right-hand point by that share of the rise, which gives
                    // the elevation where the segment meets offset zero.
                    retVal = coord2.Y - ((coord2.Y - coord1.Y) * proportion);
                    break;
                }
                else
                {
                    // Points left of zero update the result as the scan goes, so if no point
                    // reaches zero, the last point's elevation is returned.
                    retVal = sectionPointItem.Location.Y;
                }
            }
            // A first point already right of zero takes the else branch, so the next positive
            // point is interpolated from it, projecting the line through those two points back to
            // zero.
            return retVal;
        }

        /// <summary>
        /// Sets the form's section-view offset and elevation bounds from the point data, then
        /// passes them through the viewer checks.
        /// </summary>
        private void setSectionViewVariablesDefiningSectionExtents(Dictionary<Autodesk.AutoCAD.DatabaseServices.ObjectId,
                List<KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, List<CvxSampleLineSectionPoint>>>> mySampleLineGroupSectionsDictionary)
        {
            // An empty dictionary leaves the previous bounds in place, but they are still checked
            // below.
            if (mySampleLineGroupSectionsDictionary.Count > 0)
            {
                int counter = 0;
                // Only the first value the dictionary enumerates is scanned, meaning one sample
                // line; all of its sections' points are covered.
                foreach (KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, List<CvxSampleLineSectionPoint>> sampleLineSectionDictItem in
                        mySampleLineGroupSectionsDictionary.Values.First())
                {
                    foreach (CvxSampleLineSectionPoint sectionPointItem in sampleLineSectionDictItem.Value)
                    {
                        // The counter spans every section of that sample line, so only the very
                        // first point seeds the bounds.
                        if (counter == 0)
                        {
                            // Offsets are stored negated; for example, points with X of 5 and -3
                            // give a minimum offset of -5 and a maximum of 3.
                            sectionView_MinOffset = -sectionPointItem.OffsetElevation.X;
                            sectionView_MaxOffset = -sectionPointItem.OffsetElevation.X;
                            sectionView_MinElevation = sectionPointItem.OffsetElevation.Y;
                            sectionView_MaxElevation = sectionPointItem.OffsetElevation.Y;
                        }
                        else
                        {
                            if (-sectionPointItem.OffsetElevation.X < sectionView_MinOffset) { sectionView_MinOffset = -sectionPointItem.OffsetElevation.X; }
                            if (-sectionPointItem.OffsetElevation.X > sectionView_MaxOffset) { sectionView_MaxOffset = -sectionPointItem.OffsetElevation.X; }
                            if (sectionPointItem.OffsetElevation.Y < sectionView_MinElevation) { sectionView_MinElevation = sectionPointItem.OffsetElevation.Y; }
                            if (sectionPointItem.OffsetElevation.Y > sectionView_MaxElevation) { sectionView_MaxElevation = sectionPointItem.OffsetElevation.Y; }
                        }
                        counter++;
                    }
                }
            }
            // Both checks take the bounds by ref and may adjust them in place before the viewer
            // uses them.
            CvxViewerTools.CheckViewerMinMaxElevation(ref sectionView_MinElevation, ref sectionView_MaxElevation);
            CvxViewerTools.CheckAndEqualizeSectionBasedViewerMinMaxOffset(ref sectionView_MinOffset, ref sectionView_MaxOffset);
        }

        /// <summary>
        /// Lists property set definitions read through the layout style and keeps only those whose
        /// IsDisplayed accepts the filter.
        /// </summary>
        private void fillPropertySetDefsListView(bool rebuildColumns, ListView myContentLv, StatusStrip statusStrip, string[] selectedBaseObjectHandles,
                LayoutStyle lStyle, bool isEditable, CvxPropertySetDefsFilter filterType)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.PropertySetDefinitionDataColumns,
                    false, CvxListViewContentType.PropertySetDefinitions, isEditable, statusStrip, lStyle, totalsImage);
            List<ListViewItem> listViewItemsList = new();
            List<CvxPropertySetDefinition> pSetDefs = NetApi.GetPropertySetDefinitions(lStyle);
            foreach (CvxPropertySetDefinition pSetDefItem in pSetDefs)
            {
                // The filter decision belongs to each definition, so this method just skips the
                // ones that are not accepted.
                if (pSetDefItem.IsDisplayed(filterType))
                {
                    listViewItemsList.Add(pSetDefItem.ToListViewItem(lStyle, preferencesStyle));
                }
            }
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, listViewItemsList, true, 0, preferencesStyle.UiAutoResizeColumns,
                    selectedBaseObjectHandles, true, lvPropertySetDefsMenu, lStyle.PropertySetDefinitionDataColumns, lStyle, statusStrip, totalsImage);
        }

        /// <summary>
        /// Lists the supplied property set references, either all of them or only those of one
        /// reference type.
        /// </summary>
        private void fillPropertySetRefsListView(bool rebuildColumns, ListView listView, StatusStrip statusStrip, string[] selectedNames,
                List<CvxPropertySetReference> pSetRefs, LayoutStyle lStyle, bool isEditable, PropertySetRefType refFilterType)
        {
            CvxListViewTools.InitializeListViewContentUpdate(listView, rebuildColumns, lStyle.PropertySetReferenceDataColumns,
                    preferencesStyle.UiShowGridLines, CvxListViewContentType.PropertySetReferences, isEditable, statusStrip, lStyle, totalsImage);
            List<ListViewItem> listViewItemsList = new();
            // None means no filter, not references whose type is None.
            if (refFilterType == PropertySetRefType.None)
            {
                foreach (CvxPropertySetReference pSetRefItem in pSetRefs)
                {
                    listViewItemsList.Add(pSetRefItem.ToListViewItem(lStyle));
                }
            }
            else
            {
                foreach (CvxPropertySetReference pSetRefItem in pSetRefs)
                {
                    // Only references whose ReferenceType exactly equals the filter are kept.
                    if (pSetRefItem.ReferenceType == refFilterType) { listViewItemsList.Add(pSetRefItem.ToListViewItem(lStyle)); }
                }
            }
            CvxListViewTools.FinalizeListViewContentUpdate(listView, listViewItemsList, false, 0, preferencesStyle.UiAutoResizeColumns,
                    selectedNames, true, lvPropertySetRefsMenu, lStyle.PropertySetReferenceDataColumns, lStyle, null, totalsImage);
        }

        /// <summary>
        /// Lists the drawing's block table records with violation marks, using the form's block
        /// options and the preference about unreferenced blocks.
        /// </summary>
        private void fillBlockTablesListView(bool rebuildColumns, ListView myContentLv, StatusStrip statusStrip, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            List<ListViewItem> listViewItemsList = new();
            int[] storedPropSetDataColumnIndices = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.BlockTableDataColumns,
                    false, CvxListViewContentType.Blocks, isEditable, statusStrip, lStyle, totalsImage);
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trx = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Each value pairs a key string with the column values; the key string, not the
                // handle, identifies the row for reselection.
                Dictionary<Autodesk.AutoCAD.DatabaseServices.ObjectId, KeyValuePair<string, string[]>> blockTableRecordsDict = NetApi.GetBlockTableRecordsFromBlockTable(trx,
                        NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity, preferencesStyle.IgnoreUnreferencedBlocks, lStyle);
                foreach (KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, KeyValuePair<string, string[]>> blockTableRecordsItem in blockTableRecordsDict)
                {
                    // Every block row uses the same blocks icon whatever the record holds.
                    ListViewItem blockTableItemCreated = CvxListViewTools.CreateItemForConfigurableListView(0, (int)EntitiesIcons.eBlocks, blockTableRecordsItem.Key, blockTableRecordsItem.Value.Value,
                            preferencesStyle, lStyle.BlockTableDataColumns, false, blockTableRecordsItem.Value.Key, storedPropSetDataColumnIndices);
                    using (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btrItem = trx.GetObject(blockTableRecordsItem.Key, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)
                    {
                        // Each record is opened ForRead and disposed right after its violations
                        // are applied, within the shared transaction.
                        applyBlockTableRecordViolationsToListViewItem(trx, btrItem, blockTableItemCreated, new());
                    }
                    listViewItemsList.Add(blockTableItemCreated);
                }
            }
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, listViewItemsList, true, 0, preferencesStyle.UiAutoResizeColumns,
                selectedObjectHandles, true, lvBlockTableMenu, lStyle.BlockTableDataColumns, lStyle, statusStrip, totalsImage);
        }

        /// <summary>
        /// Shows the supplied block references in virtual mode, always applying the passed
        /// selection.
        /// </summary>
        private void fillBlockReferencesListView(List<CvxBlockReference> blocksList, bool rebuildColumns, ListView myContentLv, StatusStrip statusStrip,
                string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.BlockReferenceDataColumns,
                    preferencesStyle.UiShowGridLines, CvxListViewContentType.BlockReferences, isEditable, statusStrip, lStyle, totalsImage);
            // As with the pressure lists, rows come from a lazy projection and the count is passed
            // separately.
            FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, blocksList.Select(o => o.ToArray(lStyle)), blocksList.Count,
                    preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvVirtualModeContentMenu, lStyle,
                    CvxListViewContentType.BlockReferences, lStyle.BlockReferenceDataColumns);
        }

        /// <summary>
        /// Lists the attributes of the single block reference selected in the parent view.
        /// </summary>
        private void fillBlockAttributesListView(bool rebuildColumns, ListView myParentLv, ListView myContentLv, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            List<ListViewItem> listViewItemsList = new();
            // The content view is initialized before the selection check, so a parent selection of
            // zero or several rows leaves it prepared but empty.
            int[] storedPropSetDataColumnIndices = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.BlockAttributeDataColumns,
                    false, CvxListViewContentType.BlockAttributes, isEditable, null, lStyle, totalsImage);
            // Single selected object needed in parent list view
            if (myParentLv.SelectedIndices.Count != 1)
            {
                return;
            }
            // The parent's selected index is used directly as an index into
            // blockReferences_forMainUI, so that list must stay in the same order as the parent
            // view's rows.
            Dictionary<Autodesk.AutoCAD.DatabaseServices.ObjectId, KeyValuePair<string, string[]>> blockReferenceAttributesDict = NetApi.GetAttributesByBlockReferenceObjectId(
                    blockReferences_forMainUI[myParentLv.SelectedIndices[0]].ObjectId, lStyle);
            foreach (KeyValuePair<Autodesk.AutoCAD.DatabaseServices.ObjectId, KeyValuePair<string, string[]>> blockReferenceAttributesItem in blockReferenceAttributesDict)
            {
                ListViewItem blockAttributeItemCreated = CvxListViewTools.CreateItemForConfigurableListView(0, (int)EntitiesIcons.eBlocks, blockReferenceAttributesItem.Key, blockReferenceAttributesItem.Value.Value,
                        preferencesStyle, lStyle.BlockAttributeDataColumns, false, blockReferenceAttributesItem.Value.Key, storedPropSetDataColumnIndices);
                listViewItemsList.Add(blockAttributeItemCreated);
            }
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, listViewItemsList, true, 0, preferencesStyle.UiAutoResizeColumns,
                selectedObjectHandles, true, lvBlockAttributesMenu, lStyle.BlockAttributeDataColumns, lStyle, null, totalsImage);
        }

        /// <summary>
        /// Sorts any list view whose Tag holds a sortable content type; views without a Tag are
        /// ignored.
        /// </summary>
        private void lvGeneric_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView conversationList = sender as ListView;
            if (conversationList.Tag == null)
            {
                return;
            }
            // The Tag is cast to the content type enum, so any non-null Tag must hold that enum.
            CvxListViewContentType listViewDataType = (CvxListViewContentType)conversationList.Tag;
            // Types not listed as sortable ignore header clicks.
            if (!CvxListViewTools.ListViewSortableContentTypes.Contains(listViewDataType))
            {
                return;
            }
            // The column header state is updated first; the virtual sort that follows reorders the
            // rows.
            CvxListViewTools.SortLvByColumnIndex(conversationList, e.Column, false);
            // The object-set detail view sorts with its own layout style, and every other view
            // uses the explorer layout.
            if (conversationList == lvObjectSetItemDetails)
            {
                sortVirtualLvByColumnIndex(conversationList, listViewDataType, layoutStyle_objectSets);
            }
            else
            {
                sortVirtualLvByColumnIndex(conversationList, listViewDataType, layoutStyle_explorerUI);
                // After a sort in the main views the property sets view is refilled, so it
                // reflects the reordered rows.
                addContentToPropertySetsListView();
            }
        }

        /// <summary>
        /// Acts on the first selected item of the tool strip: on a drop-down button, Z zooms and P
        /// pans to the object it references, and any other key highlights that object.
        /// </summary>
        private void tsGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            // The sender must be a ToolStrip; its items are scanned until a selected one is found.
            foreach (ToolStripItem miItem in (sender as ToolStrip).Items)
            {
                if (miItem.Selected)
                {
                    // Selected items that are not drop-down buttons are ignored, but the scan
                    // still stops there.
                    if (miItem is ToolStripDropDownButton ddItem && ddItem.Selected)
                    {
                        // Z passes 1 and P passes 0 to the same zoom call, and both suppress the
                        // key so the tool strip does not handle it further.
                        if (e.KeyCode == Keys.Z)
                        {
                            CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(new() { CvxListViewTools.GetObjectIdFromToolStripDropDownButton(ddItem) }, 1);
                            e.SuppressKeyPress = true;
                        }
                        else if (e.KeyCode == Keys.P)
                        {
                            CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(new() { CvxListViewTools.GetObjectIdFromToolStripDropDownButton(ddItem) }, 0);
                            e.SuppressKeyPress = true;
                        }
                        else
                        {
                            CvxListViewTools.HighlightByObjectIdFromSelectedToolStripDropDownButton(ddItem, true);
                        }
                    }
                    // Only the first selected item is considered.
                    break;
                }
            }
        }

        /// <summary>
        /// Clears the highlight set on key down, using the first selected drop-down button on the
        /// strip.
        /// </summary>
        private void tsGeneric_KeyUp(object sender, KeyEventArgs e)
        {
            foreach (ToolStripItem miItem in (sender as ToolStrip).Items)
            {
                if (miItem.Selected)
                {
                    // Unlike key down, the scan continues past selected items that are not
                    // drop-down buttons.
                    if (miItem is ToolStripDropDownButton ddItem)
                    {
                        CvxListViewTools.HighlightByObjectIdFromSelectedToolStripDropDownButton(ddItem, false);
                        break;
                    }
                }
            }
        }
    }
}
