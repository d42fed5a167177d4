/*
 * Fills the explorer form's list views with data from the active Civil 3D drawing: corridors, the
 * baselines, regions and offset baselines of one corridor, a feature-line code filter, corridor
 * lines and points, point groups, COGO points and surfaces. Most fill methods follow the same
 * sequence: InitializeListViewContentUpdate prepares the view and returns the selected columns,
 * objects are read inside a read-only transaction, and rows are built with
 * CreateItemForConfigurableListView. FinalizeListViewContentUpdate, or its virtual-mode variant
 * for corridor lines and COGO points, then publishes the rows. Baseline and region rows store
 * their indexes in the item Name as "baseline|region|offset|count", and the code filter and points
 * methods parse that back. The methods also share form fields: activeCorridorCodes,
 * corridorLines_forMainUI and the corridorView_ viewer state.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using Telerik.WinControls;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region FILL CORRIDORS BASELINES LIST VIEW

        /// <summary>
        /// Lists every corridor of the active Civil document in three passes: collect ids and
        /// names, read detail strings in name order, then open each corridor again to build its
        /// row. It does nothing at all when there is no active Civil document.
        /// </summary>
        private void fillCorridorsListView(bool rebuildColumns, ListView myContentLv, TabControl subObjectTabCtrl, StatusStrip statusStrip, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;

            if (civilDoc == null) { return; }

            CvxListViewTools.ClearSubObjectListViews(subObjectTabCtrl, lStyle, totalsImage);
            var addedLvItems = new List<ListViewItem>();
            // The returned column indexes are passed to every CreateItemForConfigurableListView
            // call below, so rows only fill the columns chosen in the layout style.
            int[] selectedColumns = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.CorridorDataColumns, false, CvxListViewContentType.Corridors, isEditable, statusStrip, lStyle, totalsImage);

            // Holds the detail strings per corridor id between the reading pass and the
            // row-building pass.
            Dictionary<ObjectId, string[]> corridors = new Dictionary<ObjectId, string[]>();

            using (Transaction tr = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Names are gathered before any corridor is opened so the ordering can be done on
                // names alone; Dictionary.Add throws if the collection ever yields the same id
                // twice.
                Dictionary<ObjectId, string> corridorIdsAndNames = new Dictionary<ObjectId, string>();

                using (CorridorCollection corridorCollection = civilDoc.CorridorCollection)
                {
                    foreach (ObjectId corridorId in corridorCollection)
                    {
                        corridorIdsAndNames.Add(corridorId, NetApi.GetCivil3DObjectNameByObjectId(corridorId));
                    }
                }

                // Sorting uses CvxAlphanumericStringComparer on the names, not the default string
                // ordering.
                foreach (KeyValuePair<ObjectId, string> corridorIdAndName in corridorIdsAndNames.OrderBy(x => x.Value, new CvxAlphanumericStringComparer()))
                {
                    ObjectId corridorId = corridorIdAndName.Key;

                    // Ids that fail the validity check are skipped and get no row.
                    if (!NetApi.IsValidObjectId(corridorId)) { continue; }

                    // The "as" cast yields null for an object that is not a Corridor, and such ids
                    // are skipped.
                    using (Corridor corr = tr.GetObject(corridorId, OpenMode.ForRead) as Corridor)
                    {
                        if (corr == null) { continue; }

                        string[] itemDetails = NetApi.GetCorridorDetails(tr, corr, lStyle);

                        corridors.Add(corridorId, itemDetails);
                    }
                }

                foreach (KeyValuePair<ObjectId, string[]> corridor in corridors)
                {
                    // The corridor opened in the previous loop was disposed by its using block, so
                    // it is opened again in the same transaction to build the row and check
                    // violations.
                    using (Corridor corr = tr.GetObject(corridor.Key, OpenMode.ForRead) as Corridor)
                    {
                        // The row is keyed by the corridor handle string, with the image index
                        // chosen by SetImageIndexForCorridor and the reference flag taken from the
                        // corridor.
                        ListViewItem newItem = CvxListViewTools.CreateItemForConfigurableListView(0, NetApi.SetImageIndexForCorridor(tr, corr, false), corr.ObjectId, corridor.Value, preferencesStyle, lStyle.CorridorDataColumns, corr.IsReferenceObject, corr.Handle.ToString(), selectedColumns);

                        // An empty list is passed as the fourth argument to the violation check.
                        applyCorridorViolationsToListViewItem(tr, corr, newItem, new List<string>());

                        addedLvItems.Add(newItem);
                    }
                }
            }

            // The selectedObjectHandles and the corridor context menu are handed to the finalize
            // step together with the rows.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, addedLvItems, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvCorridorsMenu, lStyle.CorridorDataColumns, lStyle, statusStrip, totalsImage);

            // When corridorView_CalculatedLinks is empty, the section viewer is zoomed to its
            // extents: the offset range (max minus min offset) and the elevation range feed the
            // scales, the drag point moves to the viewer center and the view is redrawn with the
            // current search text.
            if (corridorView_CalculatedLinks.Count == 0)
            {
                CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(false, pBoxCorridorView, preferencesStyle.CorridorViewScaleExaggeration, corridorView_MaxOffset - corridorView_MinOffset, 100, corridorView_MinElevation, corridorView_MaxElevation, ref corridorView_HorizontalScale, ref corridorView_VerticalScale);
                corridorView_DragCoords = CvxViewerTools.GetViewerCenterPoint(pBoxCorridorView.Width, pBoxCorridorView.Height);
                redrawCorridorView(corridorView_DragCoords, corridorView_LastElevationDatum, false, cbCvSearchList.Text);
            }
        }

        /// <summary>
        /// Resets the code filter and both side toggle buttons, then lists the single corridor
        /// selected in the parent view as baseline rows, each followed by its region rows and each
        /// region's offset baseline rows. With no selection it returns before the tab titles are
        /// set; with several selected corridors no rows are added and the titles get zero baseline
        /// and region counts.
        /// </summary>
        private void fillCorridorRegionsListView(bool rebuildColumns, ListView myParentLv, ListView myContentLv, StatusStrip statusStrip, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            myContentLv.SelectedItems.Clear();
            cbCorridorCodeFilter.SelectedIndex = -1;
            cbCorridorCodeFilter.Items.Clear();
            // activeCorridorCodes is emptied together with the combo box so the two stay
            // index-aligned.
            activeCorridorCodes = [];
            btnCorridorCodesLeft.Checked = true;
            btnCorridorCodesRight.Checked = true;
            int[] selectedColumns = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.CorridorRegionDataColumns, false, CvxListViewContentType.CorridorBaselinesAndRegions, isEditable, statusStrip, lStyle, totalsImage);

            // Clears whatever the corridor viewer picture box had stored in its Tag.
            pBoxCorridorView.Tag = null;

            List<ObjectId> corridorIdsFromSelection = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(myParentLv);

            if (corridorIdsFromSelection.Count == 0) { return; }

            // The property-sets list is refilled here and its returned count is used as the third
            // tab title value.
            int pointCodesCount = addContentToPropertySetsListView();
            int baselinesCount = 0;
            int regionsCount = 0;

            if (corridorIdsFromSelection.Count == 1)
            {
                ObjectId corridorId = corridorIdsFromSelection[0];

                if (!NetApi.IsValidObjectId(corridorId)) { return; }

                var addedLvItems = new List<ListViewItem>();
                // Starts at -1 and is incremented before use, so the first baseline gets index 0.
                int baselineIndex = -1;

                using (Transaction tr = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    using (Corridor corr = tr.GetObject(corridorId, OpenMode.ForRead) as Corridor)
                    {
                        if (corr == null) { return; }

                        baselinesCount = corr.Baselines.Count;

                        foreach (Baseline baseline in corr.Baselines)
                        {
                            baselineIndex++;
                            int regionIndex;
                            // The out value regionIndex becomes the fourth Name field of the
                            // baseline row.
                            string[] baselineDetails = NetApi.GetCorridorBaselineDetails(tr, corr, baseline, lStyle, out regionIndex);
                            // Reference objects use a separate set of image indexes; baseline rows
                            // use 129 or 5, region rows 130 or 3, offset baseline rows 131 or 6.
                            int imgIndex = corr.IsReferenceObject ? 129 : 5;
                            // Baseline rows carry -1 for region and offset baseline, e.g. the
                            // third baseline with regionIndex 2 gets the Name "2|-1|-1|2".
                            string itemName = setNameForCorridorBaselineAndRegionListViewItem(baselineIndex, -1, -1, regionIndex);
                            // The first argument 0, 1 or 2 separates baseline, region and offset
                            // baseline rows; every row carries the corridor's own ObjectId, so
                            // only the Name tells the rows apart.
                            addedLvItems.Add(CvxListViewTools.CreateItemForConfigurableListView(0, imgIndex, corridorId, baselineDetails, preferencesStyle, lStyle.CorridorRegionDataColumns, corr.IsReferenceObject, itemName, selectedColumns));

                            int regionIndex2 = -1;

                            foreach (BaselineRegion region in baseline.BaselineRegions)
                            {
                                regionIndex2++;
                                int featureLinesCount;
                                string[] regionDetails = NetApi.GetCorridorRegionDetails(tr, corr, baseline, region, lStyle, out featureLinesCount);
                                int imgIndex2 = corr.IsReferenceObject ? 130 : 3;
                                // Region rows store their feature line count as the fourth field,
                                // e.g. the second region of the first baseline with 4 feature
                                // lines gets "0|1|-1|4".
                                itemName = setNameForCorridorBaselineAndRegionListViewItem(baselineIndex, regionIndex2, -1, featureLinesCount);
                                addedLvItems.Add(CvxListViewTools.CreateItemForConfigurableListView(1, imgIndex2, corridorId, regionDetails, preferencesStyle, lStyle.CorridorRegionDataColumns, corr.IsReferenceObject, itemName, selectedColumns));

                                // Offset baselines are read by position, and a read that throws is
                                // skipped without a row. Because the Name uses the loop index,
                                // later rows still point at their true position in
                                // region.OffsetBaselines.
                                for (int offsetBaselineIndex = 0; offsetBaselineIndex < region.OffsetBaselines.Count; offsetBaselineIndex++)
                                {
                                    OffsetBaseline offBl;

                                    try
                                    {
                                        offBl = region.OffsetBaselines[offsetBaselineIndex];
                                    }
                                    catch
                                    {
                                        continue;
                                    }

                                    int offsetFeaturelinesCount;
                                    // The out value offsetFeaturelinesCount becomes the fourth
                                    // Name field of the offset baseline row.
                                    string[] regionInfo = NetApi.GetCorridorOffsetBaselineDetails(tr, corr, offBl, lStyle, out offsetFeaturelinesCount);
                                    int imgIndex3 = corr.IsReferenceObject ? 131 : 6;
                                    itemName = setNameForCorridorBaselineAndRegionListViewItem(baselineIndex, regionIndex2, offsetBaselineIndex, offsetFeaturelinesCount);
                                    addedLvItems.Add(CvxListViewTools.CreateItemForConfigurableListView(2, imgIndex3, corridorId, regionInfo, preferencesStyle, lStyle.CorridorRegionDataColumns, corr.IsReferenceObject, itemName, selectedColumns));
                                }
                            }
                        }
                    }
                }

                // The corridor regions menu and the restored handles are passed along with the
                // collected rows.
                CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, addedLvItems, false, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvCorridorRegionsMenu, lStyle.CorridorRegionDataColumns, lStyle, statusStrip, totalsImage);

                // This reads lvCorridorRegions rather than the myContentLv parameter. When exactly
                // one row is selected, its fourth Name field becomes regionsCount; if that field
                // does not parse, the count stays 0.
                if (lvCorridorRegions.SelectedItems.Count == 1)
                {
                    string[] parameters = lvCorridorRegions.SelectedItems[0].Name.ToString().Split('|');

                    if (parameters.Length >= 4 && int.TryParse(parameters[3], out int regionAmountForProgressBar))
                    {
                        regionsCount = regionAmountForProgressBar;
                    }
                }
            }

            // Runs for any non-empty parent selection, including the multi-selection case where
            // both counts are 0.
            setCorridorTabPageTitles(baselinesCount, regionsCount, pointCodesCount);
        }

        /// <summary>
        /// Builds the pipe-separated row Name that fillCorridorCodeFilterComboBox and the row-count
        /// logic above split again; for example, (1, 0, 2, 7) gives "1|0|2|7", with -1 marking
        /// unused levels.
        /// </summary>
        private static string setNameForCorridorBaselineAndRegionListViewItem(int baselineIndex, int regionIndex, int offsetBaselineIndex, int featureLineCount)
        {
            return string.Format("{0}|{1}|{2}|{3}", baselineIndex.ToString(), regionIndex.ToString(), offsetBaselineIndex.ToString(), featureLineCount.ToString());
        }

        /// <summary>
        /// Clears the code filter, disables the side buttons and empties the points list and the
        /// virtual lines list. For a single selected row it then loads that row's feature line
        /// codes with their counts into the combo box.
        /// </summary>
        private void fillCorridorCodeFilterComboBox(ListView myCorridorRegionsLv)
        {
            cbCorridorCodeFilter.SelectedIndex = -1;
            cbCorridorCodeFilter.Items.Clear();
            activeCorridorCodes = [];
            btnCorridorCodesLeft.Enabled = false;
            btnCorridorCodesRight.Enabled = false;

            lvCorridorPoints.Items.Clear();
            // The lines view runs in virtual mode, so it is emptied by setting its virtual size to
            // 0 and invalidating it rather than clearing Items.
            lvCorridorLines.VirtualListSize = 0;
            lvCorridorLines.Invalidate();

            if (myCorridorRegionsLv.SelectedItems.Count != 1) { return; }

            ObjectId corridorId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(myCorridorRegionsLv);

            if (!NetApi.IsValidObjectId(corridorId)) { return; }

            // A row without a Name is ignored, since the indexes below come from it.
            if (string.IsNullOrEmpty(myCorridorRegionsLv.SelectedItems[0].Name)) { return; }
                
            string[] nameValues = myCorridorRegionsLv.SelectedItems[0].Name.Split('|');
            // Convert.ToInt32 throws on a non-numeric field; a value of -1 marks a level the row
            // does not have, e.g. a baseline row yields region -1 and offset -1.
            int iBaseline = Convert.ToInt32(nameValues[0]);
            int iRegion = Convert.ToInt32(nameValues[1]);
            int iOffsetBaseline = Convert.ToInt32(nameValues[2]);

            Dictionary<string, int> codes;

            // The transaction is only read from and is disposed without a commit.
            using (Transaction tr = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                codes = NetApi.GetCorridorBaselineFeaturelineCodes(tr, corridorId, iBaseline, iRegion, iOffsetBaseline);
            }

            // Both arrays stay empty when no codes are returned, which leaves the combo box empty
            // and the side buttons disabled.
            string[] codesArray = [];
            string[] codesArray2 = [];

            if (codes.Count > 0)
            {
                // Both arrays are one longer than the code count because slot 0 is the show-all
                // entry, so combo index i matches activeCorridorCodes[i].
                codesArray = new string[codes.Count + 1];
                codesArray2 = new string[codes.Count + 1];
                int totalAmount = 0;

                foreach (KeyValuePair<string, int> codeAndValue in codes)
                {
                    totalAmount += codeAndValue.Value;
                }

                codesArray[0] = string.Empty;
                // The show-all label carries the sum of all code counts, e.g. codes A=4 and B=2
                // give the localized text followed by "  (6)".
                codesArray2[0] = Localizer.GetString("EXUI_Show_All") + "  (" + totalAmount.ToString() + ")";
                int iCode = 0;

                foreach (KeyValuePair<string, int> codeAndValue in codes)
                {
                    iCode++;
                    // activeCorridorCodes keeps the bare code while the combo text adds its count,
                    // e.g. "A" and "A  (4)", and slot 0 holds an empty string.
                    codesArray[iCode] = codeAndValue.Key;
                    codesArray2[iCode] = codeAndValue.Key + "  (" + codeAndValue.Value.ToString() + ")";
                }

                cbCorridorCodeFilter.Items.AddRange(codesArray2);
                setToolStripComboBoxWidth(tsCorridorLines, cbCorridorCodeFilter);
                activeCorridorCodes = codesArray;
                btnCorridorCodesLeft.Enabled = true;
                btnCorridorCodesRight.Enabled = true;
                // Index 0 is selected only after the items, activeCorridorCodes and the buttons
                // are all in place.
                cbCorridorCodeFilter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows a prepared list of corridor lines in virtual mode, turning each line into a string
        /// array with ToArray(lStyle). It optionally empties the points view first; no selection is
        /// restored, because an empty handle array is passed.
        /// </summary>
        private void fillCorridorLinesListView(bool rebuildColumns, ListView myContentLv, StatusStrip statusStrip, List<CvxCorridorLine> linesList, bool clearPointsLv, LayoutStyle lStyle, bool isEditable)
        {
            if (clearPointsLv)
            {
                lvCorridorPoints.BeginUpdate();
                lvCorridorPoints.Items.Clear();
                lvCorridorPoints.EndUpdate();
            }

            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.CorridorLineDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.CorridorFeatureLines, isEditable, statusStrip, lStyle, totalsImage);
            FinalizeListViewContentInVirtualMode(myContentLv, statusStrip, linesList.Select(o => o.ToArray(lStyle)), linesList.Count, preferencesStyle.UiAutoResizeColumns, [], true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.CorridorFeatureLines, lStyle.CorridorLineDataColumns);
        }

        /// <summary>
        /// Fills the points view for the one line selected in the parent view, which is looked up
        /// by its index in corridorLines_forMainUI. That list must therefore be in the same order
        /// as the parent view's rows.
        /// </summary>
        private void fillCorridorPointsListView(bool rebuildColumns, ListView myParentLv, ListView myContentLv, ObjectId comparedId, LayoutStyle lStyle, bool isEditable)
        {
            var addedLvItems = new List<ListViewItem>();

            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.CorridorPointDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.CorridorFeatureLinePoints, isEditable, null, lStyle, totalsImage);

            // The view has already been reset, so it stays empty unless exactly one line is
            // selected.
            if (myParentLv.SelectedIndices.Count != 1) { return; }

            CvxCorridorLine cvxCorridorLine = corridorLines_forMainUI[myParentLv.SelectedIndices[0]];

            // Baseline lines read baseline points by baseline, region and offset baseline index;
            // other lines also pass their UniqueFeatureLineIndex.
            if (cvxCorridorLine.IsBaseline)
            {
                List<CvxCorridorLinePoint> pointList = new List<CvxCorridorLinePoint>();

                using (Transaction tr = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    pointList = NetApi.GetCorridorBaselinePoints(tr, cvxCorridorLine.CorridorId, cvxCorridorLine.BaselineIndex, cvxCorridorLine.RegionIndex, cvxCorridorLine.OffsetBaselineIndex, lStyle);
                    // Each point list is extended with data about the compared object comparedId
                    // before the rows are built.
                    NetApi.AddComparedObjectToCorridorFeatureLinePointsList(tr, comparedId, pointList);
                }

                foreach (CvxCorridorLinePoint clp in pointList)
                {
                    addedLvItems.Add(clp.ToListViewItem(lStyle, preferencesStyle, isEditable));
                }
            }
            else
            {
                List<CvxCorridorLinePoint> pointList = new List<CvxCorridorLinePoint>();

                using (Transaction tr = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    pointList = NetApi.GetCorridorFeaturelinePointsListByBaselineAndRegion(tr, cvxCorridorLine.CorridorId, cvxCorridorLine.BaselineIndex, cvxCorridorLine.RegionIndex, cvxCorridorLine.OffsetBaselineIndex, cvxCorridorLine.UniqueFeatureLineIndex, lStyle);
                    NetApi.AddComparedObjectToCorridorFeatureLinePointsList(tr, comparedId, pointList);
                }

                foreach (CvxCorridorLinePoint clp in pointList)
                {
                    addedLvItems.Add(clp.ToListViewItem(lStyle, preferencesStyle, isEditable));
                }
            }

            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, addedLvItems, false, 0, preferencesStyle.UiAutoResizeColumns, [], true, lvCorridorPointsMenu, lStyle.CorridorPointDataColumns, lStyle, null, totalsImage);

            // The first point is selected whenever any rows exist.
            if (myContentLv.Items.Count > 0)
                myContentLv.Items[0].Selected = true;
        }
        #endregion

        #region FILL POINT GROUP LIST VIEW

        /// <summary>
        /// Lists the drawing's point groups sorted by name, keyed by handle and always with image
        /// index 14. Unlike the corridor and surface lists, repeated ids are skipped with
        /// ContainsKey instead of throwing.
        /// </summary>
        private void fillPointGroupListView(bool rebuildColumns, ListView myContentLv, TabControl subObjectTabCtrl, StatusStrip statusStrip, string[] selectedObjectHandles, LayoutStyle lStyle, bool isEditable)
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;

            if (civilDoc == null) { return; }

            CvxListViewTools.ClearSubObjectListViews(subObjectTabCtrl, lStyle, totalsImage);
            int[] selectedColumns = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.PointGroupDataColumns, false, CvxListViewContentType.PointGroups, isEditable, statusStrip, lStyle, totalsImage);
            var addedLvItems = new List<ListViewItem>();

            using (Transaction tr = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                Dictionary<ObjectId, string> pointGroupIdsAndNames = new Dictionary<ObjectId, string>();

                foreach (ObjectId pntGrp in civilDoc.PointGroups)
                {
                    if (!pointGroupIdsAndNames.ContainsKey(pntGrp))
                    {
                        pointGroupIdsAndNames.Add(pntGrp, NetApi.GetPointGroupNameByObjectId(pntGrp));
                    }
                }
                
                foreach (KeyValuePair<ObjectId, string> pointGroupIdAndName in pointGroupIdsAndNames.OrderBy(x => x.Value, new CvxAlphanumericStringComparer()))
                {
                    ObjectId pntGrp = pointGroupIdAndName.Key;

                    if (!NetApi.IsValidObjectId(pntGrp)) { continue; }

                    // Details are read by id before the group is opened; the row is added even
                    // when the cast to PointGroup fails, only without the violation check.
                    string[] itemDetails = NetApi.GetPointGroupPropertiesByObjectId(tr, pntGrp, lStyle);
                    ListViewItem newItem = CvxListViewTools.CreateItemForConfigurableListView(0, 14, pntGrp, itemDetails, preferencesStyle, lStyle.PointGroupDataColumns, false, pntGrp.Handle.ToString(), selectedColumns);
                    
                    using (PointGroup civPntGropup = tr.GetObject(pntGrp, OpenMode.ForRead) as PointGroup)
                    {
                        if (civPntGropup != null)
                        {
                            applyPointGroupViolationsToListViewItem(tr, civPntGropup, newItem, []);
                        }
                    }

                    addedLvItems.Add(newItem);
                }
            }

            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, addedLvItems, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvPointGroupsMenu, lStyle.PointGroupDataColumns, lStyle, statusStrip, totalsImage);
        }
        #endregion

        #region FILL COGO POINTS LIST VIEW

        /// <summary>
        /// Shows a prepared COGO point list in virtual mode without a status strip, restoring the
        /// given handles.
        /// </summary>
        private void fillCogoPointsListView(bool rebuildColumns, ListView myContentLv, List<CvxCogoPoint> pointsList, LayoutStyle lStyle, string[] selectedObjectHandles, bool isEditable)
        {
            CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.CogoPointDataColumns, preferencesStyle.UiShowGridLines, CvxListViewContentType.CogoPoints, isEditable, null, lStyle, totalsImage);
            FinalizeListViewContentInVirtualMode(myContentLv, null, pointsList.Select(o => o.ToArray(lStyle)), pointsList.Count, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, true, lvVirtualModeContentMenu, lStyle, CvxListViewContentType.CogoPoints, lStyle.CogoPointDataColumns);
        }
        #endregion

        #region FILL SURFACE LIST VIEW

        /// <summary>
        /// Lists surfaces sorted by name, with one flag per surface kind. A surface whose kind flag
        /// is false, or that matches none of the four tested types, gets no row. The checks run in
        /// the order TIN, grid, grid volume, TIN volume, and only the first match builds a row.
        /// </summary>
        private void fillSurfaceListView(bool rebuildColumns, ListView myContentLv, TabControl subObjectTabCtrl, StatusStrip statusStrip, string[] selectedObjectHandles, ContextMenuStrip myMenu, bool showTinSurfaces, bool showGridSurfaces, bool showTinVolumeSurfaces, bool showGridVolumeSurfaces, bool applySelection, LayoutStyle lStyle, bool isEditable)
        {
            CivilDocument civilDoc = CivilApplication.ActiveDocument;

            if (civilDoc == null) { return; }

            CvxListViewTools.ClearSubObjectListViews(subObjectTabCtrl, lStyle, totalsImage);
            int[] selectedColumns = CvxListViewTools.InitializeListViewContentUpdate(myContentLv, rebuildColumns, lStyle.SurfaceDataColumns, false, CvxListViewContentType.Surfaces, isEditable, statusStrip, lStyle, totalsImage);
            var addedLvItems = new List<ListViewItem>();

            using (Transaction tr = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // Names are collected first, as with corridors; Dictionary.Add throws on a
                // repeated id.
                Dictionary<ObjectId, string> surfaceIdsAndNames = new Dictionary<ObjectId, string>();

                using (ObjectIdCollection surfaceIds = civilDoc.GetSurfaceIds())
                {
                    foreach (ObjectId surfaceId in surfaceIds)
                    {
                        surfaceIdsAndNames.Add(surfaceId, NetApi.GetCivil3DObjectNameByObjectId(surfaceId));
                    }
                }

                foreach (KeyValuePair<ObjectId, string> surfaceIdAndName in surfaceIdsAndNames.OrderBy(x => x.Value, new CvxAlphanumericStringComparer()))
                {
                    ObjectId surfaceId = surfaceIdAndName.Key;

                    if (!NetApi.IsValidObjectId(surfaceId)) { continue; }
                    
                    ListViewItem newItem = new ListViewItem();

                    // ObjectId.GetObject opens the surface through the transaction started above;
                    // a non-Surface object becomes null and fails every type test.
                    using (Surface surface = surfaceId.GetObject(OpenMode.ForRead) as Surface)
                    {
                        if ((surface is TinSurface) && showTinSurfaces)
                        {
                            // The Key array's first entry is used as the row image index, and the
                            // Value array supplies the column texts.
                            KeyValuePair<int[], string[]> itemDetails = NetApi.GetTinSurfaceDetailsBySurface(tr, surface, lStyle);
                            newItem = CvxListViewTools.CreateItemForConfigurableListView(0, itemDetails.Key[0], surfaceId, itemDetails.Value, preferencesStyle, lStyle.SurfaceDataColumns, surface.IsReferenceObject, surface.Handle.ToString(), selectedColumns);

                            applySurfaceViolationsToListViewItem(tr, surface, newItem, []);

                            addedLvItems.Add(newItem);
                        }
                        else if ((surface is GridSurface) && showGridSurfaces)
                        {
                            KeyValuePair<int[], string[]> itemDetails = NetApi.GetGridSurfaceDetailsBySurface(tr, surface, lStyle);
                            newItem = CvxListViewTools.CreateItemForConfigurableListView(0, itemDetails.Key[0], surfaceId, itemDetails.Value, preferencesStyle, lStyle.SurfaceDataColumns, surface.IsReferenceObject, surface.Handle.ToString(), selectedColumns);

                            applySurfaceViolationsToListViewItem(tr, surface, newItem, []);

                            addedLvItems.Add(newItem);
                        }
                        else if ((surface is GridVolumeSurface) && showGridVolumeSurfaces)
                        {
                            KeyValuePair<int[], string[]> itemDetails = NetApi.GetGridVolumeSurfaceDetailsBySurface(tr, surface, lStyle);
                            newItem = CvxListViewTools.CreateItemForConfigurableListView(0, itemDetails.Key[0], surfaceId, itemDetails.Value, preferencesStyle, lStyle.SurfaceDataColumns, surface.IsReferenceObject, surface.Handle.ToString(), selectedColumns);

                            applySurfaceViolationsToListViewItem(tr, surface, newItem, []);

                            addedLvItems.Add(newItem);
                        }
                        else if ((surface is TinVolumeSurface) && showTinVolumeSurfaces)
                        {
                            KeyValuePair<int[], string[]> itemDetails = NetApi.GetTinVolumeSurfaceDetailsBySurface(tr, surface, lStyle);
                            newItem = CvxListViewTools.CreateItemForConfigurableListView(0, itemDetails.Key[0], surfaceId, itemDetails.Value, preferencesStyle, lStyle.SurfaceDataColumns, surface.IsReferenceObject, surface.Handle.ToString(), selectedColumns);

                            applySurfaceViolationsToListViewItem(tr, surface, newItem, []);

                            addedLvItems.Add(newItem);
                        }
                    }
                }
            }

            // applySelection and the caller's menu are passed through, so whether the given
            // handles are applied is left to the caller.
            CvxListViewTools.FinalizeListViewContentUpdate(myContentLv, addedLvItems, true, 0, preferencesStyle.UiAutoResizeColumns, selectedObjectHandles, applySelection, myMenu, lStyle.SurfaceDataColumns, lStyle, statusStrip, totalsImage);
        }
        #endregion
    }
}
