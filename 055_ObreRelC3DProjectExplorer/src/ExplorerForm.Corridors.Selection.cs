/*
 * Handles selection and filter changes on the corridor tab and keeps the feature-line list,
 * station list, search list and corridor view in step with them. The code-filter combobox and the
 * left/right side toggles share one pipeline. It reads the selected corridor, decodes the selected
 * region item's Name into baseline, region and offset-baseline indexes, builds a code filter and a
 * side filter, queries feature lines inside a read transaction, and refills lvCorridorLines from
 * corridorLines_forMainUI. Corridor and corridor-point selections go through a timer that is
 * stopped when it ticks, so a burst of selection events is handled once. A region selection
 * refreshes the code filter, the feature-line tab title, the station combobox, and then the
 * corridor view content, zoom and drag centre, in that order.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        /// <summary>
        /// Reruns the feature-line query when a code is picked. Unlike the side toggles, this
        /// handler does not check how many corridors are selected.
        /// </summary>
        private void cbCorridorCodeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exit if no item is selected
            if (this.cbCorridorCodeFilter.SelectedIndex == -1) return;

            ObjectId selectedCorridorId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvCorridors);
            // Only the first three indexes are needed here; the feature-line count is discarded.
            // If no single tagged region is selected, the defaults are baseline 0, region -1 and
            // offset baseline -1.
            this.getBaselineAndRegionIndexesFromRegionListViewItem(out int corridorBaselineIndex,
                                                                   out int corridorRegionIndex,
                                                                   out int corridorOffsetBaselineIndex,
                                                                   out int __);
            // Yields either an empty array or a one-element array holding the chosen code.
            string[] currentCorridorCodeFilter = ExplorerForm.getCurrentCorridorCodeFilter(this.cbCorridorCodeFilter.SelectedIndex, this.activeCorridorCodes);
            // The side filter is 1 for right only, -1 for left only, 2 for neither, and 0 when
            // both toggles are checked.
            int sideFilter = this.getCorridorSideFilterFromUI();

            // The transaction is used only to read the corridor and is never committed.
            using (Transaction myCorridorLinesTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                this.corridorLines_forMainUI = NetApi.GetCorridorFeatureLinesByBaselineIndex(myCorridorLinesTransaction, selectedCorridorId, corridorBaselineIndex, corridorRegionIndex, corridorOffsetBaselineIndex, currentCorridorCodeFilter, sideFilter, this.layoutStyle_explorerUI, true, false);
            }
            // The list view is filled after the transaction block, from the list cached in
            // corridorLines_forMainUI.
            this.fillCorridorLinesListView(false, this.lvCorridorLines, ssCorridorLines, this.corridorLines_forMainUI, true, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
        }

        /// <summary>
        /// Turns a combobox index into the code filter array. For example, codes {"Top","Datum"}
        /// with index 1 give {"Datum"}. Index 2, index -1 (nothing selected), an empty codes array,
        /// or a null or empty entry at the index all give an empty array. A null codes array throws
        /// when Length is read.
        /// </summary>
        private static string[] getCurrentCorridorCodeFilter(int myIndex, string[] corridorCodesArray)
        {
            List<string> codes = new List<string>(); // Initializing the list

            // Validate bounds
            if (corridorCodesArray.Length < 1 || myIndex < 0)
            {
                return codes.ToArray();
            }

            if (myIndex > corridorCodesArray.Length - 1)
            {
                return codes.ToArray();
            }

            if (string.IsNullOrEmpty(corridorCodesArray[myIndex]))
            {
                return codes.ToArray();
            }
            if (myIndex < 0)
            {
                return codes.ToArray();
            }

            // Add the valid string to the list
            if (corridorCodesArray.Length >= myIndex + 1)
            {
                // Reaching this point means the index is in range and its entry is non-empty, so
                // exactly one code is added.
                codes.Add(corridorCodesArray[myIndex]);
            }

            return codes.ToArray();
        }

        /// <summary>
        /// Requires exactly one selected corridor; otherwise the toggle change is ignored. The side
        /// filter is read from the current state of both toggles, so this handler and the
        /// right-side handler produce the same query for the same pair of states.
        /// </summary>
        private void btnCorridorCodesLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (this.lvCorridors.SelectedItems.Count != 1) return;

            ObjectId selectedCorridorId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvCorridors);
            this.getBaselineAndRegionIndexesFromRegionListViewItem(out int corridorBaselineIndex,
                                                                   out int corridorRegionIndex,
                                                                   out int corridorOffsetBaselineIndex,
                                                                   out int __);

            // A combobox SelectedIndex of -1 gives an empty code filter.
            string[] currentCorridorCodeFilter = ExplorerForm.getCurrentCorridorCodeFilter(this.cbCorridorCodeFilter.SelectedIndex, this.activeCorridorCodes);
            int sideFilter = this.getCorridorSideFilterFromUI();

            using (Transaction myCorridorLinesTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                this.corridorLines_forMainUI = NetApi.GetCorridorFeatureLinesByBaselineIndex(myCorridorLinesTransaction, selectedCorridorId, corridorBaselineIndex, corridorRegionIndex, corridorOffsetBaselineIndex, currentCorridorCodeFilter, sideFilter, this.layoutStyle_explorerUI, true, false);
            }

            this.fillCorridorLinesListView(false, this.lvCorridorLines, ssCorridorLines, this.corridorLines_forMainUI, true, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
        }

        /// <summary>
        /// Mirrors the left-toggle handler, including the single-corridor check.
        /// </summary>
        private void btnCorridorCodesRight_CheckedChanged(object sender, EventArgs e)
        {
            if (this.lvCorridors.SelectedItems.Count != 1) return;

            ObjectId selectedCorridorId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvCorridors);
            this.getBaselineAndRegionIndexesFromRegionListViewItem(out int corridorBaselineIndex,
                                                                   out int corridorRegionIndex,
                                                                   out int corridorOffsetBaselineIndex,
                                                                   out int __);

            string[] currentCorridorCodeFilter = ExplorerForm.getCurrentCorridorCodeFilter(this.cbCorridorCodeFilter.SelectedIndex, this.activeCorridorCodes);
            int sideFilter = this.getCorridorSideFilterFromUI();

            using (Transaction myCorridorLinesTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                this.corridorLines_forMainUI = NetApi.GetCorridorFeatureLinesByBaselineIndex(myCorridorLinesTransaction, selectedCorridorId, corridorBaselineIndex, corridorRegionIndex, corridorOffsetBaselineIndex, currentCorridorCodeFilter, sideFilter, this.layoutStyle_explorerUI, true, false);
            }

            this.fillCorridorLinesListView(false, this.lvCorridorLines, ssCorridorLines, this.corridorLines_forMainUI, true, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
        }

        /// <summary>
        /// Decodes the selected region item's Name, expected as four '|'-separated integers:
        /// baseline, region, offset baseline and feature-line count. For example, "2|0|-1|15" gives
        /// 2, 0, -1 and 15. The Tag is tested for null but the Name is what gets parsed; fewer than
        /// four parts or non-numeric text makes int.Parse or the indexer throw.
        /// </summary>
        private void getBaselineAndRegionIndexesFromRegionListViewItem(out int baselineIndex, out int regionIndex, out int offsetBaselineIndex, out int featureLineCount)
        {
            // Defaults apply when zero or several regions are selected, or when the selected item
            // has no Tag.
            baselineIndex = 0;
            regionIndex = -1;
            offsetBaselineIndex = -1;
            featureLineCount = 0;

            if (this.lvCorridorRegions.SelectedItems.Count == 1)
            {
                if (this.lvCorridorRegions.SelectedItems[0].Tag != null)
                {
                    string[] splits = this.lvCorridorRegions.SelectedItems[0].Name.Split('|');
                    baselineIndex = int.Parse(splits[0]);
                    regionIndex = int.Parse(splits[1]);
                    offsetBaselineIndex = int.Parse(splits[2]);
                    featureLineCount = int.Parse(splits[3]);
                }
            }
        }

        /// <summary>
        /// Maps the two toggle states to the side filter. For example, left unchecked and right
        /// checked gives 1, and both checked falls through every branch and stays 0.
        /// </summary>
        private int getCorridorSideFilterFromUI()
        {
            int sideFilter = 0;
            if (this.btnCorridorCodesLeft.Checked == false && this.btnCorridorCodesRight.Checked == true)
            {
                sideFilter = 1;
            }
            else if (this.btnCorridorCodesLeft.Checked == true && this.btnCorridorCodesRight.Checked == false)
            {
                sideFilter = -1;
            }
            else if (this.btnCorridorCodesLeft.Checked == false && this.btnCorridorCodesRight.Checked == false)
            {
                sideFilter = 2;
            }

            return sideFilter;
        }

        private void lvCorridors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Starts the debounce timer instead of reacting to each intermediate selection change.
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvCorridorsSelectionManager);
        }
        private void timerLvCorridorsSelectionManager_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes each tick handle a selection burst once.
            CvxListViewTools.StopListViewSelectionTimer(timerLvCorridorsSelectionManager);

            // Clear the global variables that track links, points, and shapes
            this.clearCorridorGlobalParameters();

            // Check compare indicator
            revalidateComparedObjectDetails(this.ddCorridorCompareTo);

            // With no corridor selected, the sub-object lists, tab titles and view are reset and
            // the view is redrawn at the viewer centre.
            if (this.lvCorridors.SelectedItems.Count == 0)
            {
                // Clear the ListViews unique to this tabpage
                CvxListViewTools.ClearSubObjectListViews(this.tCtrlCorridors, this.layoutStyle_explorerUI, this.totalsImage);

                // Update Tab Page Titles
                this.setCorridorTabPageTitles(0, 0, 0);

                // Corridor View Sections: set dragx and dragy back to defaults
                this.corridorView_DragCoords = CvxViewerTools.GetViewerCenterPoint(this.pBoxCorridorView.Width, this.pBoxCorridorView.Height);
                // The view is redrawn with the last elevation datum and the current search text.
                this.redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, this.cbCvSearchList.Text);
            }

            // Clear the global listviews
            this.updateCorridorPartListViews(new string[] { }, new string[] { }, new string[] { });

            // Enable or disable the main toolbar controls
            this.enableCorridorsMainToolbarControls((NetApi.IsValidObjectId(CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvCorridors))));
        }
        /// <summary>
        /// The order of steps matters here. The station combobox is rebuilt before the view content
        /// is fetched, because that fetch reads cbCvStationList.SelectedIndex. The zoom then uses
        /// the corridorView offset and elevation fields as they stand after the content call. The
        /// cast of ddCorridorCompareTo.Tag requires the Tag to hold an ObjectId.
        /// </summary>
        private void lvCorridorRegions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fill Code Filter Combobox
            if (this.tCtrlCorridors.SelectedTab == this.tPageCorridorFeaturelines)
            {
                // The code filter is only rebuilt while the feature-lines tab is showing.
                // Otherwise an empty list is passed so the grid refreshes without querying.
                this.fillCorridorCodeFilterComboBox(this.lvCorridorRegions);
            }
            else
            {
                // No objectids to search...fill the subordinate listview with an empty list to refresh the gridview using recently saved changes
                this.fillCorridorLinesListView(false, this.lvCorridorLines, ssCorridorLines, new List<CvxCorridorLine>(), true, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
            }

            // Get current listview selected count
            this.getBaselineAndRegionIndexesFromRegionListViewItem(out int _,
                                                                   out int __,
                                                                   out int ___,
                                                                   out int myFeaturelineCount);

            // Set the tabpage titles
            setTabPageLabel(this.tPageCorridorFeaturelines, 16, string.Format(Localizer.GetString("UI_CategoryName_And_Count_0_1"),
                                                                                    Localizer.GetString("UITP_CorridorFeatureLines"),
                                                                                    myFeaturelineCount.ToString()));

            // Check compare indicator
            revalidateComparedObjectDetails(this.ddCorridorCompareTo);

            // ------------ Update Corridor View Cmbx --------------
            this.populate_cbCvStationList(this.lvCorridorRegions);  // Enables or disables cmbx depending on count, and can change selection

            // Corridor View Sections: Ask the corridor to get a list of links, shapes, and points that pass near the chosen station
            this.getCorridorViewContentAtStationIndex(this.cbCvSearchList.Text, this.cbCvStationList.SelectedIndex, true, (ObjectId)this.ddCorridorCompareTo.Tag);

            // Corridor View Sections: Set the viewer extents
            CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(false,
                                                    this.pBoxCorridorView,
                                                    this.preferencesStyle.CorridorViewScaleExaggeration,
                                                    this.corridorView_MaxOffset - this.corridorView_MinOffset,
                                                    100,
                                                    this.corridorView_MinElevation,
                                                    this.corridorView_MaxElevation,
                                                    ref this.corridorView_HorizontalScale,
                                                    ref this.corridorView_VerticalScale);

            // Reset last drag coordinate
            this.corridorView_DragCoords = CvxViewerTools.GetViewerCenterPoint(this.pBoxCorridorView.Width, this.pBoxCorridorView.Height);

            // Force recalc of relative center point, which will be 0 since no drag has occurred yet
            this.redrawCorridorView(this.corridorView_DragCoords, this.corridorView_LastElevationDatum, false, this.cbCvSearchList.Text);
        }

        /// <summary>
        /// Rebuilds the station combobox for the selected region item. The SelectedIndexChanged
        /// handler is detached during the clear so that neither setting -1 nor clearing triggers a
        /// station change. It is reattached before any early return, so every exit leaves it
        /// attached.
        /// </summary>
        private void populate_cbCvStationList(ListView myCorridorRegionsLv)
        {
            // Get the list of stations from the selected corridor baseline

            // Initial array for parameters
            double[] myStations = new double[] { };

            // Disable the event handler and clear the existing combobox
            this.cbCvStationList.SelectedIndexChanged -= this.cbCvStationList_SelectedIndexChanged;
            this.cbCvStationList.SelectedIndex = -1;
            this.cbCvStationList.Items.Clear();
            this.cbCvStationList.SelectedIndexChanged += this.cbCvStationList_SelectedIndexChanged;

            // Exit if more than one object selected
            if (myCorridorRegionsLv.SelectedItems.Count != 1) return;

            // The corridor id comes from the region list view item, not from lvCorridors.
            ObjectId myCorridorId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(myCorridorRegionsLv);
            if (!NetApi.IsValidObjectId(myCorridorId)) return;

            if (string.IsNullOrEmpty(myCorridorRegionsLv.SelectedItems[0].Name)) return;

            // Only the first two parts of the Name, the baseline and region indexes, are used
            // here.
            string[] splits = myCorridorRegionsLv.SelectedItems[0].Name.Split('|');
            int myBaselineIndex = System.Convert.ToInt32(splits[0]);
            int myRegionIndex = System.Convert.ToInt32(splits[1]);

            using (Transaction myMainTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                // The as cast yields null for an object that is not a Corridor, and the method
                // then exits without filling stations.
                using (Corridor myCorridor = myMainTransaction.GetObject(myCorridorId, OpenMode.ForRead) as Corridor)
                {
                    // Exit if object cannot be opened
                    if (myCorridor == null) return;

                    // Get a baseline object
                    Baseline myCorridorBaseline = myCorridor.Baselines[myBaselineIndex];
                    if (myCorridorBaseline == null) return;

                    // Validate regions
                    if ((myRegionIndex >= 0) && (myRegionIndex < myCorridorBaseline.BaselineRegions.Count))
                    {
                        BaselineRegion myBaselineRegion = myCorridorBaseline.BaselineRegions[myRegionIndex];
                        if (myBaselineRegion != null)
                        {
                            myStations = myBaselineRegion.SortedStations();
                        }
                    }
                    else
                    {
                        myStations = myCorridorBaseline.SortedStations();
                    }
                }
            }

            // The handler is detached again so that filling the list and choosing the initial
            // station do not raise a station change; the caller fetches the view content
            // explicitly afterwards.
            this.cbCvStationList.SelectedIndexChanged -= this.cbCvStationList_SelectedIndexChanged;
            foreach (double myStation in myStations)
            {
                // Stations are formatted with the layout's display format under the invariant
                // culture, so the text does not depend on the user's locale.
                this.cbCvStationList.Items.Add(myStation.ToString(this.layoutStyle_explorerUI.StrStationDisplayFormat, CultureInfo.InvariantCulture));
            }

            // Select a station if any were found
            if (this.cbCvStationList.Items.Count > 0)
            {
                // Check if there is a station filter for this object
                if (this.corridor_StationFilters.TryGetValue(myCorridorId, out KeyValuePair<int, int> myConfiguration) &&
                    myBaselineIndex.Equals(myConfiguration.Key) &&
                    myConfiguration.Value < this.cbCvStationList.Items.Count)
                {
                    this.cbCvStationList.SelectedIndex = myConfiguration.Value;
                }
                else
                {
                    this.cbCvStationList.SelectedIndex = 0;
                }
            }
            this.cbCvStationList.SelectedIndexChanged += this.cbCvStationList_SelectedIndexChanged;
        }

        /// <summary>
        /// Collects the distinct search strings for the search type stored in ddCvSearchBy.Tag,
        /// drawn from the cached calculated links, points or shapes of the corridor view. It
        /// appends them to cbCvSearchList sorted, and optionally sets its text.
        /// </summary>
        private void populate_cbCvSearchList(bool updateText)
        {
            List<string> searchStrings = new List<string>();
            string optimalSelection;

            // The Tag must hold a CvxCorridorViewSearchType. A value matching none of the cases
            // leaves the list empty.
            CvxCorridorViewSearchType mySearchType = (CvxCorridorViewSearchType)this.ddCvSearchBy.Tag;

            // Collect the unique search strings for the chosen search type
            switch (mySearchType)
            {
                case CvxCorridorViewSearchType.LinkCodes:
                    foreach (CvxCalculatedLink myCalculatedLink in this.corridorView_CalculatedLinks)
                    {
                        foreach (string code in myCalculatedLink.LinkCodes)
                        {
                            // Duplicates are tested case-insensitively, so "Top" and "TOP" are
                            // listed once, under whichever spelling comes first.
                            if (!searchStrings.Contains(code, StringComparer.OrdinalIgnoreCase))
                            {
                                searchStrings.Add(code);
                            }
                        }
                    }
                    break;
                case CvxCorridorViewSearchType.PointCodes:
                    foreach (CvxCalculatedPoint myCalculatedPoint in this.corridorView_CalculatedPoints)
                    {
                        foreach (string code in myCalculatedPoint.PointCodes)
                        {
                            if (!searchStrings.Contains(code, StringComparer.OrdinalIgnoreCase))
                            {
                                searchStrings.Add(code);
                            }
                        }
                    }
                    break;
                case CvxCorridorViewSearchType.ShapeCodes:
                    foreach (CvxCalculatedShape myCalculatedShape in this.corridorView_CalculatedShapes)
                    {
                        foreach (string code in myCalculatedShape.ShapeCodes)
                        {
                            if (!searchStrings.Contains(code, StringComparer.OrdinalIgnoreCase))
                            {
                                searchStrings.Add(code);
                            }
                        }
                    }
                    break;
                // Subassembly names are taken from the calculated links only.
                case CvxCorridorViewSearchType.SubAssemblyNames:
                    foreach (CvxCalculatedLink myCalculatedLink in this.corridorView_CalculatedLinks)
                    {
                        if (!searchStrings.Contains(myCalculatedLink.SubassemblyName, StringComparer.OrdinalIgnoreCase))
                        {
                            searchStrings.Add(myCalculatedLink.SubassemblyName);
                        }
                    }
                    break;
            }

            // Set optimalSelection to first entry
            optimalSelection = string.Empty;
            if (searchStrings.Count > 0)
            {
                // The default selection is the first string encountered, taken before sorting, so
                // it need not be alphabetically first.
                optimalSelection = searchStrings[0];
            }

            // The sort uses the default string comparer, which is culture-sensitive.
            searchStrings.Sort();

            this.cbCvSearchList.Items.AddRange(searchStrings.ToArray());
            // The toolstrip combobox width is adjusted after the items are added so it can fit
            // them.
            this.setToolStripComboBoxWidth(this.tsCorridors, this.cbCvSearchList);

            // Set selection IF desired
            if (updateText) this.cbCvSearchList.Text = optimalSelection;
        }

        private void lvCorridorLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the point list for the selected feature lines, passing the compare-to object
            // from ddCorridorCompareTo.Tag.
            this.fillCorridorPointsListView(false, this.lvCorridorLines, this.lvCorridorPoints, (ObjectId)this.ddCorridorCompareTo.Tag, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
        }

        private void lvCorridorPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvCorridorPointsSelectionManager);
        }
        private void timerLvCorridorPointsSelectionManager_Tick(object sender, EventArgs e)
        {
            // The tick only stops the timer; the selection triggers no further work here.
            CvxListViewTools.StopListViewSelectionTimer(timerLvCorridorPointsSelectionManager);
        }
    }
}
