/*
 * Keeps the alignment detail tabs, their list views and the profile view in step with what the
 * user selects, and finishes filling virtual list views. When a tab changes, its handler records
 * which content type the layout style form should target. It then reads the names of the selected
 * items and calls updateAlignmentPartListViews. That method can first rebuild the shared geometry
 * cache, which is held in form fields such as the station samples, subentities and profile view
 * extents. It then fills only the list view of the visible tab, and only if that tab's
 * NeedsUpdating flag is set. Selection changes in the detail lists start a per-list timer, and the
 * profile view is redrawn once that timer ticks. Pane layout drop-downs check the menu item whose
 * index matches the stored layout preference and clear every check when they close.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using AcApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Telerik.WinControls.UI;
using DXF = Autodesk.AutoCAD.DatabaseServices.DxfCode;
using Autodesk.Civil.DatabaseServices;
using Color = System.Drawing.Color;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {

        /// <summary>
        /// Runs after the user switches tabs in the alignment tab control. The steps are: record
        /// the content type, capture the current selections, refresh the visible tab, move focus to
        /// its list view, then collect sub-object data. The property sets tab sets no content type,
        /// so the value from the previously visited tab stays in
        /// lastClickedContentTypeForLayoutStyleForm.
        /// </summary>
        private void tCtrlAlignments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentStations) { this.lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.AlignmentStationSamples; }
            if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentDesignSubEntities) { this.lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.AlignmentDesignEntities; }            
            if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentDesignPIs) { this.lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.AlignmentDesignPIs; }
            if (this.tCtrlAlignments.SelectedTab == this.tPageProfileDesignEntities) { this.lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.ProfileDesignEntities; }
            if (this.tCtrlAlignments.SelectedTab == this.tPageProfileDesignPVIs) { this.lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.ProfileDesignPVIs; }
            if (this.tCtrlAlignments.SelectedTab == this.tPageSuperelevation) { this.lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.SuperelevationCriticalStations; }
            if (this.tCtrlAlignments.SelectedTab == this.tPageCantCurves) { this.lastClickedContentTypeForLayoutStyleForm = CvxListViewContentType.CantCurves; }


            // The names of the selected items are read before the refresh, which may refill these
            // list views.
            string[] objHandlesOfAlignmentStationsSelection = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvAlignmentStations);  // Alignment
            string[] objHandlesOfAlignmentDesignEntitiesSelection = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvAlignmentDesignSubEntities);
            string[] objHandlesOfProfileDesignEntitiesSelection = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvProfileDesignEntities);
            string[] objHandlesOfSuperelevationSelection = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvSuperelevation);
            string[] objHandlesOfCantCurvesSelection = CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvCantCurves);
            // Passing false skips the geometry cache rebuild, so only the visible tab's list is
            // filled from data already held in the form fields, and only if that tab is flagged as
            // needing an update.
            updateAlignmentPartListViews(false, objHandlesOfAlignmentStationsSelection, objHandlesOfAlignmentDesignEntitiesSelection,
                                               objHandlesOfProfileDesignEntitiesSelection, objHandlesOfSuperelevationSelection);

            // Focus goes to the list view of the newly shown tab so keyboard navigation works
            // there at once. The property sets tab focuses lvPropertySets.
            if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentStations) { this.lvAlignmentStations.Select(); }
            if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentDesignSubEntities) { this.lvAlignmentDesignSubEntities.Select(); }
            if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentDesignPIs) { this.lvAlignmentDesignPIs.Select(); }
            if (this.tCtrlAlignments.SelectedTab == this.tPageProfileDesignEntities) { this.lvProfileDesignEntities.Select(); }
            if (this.tCtrlAlignments.SelectedTab == this.tPageProfileDesignPVIs) { this.lvProfileDesignPVIs.Select(); }            
            if (this.tCtrlAlignments.SelectedTab == this.tPageSuperelevation) { this.lvSuperelevation.Select(); }
            if (this.tCtrlAlignments.SelectedTab == this.tPageCantCurves) { this.lvCantCurves.Select(); }
            if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentPropertySets) { this.lvPropertySets.Select(); }
            
            // If the event came from a control that is not a TabControl, the as-cast passes null.
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }


        /// <summary>
        /// The property sets list is refreshed before sub-object data is collected for the newly
        /// chosen sample line group tab.
        /// </summary>
        private void tCtrlSampleLineGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }


        /// <summary>
        /// Only collects sub-object data for the chosen block tab. The property sets list is not
        /// refreshed here.
        /// </summary>
        private void tCtrlBlocks_SelectedIndexChanged(object sender, EventArgs e)
        {
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }

        /// <summary>
        /// Same as tCtrlBlocks, but the property sets list is refilled first.
        /// </summary>
        private void tCtrlBlocks2_SelectedIndexChanged(object sender, EventArgs e)
        {
            addContentToPropertySetsListView();
            collectAdpDataFromSubObjectSelection(sender as TabControl);
        }


        //########################################################################

        #region SUPPORTING FUNCTIONS


        private void updateCorridorPartListViews(string[] strSelectedCorridorRegions, string[] strSelectedCorridorLines, 
                                                 string[] strSelectedCorridorPoints)
        {
            // Refills only the corridor regions list for the corridor selected in lvCorridors. The
            // selected region names are passed along together with the explorer layout style and
            // the preference for showing editable parameters.
            fillCorridorRegionsListView(false, lvCorridors, this.lvCorridorRegions, null,
                                        strSelectedCorridorRegions, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
        }


        /// <summary>
        /// Refreshes the alignment detail tabs in two phases. First, if updateGeometryCache is
        /// true, it rebuilds the cached alignment and profile data. Second, it fills the list view
        /// of the visible tab only when that tab's NeedsUpdating flag is set, and then clears the
        /// flag. Later visits to an unchanged tab only repaint or redraw the profile view. Hidden
        /// tabs keep their flags set until they are shown. The property sets list and the tab
        /// titles are updated on every call, whichever tab is visible.
        /// </summary>
        private void updateAlignmentPartListViews(bool updateGeometryCache, string[] strSelectedAlignmentStations,
                                                  string[] strSelectedAlignmentDesignEntities,
                                                  string[] strSelectedProfileDesignEntities, string[] strSelectedSuperelevationCurves)
        {
            // Every transaction in this method is started from the active document's database.
            Document acDoc = AcApplication.DocumentManager.MdiActiveDocument;

            // When true, the method recomputes the alignment subentities, the profile entities
            // (only when a profile is selected), the station samples and the profile view extents
            // before filling any tab.
            if( updateGeometryCache )
            {
                // This transaction is only read from and is never committed. Disposing it at the
                // end of the using block ends it without writing to the drawing.
                using( Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction() )
                {
                    Alignment alignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(acTrans, lvAlignments, false);
                    this.alignmentSubEntities_forMainUI = NetApi.GetAlignmentSubEntitiesListByAlignment(acTrans, alignment, 
                                                                                                        this.layoutStyle_explorerUI, false, 0, 0);

                    // IF selected item is Profile (not Alignment) -> Get all profile entities in profile view
                    ObjectId id = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAlignments);
                    // The profile entity list is replaced only when the selected item is a
                    // Profile. When an alignment is selected, the list built earlier stays in
                    // profileEntities_forMainUI and is handed to the cache update below.
                    if ( id.ObjectClass == RXObject.GetClass(typeof(Profile)) )
                        this.profileEntities_forMainUI = NetApi.GetProfileEntitiesListByProfileId(acTrans, id, this.layoutStyle_explorerUI, false, 0, 0);
                }
                // Called after the transaction has closed. It returns the station samples,
                // elevation range, start and end stations, length, previous alignment id and
                // primary profile id through ref parameters that write straight into the form
                // fields. The Tags of ddAlignmentCompareTo and ddFilterStationsBySLG are unboxed
                // to ObjectId, so both must hold a boxed ObjectId; any other value makes the cast
                // throw.
                updateAlignmentGeometryAndProfileViewGeometryCache(true, lvAlignments, (ObjectId)ddAlignmentCompareTo.Tag, 
                                                                                        ref this.alignmentStationSamples_forMainUI, 
                                                                                        this.alignmentSubEntities_forMainUI,
                                                                                        this.profileEntities_forMainUI, 
                                                                                        ref this.profileView_StationSamples, 
                                                                                        ref this.profileView_MinElevation, 
                                                                                        ref this.profileView_MaxElevation, 
                                                                                        ref this.profileView_AlignmentStartStation, 
                                                                                        ref this.profileView_AlignmentEndStation, 
                                                                                        ref this.profileView_AlignmentLength, 
                                                                                        ref this.previouslySelectedAlignmentId, 
                                                                                        ref this.profileView_PrimaryProfileId, false, 0, 0, 
                                                                                        this.layoutStyle_explorerUI, 
                                                                                        (ObjectId)this.ddFilterStationsBySLG.Tag, 
                                                                                        out AlignmentType _my_AlignmentType);
            }

            // Only one branch runs, chosen by the visible tab, so only that tab's data is fetched
            // and its list filled.
            if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentStations)
            {
                // When the flag is clear, the list already holds current data. The else branch
                // only repaints it and redraws the profile view.
                if (this.bl_tabAlignmentStations_NeedsUpdating)
                {
                    // When the layout style lists stations by alignment type, the type is taken
                    // from the selected alignment, or Centerline when none is selected, and true
                    // is passed. Otherwise Centerline is passed with false.
                    if (this.layoutStyle_explorerUI.IsStationsListByAlignmentType)
                    { 
                        AlignmentType alignmentType = this.GetAlignmentTypeFromSelectedListViewItem(this.lvAlignments);
                        fillAlignmentStationsListView(this.alignmentStationSamples_forMainUI, true, this.lvAlignmentStations, 
                                                      this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI, alignmentType);
                    }
                    else
                        fillAlignmentStationsListView(this.alignmentStationSamples_forMainUI, false, this.lvAlignmentStations, 
                                                      this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI, AlignmentType.Centerline);

                    // When the list has items, no redraw is issued here.
                    if (this.lvAlignmentStations.Items.Count == 0) redrawProfileView(this.profileView_DragCoords, false);   // <--- Additional redraw required in case of profile display updates in current alignment

                    // Clearing the flag means switching away and back again only repaints the list
                    // instead of refilling it.
                    this.bl_tabAlignmentStations_NeedsUpdating = false;
                }
                else
                {
                    // Invalidate repaints the virtual list from the data it already holds. Nothing
                    // is fetched again.
                    this.lvAlignmentStations.Invalidate();
                    redrawProfileView(this.profileView_DragCoords, false);
                }
            }
            else if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentDesignSubEntities)
            {
                // Alignment subentities come from the cached alignmentSubEntities_forMainUI list,
                // so this tab reads nothing from the database.
                if (this.bl_tabAlignmentDesignEntities_NeedsUpdating)
                {
                    fillAlignmentDesignEntitiesListView(this.alignmentSubEntities_forMainUI, false, this.lvAlignmentDesignSubEntities, this.ssAlignmentEntities,
                                                        this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);

                    if (this.lvAlignmentDesignSubEntities.Items.Count == 0) redrawProfileView(this.profileView_DragCoords, false);   // <--- Additional redraw required in case of profile display updates in current alignment

                    this.bl_tabAlignmentDesignEntities_NeedsUpdating = false;
                }
                else redrawProfileView(this.profileView_DragCoords, false);
            }
            else if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentDesignPIs)
            {
                // Unlike subentities, the PI list is read from the database each time this tab is
                // flagged. It uses the selected alignment's id and the PI filter style preference.
                if (this.bl_tabAlignmentDesignPIs_NeedsUpdating)
                {
                    using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                        // Always populate all PIs in PI list (we still have the collection of subentities as parcel for tooltips in PI view)
                        this.alignmentPIs_forMainUI = NetApi.GetAlignmentPIListByAlignmentId(acTrans, 
                                                        CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAlignments), this.layoutStyle_explorerUI, false, 
                                                        0, 0, this.preferencesStyle.UiAlignmentPiFilterStyle);

                    // The PI list is filled together with its status strip, ssAlignmentPis.
                    fillAlignmentDesignPIsListView(this.alignmentPIs_forMainUI, false, this.lvAlignmentDesignPIs, this.ssAlignmentPis, 
                                                    this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);

                    if (this.lvAlignmentDesignPIs.Items.Count == 0) redrawProfileView(this.profileView_DragCoords, false);   // <--- Additional redraw required in case of profile display updates in current alignment

                    this.bl_tabAlignmentDesignPIs_NeedsUpdating = false;
                }
                else redrawProfileView(this.profileView_DragCoords, false);
            }
            else if (this.tCtrlAlignments.SelectedTab == this.tPageProfileDesignEntities)
            {
                // Profile entities come from profileEntities_forMainUI, which is set only while
                // the geometry cache is being rebuilt for a selected profile.
                if (this.bl_tabProfileDesignEntities_NeedsUpdating)
                {
                    fillProfileDesignEntitiesListView(this.profileEntities_forMainUI, false, this.lvProfileDesignEntities, this.ssProfileEntities, 
                                                        this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);

                    if (this.lvProfileDesignEntities.Items.Count == 0) redrawProfileView(this.profileView_DragCoords, false);   // <--- Additional redraw required in case of profile display updates in current alignment

                    this.bl_tabProfileDesignEntities_NeedsUpdating = false;
                }
                else redrawProfileView(this.profileView_DragCoords, false);
            }
            else if (this.tCtrlAlignments.SelectedTab == this.tPageProfileDesignPVIs)
            {
                // PVIs are fetched again only when the selected list item is a Profile. For an
                // alignment, the PVI list already in profilePVIs_forMainUI is what gets filled.
                if (this.bl_tabProfileDesignPVIs_NeedsUpdating)
                {
                    // IF selected item is Profile (not Alignment) -> Get all PVIs 
                    ObjectId id = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAlignments);
                    if (id.ObjectClass == RXObject.GetClass(typeof(Profile)))
                        using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                            this.profilePVIs_forMainUI = NetApi.GetProfilePVIListByProfileID(acTrans, id, this.layoutStyle_explorerUI, false, 0, 0);
                        
                    fillProfileDesignPVIsListView(this.profilePVIs_forMainUI, false, this.lvProfileDesignPVIs, this.ssProfilePvis, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);

                    if (this.lvProfileDesignPVIs.Items.Count == 0) redrawProfileView(this.profileView_DragCoords, false);   // <--- Additional redraw required in case of profile display updates in current alignment

                    this.bl_tabProfileDesignPVIs_NeedsUpdating = false;
                }
                else redrawProfileView(this.profileView_DragCoords, false);
            }
            else if (this.tCtrlAlignments.SelectedTab == this.tPageSuperelevation)
            {
                // Superelevation critical stations are read again from the selected alignment each
                // time this tab is flagged.
                if (this.bl_tabSuperelevation_NeedsUpdating)
                {
                    // The single-statement using closes the transaction before the list is filled.
                    using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                        this.superelevationCriticalStations_forMainUI = NetApi.GetSuperelevationCriticalStationsListByAlignmentId(acTrans, CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAlignments), this.layoutStyle_explorerUI, false, 0, 0);
                    fillSuperelevationCriticalStationsListView(this.superelevationCriticalStations_forMainUI, false, this.lvSuperelevation, this.ssSuperelevationStations, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);
                    
                    if (this.lvSuperelevation.Items.Count == 0) redrawProfileView(this.profileView_DragCoords, false);   // <--- Additional redraw required in case of profile display updates in current alignment

                    this.bl_tabSuperelevation_NeedsUpdating = false;
                }
                else redrawProfileView(this.profileView_DragCoords, false);
            }
            else if (this.tCtrlAlignments.SelectedTab == this.tPageCantCurves)
            {
                // Cant curves are read again from the selected alignment each time this tab is
                // flagged. The form's object-modified timer is passed by reference to the fetch.
                if (this.bl_tabCantCurves_NeedsUpdating)
                {
                    using (Transaction acTrans = acDoc.Database.TransactionManager.StartTransaction())
                        this.cantCurves_forMainUI = NetApi.GetCantCurvesListByAlignmentId(acTrans, CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAlignments), 
                                                                                                                        false, 0, 0, this.layoutStyle_explorerUI, ref this.timerObjectModified);
                    fillCantCurvesListView(this.cantCurves_forMainUI, false, this.lvCantCurves, this.ssCantCurves, 
                                            this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);

                    if (this.lvCantCurves.Items.Count == 0) redrawProfileView(this.profileView_DragCoords, false);   // <--- Additional redraw required in case of profile display updates in current alignment

                    this.bl_tabCantCurves_NeedsUpdating = false;
                }
                else redrawProfileView(this.profileView_DragCoords, false);
            }
            else if (this.tCtrlAlignments.SelectedTab == this.tPageAlignmentPropertySets) 
                redrawProfileView(this.profileView_DragCoords, false);

            // Runs for every tab. The number of property sets shown and the count of cached
            // station samples are used to set the alignment tab page titles.
            int propertySetCount = addContentToPropertySetsListView();
            setAlignmentTabPageTitles(this.alignmentStationSamples_forMainUI.Count, propertySetCount, false);
        }


        /// <summary> RETURNS ALIGNMENTTYPE OF SELECTED ALIGNMENT.
        ///           IF NO ALIGNMENT IS SELECTED, IT RETURNS CENTERLINE
        /// </summary>
        /// <param name="listView"> List view holding the selected alignment </param>
        /// <returns> [AlignmentType] </returns>
        private AlignmentType GetAlignmentTypeFromSelectedListViewItem(ListView listView)
        {
            // Doc & db
            Document acDoc = AcApplication.DocumentManager.MdiActiveDocument;
            // The alignment is read inside a transaction that is never committed, because only its
            // type is needed.
            Database acCurDb = acDoc.Database;

            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                // The using block disposes the alignment object once its type has been read.
                using (Alignment selectedAlignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(acTrans, listView, false))
                    return (selectedAlignment!=null) ? selectedAlignment.AlignmentType : AlignmentType.Centerline;
            }
        }


        /// <summary>
        /// Selection changes do not redraw at once. They hand this list view and its timer to the
        /// shared helper, and the redraw happens in the matching Tick handler.
        /// </summary>
        private void lvAlignmentDesignEntities_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The timer gathers a run of selection events, such as one per item during a range
            // selection, so the profile view is redrawn when the tick fires rather than on every
            // single event.
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvAlignmentDesignEntitiesSelectionManager);
        }


        private void timerLvAlignmentDesignEntitiesSelectionManager_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so that each run of selection changes causes only one
            // redraw.
            CvxListViewTools.StopListViewSelectionTimer(this.timerLvAlignmentDesignEntitiesSelectionManager);
            redrawProfileView(this.profileView_DragCoords, false); 
        }

        /// <summary>
        /// Same timer-based pattern as the design entity list, applied to the PI list.
        /// </summary>
        private void lvAlignmentDesignPIs_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvAlignmentDesignPIsSelectionManager);
        }


        /// <summary>
        /// Stops the PI timer and redraws the profile view once for the current PI selection.
        /// </summary>
        private void timerLvAlignmentDesignPIsSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(this.timerLvAlignmentDesignPIsSelectionManager);
            redrawProfileView(this.profileView_DragCoords, false); 
        }

        /// <summary>
        /// Same timer-based pattern, applied to the profile design entity list.
        /// </summary>
        private void lvProfileDesignEntities_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvProfileDesignEntitiesSelectionManager);
        }


        private void timerLvProfileDesignEntitiesSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(this.timerLvProfileDesignEntitiesSelectionManager);
            redrawProfileView(this.profileView_DragCoords, false); 
        }

        /// <summary>
        /// Same timer-based pattern, applied to the profile PVI list.
        /// </summary>
        private void lvProfileDesignPVIs_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvProfileDesignPVIsSelectionManager);
        }


        private void timerLvProfileDesignPVIsSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(this.timerLvProfileDesignPVIsSelectionManager);
            redrawProfileView(this.profileView_DragCoords, false); 
        }


        /// <summary>
        /// Same timer-based pattern, applied to the cant curve list.
        /// </summary>
        private void lvCantCurves_SelectedIndexChanged(object sender, EventArgs e) 
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvCantCurvesSelectionManager);
        }

        private void timerLvCantCurvesSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(this.timerLvCantCurvesSelectionManager);
            redrawProfileView(this.profileView_DragCoords, false);
        }


        /// <summary>
        /// Same timer-based pattern, applied to the superelevation list.
        /// </summary>
        private void lvSuperelevation_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, this.timerLvSuperelevationSelectionManager);
        }

        private void timerLvSuperelevationSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(this.timerLvSuperelevationSelectionManager);
            redrawProfileView(this.profileView_DragCoords, false);
        }

        #endregion SUPPORTING FUNCTIONS


        /// <summary>
        /// Shared handler for the pane layout drop-downs. Clearing every check on close means the
        /// next opening shows only the current layout as checked. The sender must be a
        /// ToolStripDropDownButton, and each of its items a ToolStripMenuItem, for the cast in the
        /// foreach to succeed.
        /// </summary>
        private void ddGenericPaneButton_DropDownClosed(object sender, System.EventArgs e)
        {
            foreach (ToolStripMenuItem item in  (sender as ToolStripDropDownButton).DropDownItems )
                item.Checked = false;
        }

        /// <summary>
        /// Checks the menu item whose position equals the layout value. For example, layout 2 with
        /// three items checks the third item, while 3 or -1 is outside the range and checks
        /// nothing.
        /// </summary>
        private static void paneButtonDropDownOpened(ToolStripDropDownButton ddButton, int paneLayout )
        {
            if (paneLayout>=0 && paneLayout<ddButton.DropDownItems.Count)
                ((ToolStripMenuItem)ddButton.DropDownItems[paneLayout]).Checked = true;
        }

        /// <summary>
        /// The layout preference enum is cast to int and used as a menu item index, so the menu
        /// items must be ordered to match the enum's numbering.
        /// </summary>
        private void ddAlignmentsTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddAlignmentsTabLayout, (int)preferencesStyle.UiPaneLayoutAlignments);
        }

        private void ddAssembliesTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddAssembliesTabLayout, (int)preferencesStyle.UiPaneLayoutAssemblies);
        }

        private void ddBaseSubassembliesTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddBaseSubassembliesTabLayout, (int)preferencesStyle.UiPaneLayoutBaseSubassemblies);
        }


        private void ddCorridorsTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddCorridorsTabLayout, (int)preferencesStyle.UiPaneLayoutCorridors);
        }

        private void ddPointGroupsTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddPointGroupsTabLayout, (int)preferencesStyle.UiPaneLayoutPointGroups);
        }


        /// <summary>
        /// Despite its different name, this follows the same opening pattern as the other pane
        /// layout drop-downs.
        /// </summary>
        private void ddSurfacesTabLayout_DropDownItemOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddSurfacesTabLayout, (int)preferencesStyle.UiPaneLayoutSurfaces);
        }


        /// <summary>
        /// Same opening pattern, reading the feature lines layout preference.
        /// </summary>
        private void ddFeatureLinesTabLayout_DropDownItemOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddFeatureLinesTabLayout, (int)preferencesStyle.UiPaneLayoutFeatureLines);
        }


        private void ddParcelsTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddParcelsTabLayout, (int)preferencesStyle.UiPaneLayoutParcels);
        }


        private void ddCatchmentsTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddCatchmentsTabLayout, (int)preferencesStyle.UiPaneLayoutCatchments);
        }


        private void ddPipeNetworksTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddPipeNetworksTabLayout, (int)preferencesStyle.UiPaneLayoutPipeNetworks);
        }


        private void ddPressureNetworksTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddPressureNetworksTabLayout, (int)preferencesStyle.UiPaneLayoutPressureNetworks);
        }


        private void ddSampleLinesTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddSampleLinesTabLayout, (int)preferencesStyle.UiPaneLayoutSampleLines);
        }


        private void ddPropertySetDefsTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddPropertySetDefsTabLayout, (int)preferencesStyle.UiPaneLayoutPropertySetDefs);
        }


        private void ddBlocksTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddBlocksTabLayout, (int)preferencesStyle.UiPaneLayoutBlocks);
        }


        private void ddObjectSetsTabLayout_DropDownOpened(object sender, System.EventArgs e)
        {
            paneButtonDropDownOpened(this.ddObjectSetsTabLayout, (int)preferencesStyle.UiPaneLayoutObjectSets);
        }

    #region MISCELLANEA

    /// <summary>
    /// Sets both the icon and the caption of a tab page in a single call.
    /// </summary>
    private static void setTabPageLabel(TabPage tPage, int imageIndex, string strText)
        {
            tPage.ImageIndex = imageIndex;
            tPage.Text = strText;
        }

        /// <summary>
        /// Draws the message at offset (6, 8) in the profile view font and then disposes the
        /// Graphics object. Callers must not use g after this call.
        /// </summary>
        private void displayInCanvasErrorAndDisposeGraphics(Graphics g, Color textColor, string strMessage)
        {
            using (StringFormat sf = new StringFormat())
            using (SolidBrush drawBrush = new SolidBrush(textColor))
            {
                // The brush and StringFormat are released when the using block ends. The Graphics
                // object itself is disposed separately below.
                g.DrawString(strMessage, this.fontProfileViews, drawBrush, 6, 8, sf);
            }
            g.Dispose();
        }

        #endregion MISCELLANEA


        /// <summary>
        /// A tab page whose Enabled property is false cannot be selected. Cancelling the event
        /// keeps the current page shown.
        /// </summary>
        private void tCtrlExplorerForm_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if ( !e.TabPage.Enabled ) e.Cancel = true;    // Enabled Property overrides selecting tab
        }


        /// <summary>
        /// Finishes a virtual list view after its data source has been set. Inside
        /// BeginUpdate/EndUpdate it sets the item count, optionally resizes the columns, sorts
        /// again if a sort order is active, and selects again the items named in
        /// objHandleArrayForReselection. After EndUpdate it writes the totals row and attaches the
        /// context menu.
        /// </summary>
        internal void FinalizeListViewContentInVirtualMode(ListView listView, StatusStrip statusStrip, 
                                                           IEnumerable<string[]> lvContentList, int collectionCount, bool resizeColumns,
                                                           string[] objHandleArrayForReselection, bool alwaysSelectSomething, ContextMenuStrip contextMenu, 
                                                           LayoutStyle lStyle, CvxListViewContentType contentType, DataColumnCollection dataColumns)
        {
            listView.BeginUpdate();

            // In virtual mode the item count comes only from VirtualListSize. Items are supplied
            // on demand by the retrieve-item handler.
            listView.VirtualListSize = collectionCount;

            if (resizeColumns)
            {
                // Each column is first fitted to its header text and then widened by 10 pixels.
                // The last column is fitted to its header again afterwards, which removes its
                // extra 10 pixels.
                listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                foreach (ColumnHeader column in listView.Columns) column.Width += 10;
                if (listView.Columns.Count > 0) listView.AutoResizeColumn(listView.Columns.Count - 1, ColumnHeaderAutoResizeStyle.HeaderSize);
            }

            // Only content types listed as sortable, whose sorter has an active order, are sorted
            // again. This keeps the user's chosen column order after the content has been
            // refilled.
            if (CvxListViewTools.ListViewSortableContentTypes.Contains(contentType)
                && (listView.ListViewItemSorter as ListViewColumnSorter).Order != SortOrder.None)
            {
                // Falls back to column 0 when the sorter is not a ListViewColumnSorter.
                int lvColumnIndex = listView.ListViewItemSorter is ListViewColumnSorter? (listView.ListViewItemSorter as ListViewColumnSorter).SortColumn : 0;
                CvxListViewTools.SortLvByColumnIndex(listView, lvColumnIndex, true);
                this.sortVirtualLvByColumnIndex(listView, contentType, lStyle);
            }

            // Items are selected again only when the list is not empty. Names that are no longer
            // present simply produce no index.
            if (alwaysSelectSomething && listView.VirtualListSize>0)
            {
                // Names are mapped to indices in the list view, so selection survives a refill
                // even when the item order has changed.
                List<int> indicesOfInterest = CvxListViewTools.GetListViewIndicesByNameArray(listView, objHandleArrayForReselection);
                if (indicesOfInterest.Count > 0)
                {
                    foreach (int index in indicesOfInterest) 
                        listView.SelectedIndices.Add(index);
                    // Only the first selected index is scrolled into view.
                    listView.Items[indicesOfInterest[0]].EnsureVisible();  // Scroll into view for first selected item
                }
            }

            listView.EndUpdate();

            // The totals row is computed from lvContentList, not from the list view, and is
            // written after EndUpdate.
            CvxListViewTools.AddTotalsRowToStatusStrip(lvContentList, statusStrip, dataColumns, lStyle, this.totalsImage);
            // The context menu is stored in the parent control's Tag. A null menu leaves any
            // existing Tag unchanged.
            if (contextMenu != null) listView.Parent.Tag = contextMenu;
        }
        
        
        /// <summary>
        /// Re-sorts the data behind a virtual list view and then repaints it. Each guard returns
        /// without sorting or invalidating when the list is not virtual, has no entries, or has no
        /// ListViewColumnSorter.
        /// </summary>
        private void sortVirtualLvByColumnIndex(ListView listView, CvxListViewContentType contentType, LayoutStyle lStyle)
        {
            if (!listView.VirtualMode) return;  // Quit if not applied in virtual mode
            if (listView.VirtualListSize == 0) return;   // Quit if zero entries
            if (!(listView.ListViewItemSorter is ListViewColumnSorter)) return;  // Sorter must be valid
            ListViewColumnSorter columnSorter = listView.ListViewItemSorter as ListViewColumnSorter;

            // Sorting changes the underlying data, not the items, so the Invalidate below is
            // needed for the view to show the new order.
            sortVirtualContentByContentType(listView, columnSorter, contentType, lStyle);

            listView.Invalidate();
        }


        /// <summary>
        /// The object set item details list has its own sorting routine, and every other list view
        /// is sorted through the main UI routine. Both receive the same sorter, content type and
        /// layout style.
        /// </summary>
        private void sortVirtualContentByContentType(ListView listView, ListViewColumnSorter columnSorter, CvxListViewContentType contentType, LayoutStyle lStyle)
        {
            if (listView == this.lvObjectSetItemDetails)
            {
                SortVirtualContentInObjectSetsTab(columnSorter, contentType, lStyle);
            }
            else 
            {
                    SortVirtualContentInMainUI(columnSorter, contentType, lStyle);
            }
        }
    }
}
