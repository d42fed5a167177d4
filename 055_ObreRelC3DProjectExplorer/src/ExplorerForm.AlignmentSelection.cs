/*
 * Handles selection changes and control edits on the explorer form's alignment and assembly
 * panels. Each list view's SelectedIndexChanged only starts a timer, and the matching Tick handler
 * stops that timer and does the rebuild: it raises the per-tab NeedsUpdating flags, adds or
 * removes design tab pages, and refills the dependent list views. The interval spinners, the
 * station lock and the sample line group filter write their values into layoutStyle_explorerUI or
 * sampleLineGroup_Filters. They then call updateAlignmentGeometryAndProfileViewGeometryCache,
 * which refreshes the shared station sample cache and profile view fields by ref, and refill the
 * stations list from that cache. previouslySelectedAlignmentId, sampleLineGroup_Filters and the
 * profileView_ fields link the handlers together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Web;
using System.Windows.Forms;
using System.Windows.Markup;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using AcWin = Autodesk.AutoCAD.Windows;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.Internal;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Internal;
using Autodesk.Civil.Settings;
using Autodesk.Civil.Runtime;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using AcColor = Autodesk.AutoCAD.Colors.Color;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        #region Alignment Staiton & Design Entities Event Handlers
        /// <summary>
        /// Does the work for an alignment selection change once the selection timer fires. It marks
        /// every alignment and profile tab as stale, fixes tab visibility, resets zoom when a
        /// different alignment is selected, restores that alignment's sample line group filter
        /// button, and clears the sub-object lists.
        /// </summary>
        private void timerLvAlignmentsSelectionManager_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so this tick runs once for each
            // StartListViewSelectionTimer call and does not repeat while the rebuild is under way.
            CvxListViewTools.StopListViewSelectionTimer(timerLvAlignmentsSelectionManager);

            // All seven flags are raised whichever tab is showing, because any of these tabs may
            // belong to the newly selected alignment or profile.
            bl_tabAlignmentStations_NeedsUpdating     = true;
            bl_tabAlignmentDesignEntities_NeedsUpdating  = true;
            bl_tabAlignmentDesignPIs_NeedsUpdating = true;
            bl_tabProfileDesignEntities_NeedsUpdating = true;
            bl_tabProfileDesignPVIs_NeedsUpdating   = true;
            bl_tabSuperelevation_NeedsUpdating      = true;
            bl_tabCantCurves_NeedsUpdating = true;

            // Tab pages are added or removed before the compare-to object is revalidated, so both
            // work from the same selection.
            showOrHideAlignmentOrProfileEntityTabPages();
            revalidateComparedObjectDetails(ddAlignmentCompareTo);

            // With nothing selected the remembered id is cleared, so the next selection of any
            // alignment counts as new and resets the zoom below.
            if (lvAlignments.SelectedItems.Count == 0)
            {
                previouslySelectedAlignmentId = ObjectId.Null;
            }

            // The transaction is only used for reading and is disposed without a commit. The
            // alignment can be null, and the code below handles that case.
            using (Transaction Tx = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            using (Alignment alignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(Tx, lvAlignments))
            {
                // alignmentId stays ObjectId.Null when no alignment comes back, so the comparison
                // below still has a value to test.
                ObjectId alignmentId = ObjectId.Null;
                if (alignment != null)
                {
                    alignmentId = alignment.ObjectId;
                }

                // The reset runs when nothing was remembered or the id differs. Example:
                // remembered A and now B gives a reset; remembered A and still A skips it and
                // keeps the zoom; remembered Null always resets. This handler never writes
                // previouslySelectedAlignmentId; the geometry cache update receives it by ref.
                if (previouslySelectedAlignmentId == ObjectId.Null || previouslySelectedAlignmentId != alignmentId)
                {
                    clearAlignmentGlobalParameters();

                    // Zoom extents are worked out from the profileView_ length and elevation
                    // fields as they stand at this point. The new horizontal and vertical scales
                    // are written back through the two ref fields.
                    CvxViewerTools.SetProfileViewerZoomFactorToZoomExtents(pBoxProfileView,
                                                                           preferencesStyle.ProfileViewScaleExaggeration,
                                                                           profileView_AlignmentLength,
                                                                           100,
                                                                           profileView_MinElevation,
                                                                           profileView_MaxElevation,
                                                                           ref profileView_HorizontalScale,
                                                                           ref profileView_VerticalScale);
                }

                ObjectId filterSLGId;
                // The saved filter is restored only when exactly one alignment is selected and
                // sampleLineGroup_Filters holds an entry keyed by its id.
                if ((lvAlignments.SelectedItems.Count == 1) && (sampleLineGroup_Filters.TryGetValue(alignmentId, out filterSLGId)))
                {
                    CvxUtilities.SetCalculatedStationsFilterButtonBySLG(Tx, ddFilterStationsBySLG, alignment, filterSLGId, 43);
                }
                else
                {
                    // With several alignments selected, the button is reset to ObjectId.Null. With
                    // none selected, or one selected that has no saved filter, the button is left
                    // as it was.
                    if (lvAlignments.SelectedItems.Count > 1)
                    {
                        CvxUtilities.ResetDropDownButton(ddFilterStationsBySLG, imageList_16, ObjectId.Null);
                    }
                }
            }

            //
            // Resize listview subitem columns and clear their data
            //
            CvxListViewTools.ClearSubObjectListViews(tCtrlAlignments, layoutStyle_explorerUI, totalsImage);

            //
            // Clear listview subitem data
            //
            updateAlignmentPartListViews(true, new string[] { }, new string[] { }, new string[] { }, new string[] { });

            //
            // Set button states
            //
            enableAlignmentsMainToolbarControls(NetApi.IsValidObjectId(CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAlignments)));
        }

        /// <summary>
        /// Removes the alignment design, PI, superelevation and cant pages. The Contains checks
        /// mean a page that is already absent is skipped, so the method can be called any number of
        /// times. The page objects stay in their fields, so they can be inserted again later.
        /// </summary>
        private void hideAlignmentDesignRelatedTabPages()
        {
            if (tCtrlAlignments.TabPages.Contains(tPageAlignmentDesignSubEntities))
            {
                tCtrlAlignments.TabPages.Remove(tPageAlignmentDesignSubEntities);
            }

            if (tCtrlAlignments.TabPages.Contains(tPageAlignmentDesignPIs))
            {
                tCtrlAlignments.TabPages.Remove(tPageAlignmentDesignPIs);
            }

            if (tCtrlAlignments.TabPages.Contains(tPageSuperelevation))
            {
                tCtrlAlignments.TabPages.Remove(tPageSuperelevation);
            }

            if (tCtrlAlignments.TabPages.Contains(tPageCantCurves))
            {
                tCtrlAlignments.TabPages.Remove(tPageCantCurves);
            }
        }

        /// <summary>
        /// Adds the alignment design pages and, depending on the superelevation type, either the
        /// cant page or the superelevation page. It only adds pages and never removes them, so the
        /// caller has to drop a page of the wrong type first.
        /// </summary>
        private void showAlignmentTabPages(SuperelevationType superelevationType)
        {
            if (!tCtrlAlignments.TabPages.Contains(tPageAlignmentDesignSubEntities))
            {
                // Inserting at Count - 1 keeps the page that is currently last in the last
                // position. Example: [Stations, Last] becomes [Stations, SubEntities, Last], and
                // adding PIs next gives [Stations, SubEntities, PIs, Last].
                tCtrlAlignments.TabPages.Insert(tCtrlAlignments.TabPages.Count - 1, tPageAlignmentDesignSubEntities);
            }

            if (!tCtrlAlignments.TabPages.Contains(tPageAlignmentDesignPIs))
            {
                tCtrlAlignments.TabPages.Insert(tCtrlAlignments.TabPages.Count - 1, tPageAlignmentDesignPIs);
            }

            // None adds no extra page. The switch has no default, so any other value adds nothing
            // either.
            switch (superelevationType)
            {
                case SuperelevationType.Cant:
                    if (!tCtrlAlignments.TabPages.Contains(tPageCantCurves))
                    {
                        tCtrlAlignments.TabPages.Insert(tCtrlAlignments.TabPages.Count - 1, tPageCantCurves);
                    }

                    break;

                case SuperelevationType.None:
                    break;

                case SuperelevationType.Roadway:
                    if (!tCtrlAlignments.TabPages.Contains(tPageSuperelevation))
                    {
                        tCtrlAlignments.TabPages.Insert(tCtrlAlignments.TabPages.Count - 1, tPageSuperelevation);
                    }

                    break;
            }
        }

        /// <summary>
        /// Removes both profile design pages where they are present; pages that are already absent
        /// are skipped.
        /// </summary>
        private void hideProfileDesignRelatedTabPages()
        {
            if (tCtrlAlignments.TabPages.Contains(tPageProfileDesignEntities))
            {
                tCtrlAlignments.TabPages.Remove(tPageProfileDesignEntities);
            }

            if (tCtrlAlignments.TabPages.Contains(tPageProfileDesignPVIs))
            {
                tCtrlAlignments.TabPages.Remove(tPageProfileDesignPVIs);
            }
        }

        /// <summary>
        /// Both pages go in at index 1, right after the first page. PVIs is inserted first and
        /// Entities then pushes it along, so the order is [first, Entities, PVIs, ...]. Inserting
        /// at index 1 needs at least one page to be present already.
        /// </summary>
        private void showProfileRelatedTabPages()
        {
            if (!tCtrlAlignments.TabPages.Contains(tPageProfileDesignPVIs))
            {
                tCtrlAlignments.TabPages.Insert(1, tPageProfileDesignPVIs);
            }

            if (!tCtrlAlignments.TabPages.Contains(tPageProfileDesignEntities))
            {
                tCtrlAlignments.TabPages.Insert(1, tPageProfileDesignEntities);
            }
        }

        /// <summary>
        /// Decides which design pages match the current selection. Layout is suspended and the tab
        /// change handler is detached while pages are added or removed, so that page changes do not
        /// run tCtrlAlignments_SelectedIndexChanged. Afterwards the tab that was selected before is
        /// reopened and the handler is attached again.
        /// </summary>
        private void showOrHideAlignmentOrProfileEntityTabPages()
        {
            tCtrlAlignments.SuspendLayout();

            tCtrlAlignments.SelectedIndexChanged -= tCtrlAlignments_SelectedIndexChanged;

            // The selected tab is saved before any page is removed, because removing the selected
            // page changes SelectedTab.
            TabPage SelectedTab = tCtrlAlignments.SelectedTab;

            // Any selection other than exactly one item hides both groups of design pages.
            if (lvAlignments.SelectedItems.Count != 1)
            {
                hideProfileDesignRelatedTabPages();
                hideAlignmentDesignRelatedTabPages();
            }
            else
            {
                // Both an alignment and a profile are read from the selected item. A non-null
                // profile means the profile branch below is taken. A null alignment leaves the
                // pages as they are.
                using (Transaction Tx = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                using (Alignment csAlignment  = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(Tx, lvAlignments))
                using (Profile alProfileBase  = CvxListViewTools.GetProfileForReadFromSelectedListItem (Tx, lvAlignments))
                {
                    if (csAlignment != null)
                    {
                        if (alProfileBase != null)
                        {
                            // With a profile selected, the alignment design pages are always
                            // hidden. Profile design pages are shown only for fixed layout and
                            // file-based profiles, and every other profile type hides them.
                            hideAlignmentDesignRelatedTabPages();

                            if (alProfileBase.ProfileType == ProfileType.FixedLayout || 
                                alProfileBase.ProfileType == ProfileType.ProfileFromFile)
                            {
                                showProfileRelatedTabPages();
                            }
                            else
                            {
                                hideProfileDesignRelatedTabPages();
                            }
                        }
                        else
                        {
                            hideProfileDesignRelatedTabPages();

                            // showAlignmentTabPages only adds pages, so any page that does not
                            // match the alignment is removed here first. Example: after a roadway
                            // alignment, selecting a cant alignment removes the superelevation
                            // page, and the call below inserts the cant page.
                            if (tCtrlAlignments.TabPages.Contains(tPageSuperelevation) && csAlignment.SuperelevationType != SuperelevationType.Roadway)
                            {
                                tCtrlAlignments.TabPages.Remove(tPageSuperelevation);
                            }

                            if (tCtrlAlignments.TabPages.Contains(tPageCantCurves) && csAlignment.SuperelevationType != SuperelevationType.Cant)
                            {
                                tCtrlAlignments.TabPages.Remove(tPageCantCurves);
                            }

                            showAlignmentTabPages(csAlignment.SuperelevationType);
                        }
                    }
                }
            }

            // The saved tab is reopened while the handler is still detached, so this switch does
            // not run tCtrlAlignments_SelectedIndexChanged.
            openTabControlPage(tCtrlAlignments, SelectedTab, true);

            // This pairs with the detach above and restores the handler's earlier subscription.
            tCtrlAlignments.SelectedIndexChanged += tCtrlAlignments_SelectedIndexChanged;

            tCtrlAlignments.ResumeLayout();
        }

        //
        // Alignment Station & Design Interval Event Handlers
        //
        private void lvAlignmentEntities_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The work is deferred to timerLvAlignmentEntitiesSelectionManager_Tick, which only
            // redraws the profile view.
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvAlignmentEntitiesSelectionManager);
        }

        private void timerLvAlignmentEntitiesSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvAlignmentEntitiesSelectionManager);

            // The profile view is redrawn with the current drag coordinates so the entity
            // selection shows up in it.
            redrawProfileView(profileView_DragCoords, false);
        }

        /// <summary>
        /// Handles a change to the tangent interval. When the lock is on, the curve and spiral
        /// spinners are set to the same value with their own handlers detached, so they neither
        /// copy the value back nor recompute. Only the tangent value is then stored, and the
        /// station samples and stations list are rebuilt once.
        /// </summary>
        private void nmIntervalTangents_ValueChanged(object sender, EventArgs e)
        {
            if (layoutStyle_explorerUI.UseAlignmentIntervalLock)
            {
                nmIntervalCurves.ValueChanged -= nmIntervalCurves_ValueChanged;
                nmIntervalCurves.Value = nmIntervalTangents.Value;
                nmIntervalCurves.ValueChanged += nmIntervalCurves_ValueChanged;

                nmIntervalSpirals.ValueChanged -= nmIntervalSpirals_ValueChanged;
                nmIntervalSpirals.Value = nmIntervalTangents.Value;
                nmIntervalSpirals.ValueChanged += nmIntervalSpirals_ValueChanged;
            }

            // Object set data is built from these station samples, so that tab is marked stale.
            bl_tabObjectSets_NeedsUpdating = true;
            layoutStyle_explorerUI.AlignmentIntervalTangent = (double)nmIntervalTangents.Value;

            AlignmentType alignmentType;
            // false and the two default(double) values are passed as they are in the other
            // interval handlers. The station samples, profile view bounds and
            // previouslySelectedAlignmentId are all refreshed by ref, and the alignment type comes
            // back for the list fill.
            updateAlignmentGeometryAndProfileViewGeometryCache(false,
                                                               lvAlignments,
                                                               (ObjectId)ddAlignmentCompareTo.Tag,
                                                               ref alignmentStationSamples_forMainUI,
                                                               alignmentSubEntities_forMainUI,
                                                               profileEntities_forMainUI,
                                                               ref profileView_StationSamples,
                                                               ref profileView_MinElevation,
                                                               ref profileView_MaxElevation, 
                                                               ref profileView_AlignmentStartStation,
                                                               ref profileView_AlignmentEndStation,
                                                               ref profileView_AlignmentLength,
                                                               ref previouslySelectedAlignmentId,
                                                               ref profileView_PrimaryProfileId,
                                                               false,
                                                               default(double),
                                                               default(double),
                                                               layoutStyle_explorerUI,
                                                               (ObjectId)ddFilterStationsBySLG.Tag,
                                                               out alignmentType);

            // The list is refilled from alignmentStationSamples_forMainUI, which the call above
            // has just updated, and the tab title shows its new count.
            fillAlignmentStationsListView(alignmentStationSamples_forMainUI, false, lvAlignmentStations, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI, alignmentType);
            setAlignmentStationsTabPageTitle(alignmentStationSamples_forMainUI.Count);
        }

        /// <summary>
        /// When the lock is on, the value is handed to the tangent spinner with its handler still
        /// attached, and that handler does the copying and the recompute. Example: all three
        /// spinners at 10 and curves set to 20: tangents becomes 20, its handler sets spirals to
        /// 20, stores AlignmentIntervalTangent = 20 and recomputes, and this handler returns
        /// without storing AlignmentIntervalCurve.
        /// </summary>
        private void nmIntervalCurves_ValueChanged(object sender, EventArgs e)
        {
            if (layoutStyle_explorerUI.UseAlignmentIntervalLock)
            {
                // NumericUpDown raises ValueChanged only when the value actually changes, so if
                // tangents already holds this value no recompute happens.
                nmIntervalTangents.Value = nmIntervalCurves.Value;

                nmIntervalSpirals.ValueChanged -= nmIntervalSpirals_ValueChanged;
                nmIntervalSpirals.Value = nmIntervalCurves.Value;
                nmIntervalSpirals.ValueChanged += nmIntervalSpirals_ValueChanged;

                return;
            }

            // When the lock is off, only the curve interval is stored before the rebuild.
            bl_tabObjectSets_NeedsUpdating = true;
            layoutStyle_explorerUI.AlignmentIntervalCurve = (double)nmIntervalCurves.Value;

            AlignmentType alignmentType;
            updateAlignmentGeometryAndProfileViewGeometryCache(false,
                                                               lvAlignments,
                                                               (ObjectId)ddAlignmentCompareTo.Tag,
                                                               ref alignmentStationSamples_forMainUI,
                                                               alignmentSubEntities_forMainUI,
                                                               profileEntities_forMainUI,
                                                               ref profileView_StationSamples,
                                                               ref profileView_MinElevation,
                                                               ref profileView_MaxElevation,
                                                               ref profileView_AlignmentStartStation,
                                                               ref profileView_AlignmentEndStation,
                                                               ref profileView_AlignmentLength,
                                                               ref previouslySelectedAlignmentId,
                                                               ref profileView_PrimaryProfileId,
                                                               false,
                                                               default(double),
                                                               default(double),
                                                               layoutStyle_explorerUI,
                                                               (ObjectId)ddFilterStationsBySLG.Tag,
                                                               out alignmentType);

            fillAlignmentStationsListView(alignmentStationSamples_forMainUI, false, lvAlignmentStations, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI, alignmentType);
            setAlignmentStationsTabPageTitle(alignmentStationSamples_forMainUI.Count);
        }

        /// <summary>
        /// Mirrors the curve handler with the roles of spirals and curves swapped. When the lock is
        /// on, the tangent spinner does the copying and recompute, and AlignmentIntervalSpiral is
        /// not stored.
        /// </summary>
        private void nmIntervalSpirals_ValueChanged(object sender, EventArgs e)
        {
            if (layoutStyle_explorerUI.UseAlignmentIntervalLock)
            {
                nmIntervalTangents.Value = nmIntervalSpirals.Value;

                nmIntervalCurves.ValueChanged -= nmIntervalCurves_ValueChanged;
                nmIntervalCurves.Value = nmIntervalSpirals.Value;
                nmIntervalCurves.ValueChanged += nmIntervalCurves_ValueChanged;

                return;
            }

            // When the lock is off, only the spiral interval is stored before the rebuild.
            bl_tabObjectSets_NeedsUpdating = true;
            layoutStyle_explorerUI.AlignmentIntervalSpiral = (double)nmIntervalSpirals.Value;

            AlignmentType alignmentType;
            updateAlignmentGeometryAndProfileViewGeometryCache(false,
                                                               lvAlignments,
                                                               (ObjectId)ddAlignmentCompareTo.Tag,
                                                               ref alignmentStationSamples_forMainUI,
                                                               alignmentSubEntities_forMainUI,
                                                               profileEntities_forMainUI,
                                                               ref profileView_StationSamples,
                                                               ref profileView_MinElevation,
                                                               ref profileView_MaxElevation,
                                                               ref profileView_AlignmentStartStation,
                                                               ref profileView_AlignmentEndStation,
                                                               ref profileView_AlignmentLength,
                                                               ref previouslySelectedAlignmentId,
                                                               ref profileView_PrimaryProfileId,
                                                               false,
                                                               default(double),
                                                               default(double),
                                                               layoutStyle_explorerUI,
                                                               (ObjectId)ddFilterStationsBySLG.Tag,
                                                               out alignmentType);

            fillAlignmentStationsListView(alignmentStationSamples_forMainUI, false, lvAlignmentStations, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI, alignmentType);
            setAlignmentStationsTabPageTitle(alignmentStationSamples_forMainUI.Count);
        }

        /// <summary>
        /// Turns the interval lock on or off. The curve and spiral handlers are detached while
        /// their spinners are reloaded, so the only recompute is the one at the end.
        /// </summary>
        private void cbStationLock_CheckedChanged(object sender, EventArgs e)
        {
            // The two numbers are image indices in imageList_16 for the checked and unchecked
            // states, passed as given.
            CvxUtilities.SetToolStripButtonLockImage(cbStationLock, imageList_16, 120, 119);

            layoutStyle_explorerUI.UseAlignmentIntervalLock = cbStationLock.Checked;

            nmIntervalSpirals.ValueChanged -= nmIntervalSpirals_ValueChanged;
            nmIntervalCurves.ValueChanged  -= nmIntervalCurves_ValueChanged;
            // When locked, both spinners show the tangent interval. When unlocked, they show their
            // own stored values again, which the locked handlers never overwrite. Example: tangent
            // 10, curve 5, spiral 2: locking shows 10, 10, 10, and unlocking shows 10, 5, 2. Each
            // stored value has to lie within its spinner's Minimum and Maximum, or setting Value
            // throws ArgumentOutOfRangeException.
            if (cbStationLock.Checked)
            {
                nmIntervalSpirals.Value = (decimal)layoutStyle_explorerUI.AlignmentIntervalTangent;
                nmIntervalCurves.Value  = (decimal)layoutStyle_explorerUI.AlignmentIntervalTangent;
            }
            else
            {
                nmIntervalSpirals.Value = (decimal)layoutStyle_explorerUI.AlignmentIntervalSpiral;
                nmIntervalCurves.Value  = (decimal)layoutStyle_explorerUI.AlignmentIntervalCurve;
            }
            nmIntervalSpirals.ValueChanged += nmIntervalSpirals_ValueChanged;
            nmIntervalCurves.ValueChanged  += nmIntervalCurves_ValueChanged;

            // A lock change can alter the curve and spiral spacing, so the object sets tab is
            // marked stale and the samples are rebuilt.
            bl_tabObjectSets_NeedsUpdating = true;

            AlignmentType alignmentType;
            updateAlignmentGeometryAndProfileViewGeometryCache(false,
                                                               lvAlignments,
                                                               (ObjectId)ddAlignmentCompareTo.Tag,
                                                               ref alignmentStationSamples_forMainUI,
                                                               alignmentSubEntities_forMainUI,
                                                               profileEntities_forMainUI,
                                                               ref profileView_StationSamples,
                                                               ref profileView_MinElevation,
                                                               ref profileView_MaxElevation,
                                                               ref profileView_AlignmentStartStation, 
                                                               ref profileView_AlignmentEndStation,
                                                               ref profileView_AlignmentLength,
                                                               ref previouslySelectedAlignmentId,
                                                               ref profileView_PrimaryProfileId,
                                                               false,
                                                               default(double),
                                                               default(double),
                                                               layoutStyle_explorerUI,
                                                               (ObjectId)ddFilterStationsBySLG.Tag,
                                                               out alignmentType);

            fillAlignmentStationsListView(alignmentStationSamples_forMainUI, false, lvAlignmentStations, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI, alignmentType);
            setAlignmentStationsTabPageTitle(alignmentStationSamples_forMainUI.Count);
        }
        #endregion

        #region Profile Visibility Event Handlers
        /// <summary>
        /// Every profile visibility toggle routes into changeProfileVisibilityInListView, which
        /// reads all seven buttons together.
        /// </summary>
        private void btnShowFgProfiles_CheckedChanged(object sender, EventArgs e)
        {
            changeProfileVisibilityInListView();
        }

        private void btnShowEgProfiles_CheckedChanged(object sender, EventArgs e)
        {
            changeProfileVisibilityInListView();
        }

        private void btnShowCurbReturnProfiles_CheckedChanged(object sender, EventArgs e)
        {
            changeProfileVisibilityInListView();
        }

        private void btnShowFileProfiles_CheckedChanged(object sender, EventArgs e)
        {
            changeProfileVisibilityInListView();
        }

        private void btnShowOffsetProfiles_CheckedChanged(object sender, EventArgs e)
        {
            changeProfileVisibilityInListView();
        }

        private void btnShowCorridorProfiles_CheckedChanged(object sender, EventArgs e)
        {
            changeProfileVisibilityInListView();
        }

        private void btnShowSuperimposedProfiles_CheckedChanged(object sender, EventArgs e)
        {
            changeProfileVisibilityInListView();
        }

        /// <summary>
        /// Copies the seven profile visibility buttons into preferencesStyle and refills the
        /// alignments list. If the selected profile's type has just been hidden, the reselect name
        /// becomes the parent alignment's handle string, so the alignment can be selected in its
        /// place.
        /// </summary>
        private void changeProfileVisibilityInListView()
        {
            preferencesStyle.ShowCorridorProfiles    = btnShowCorridorProfiles.Checked;
            preferencesStyle.ShowCurbReturnProfiles  = btnShowCurbReturnProfiles.Checked;
            preferencesStyle.ShowEgProfiles          = btnShowEgProfiles.Checked;
            preferencesStyle.ShowFgProfiles          = btnShowFgProfiles.Checked;
            preferencesStyle.ShowFileProfiles        = btnShowFileProfiles.Checked;
            preferencesStyle.ShowOffsetProfiles      = btnShowOffsetProfiles.Checked;
            preferencesStyle.ShowSuperimposedProfiles= btnShowSuperimposedProfiles.Checked;

            //
            // Get selected alignment name and hold it in memory so it can be reselected after the other alignments are repopulated
            //
            string selectedAlignmentItemName = CvxListViewTools.GetSelectedItemNameFromLv(lvAlignments);

            //
            // Determine what alignment to select in the listview and what alignments to exclude
            //
            using (Transaction Tx = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            using (Profile      profile   = CvxListViewTools.GetProfileForReadFromSelectedListItem (Tx, lvAlignments))
            {
                // With no profile selected, or a profile type the switch does not list, the
                // captured name is used unchanged.
                if (profile != null)
                {
                    using (Alignment alignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(Tx, lvAlignments))
                    {
                        // Each case checks only the preference that matches its profile type.
                        // Example: a ByEG profile selected while ShowEgProfiles is turned off
                        // makes the name the alignment handle; a FixedLayout profile with
                        // ShowFgProfiles still on keeps its own name.
                        switch (profile.ProfileType)
                        {
                            case ProfileType.ByAssemblies:
                                if (!preferencesStyle.ShowCorridorProfiles)
                                {
                                    selectedAlignmentItemName = alignment.Handle.ToString();
                                }
                                break;
                            case ProfileType.ByCurbReturns:
                                if (!preferencesStyle.ShowCurbReturnProfiles)
                                {
                                    selectedAlignmentItemName = alignment.Handle.ToString();
                                }
                                break;
                            case ProfileType.ByEG:
                                if (!preferencesStyle.ShowEgProfiles)
                                {
                                    selectedAlignmentItemName = alignment.Handle.ToString();
                                }
                                break;
                            case ProfileType.FixedLayout:
                                if (!preferencesStyle.ShowFgProfiles)
                                {
                                    selectedAlignmentItemName = alignment.Handle.ToString();
                                }
                                break;
                            case ProfileType.ProfileFromFile:
                                if (!preferencesStyle.ShowFileProfiles)
                                {
                                    selectedAlignmentItemName = alignment.Handle.ToString();
                                }
                                break;
                            case ProfileType.ProfileFromOffsetAlignment:
                                if (!preferencesStyle.ShowOffsetProfiles)
                                {
                                    selectedAlignmentItemName = alignment.Handle.ToString();
                                }
                                break;
                            case ProfileType.ProfileFromSuprimposition:
                                if (!preferencesStyle.ShowSuperimposedProfiles)
                                {
                                    selectedAlignmentItemName = alignment.Handle.ToString();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // The single name is passed as the array of items to reselect once the list is rebuilt
            // under the new visibility preferences.
            fillAlignmentsListView(lvAlignments, tCtrlAlignments, ssAlignments, false, null, new string[] { selectedAlignmentItemName }, lvAlignmentsMenu, true, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);

            // When the visibility filters leave no items, the toolbar is disabled, since there is
            // nothing to act on.
            if (lvAlignments.Items.Count == 0)
            {
                enableAlignmentsMainToolbarControls(false);
            }
        }
        #endregion

        /// <summary>
        /// Builds the sample line group filter menu each time it opens, using the alignment's
        /// groups and the filter id currently held in the button's Tag. Nothing is built unless
        /// exactly one alignment is selected.
        /// </summary>
        private void ddFilterStationsBySLG_DropDownOpening(object sender, EventArgs e)
        {
            if (lvAlignments.SelectedItems.Count != 1)
            {
                return;
            }

            ObjectId sampleLineGroupId = (ObjectId)ddFilterStationsBySLG.Tag;

            using (Transaction Tx = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            using (Alignment alignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(Tx, lvAlignments))
            {
                // 132 and 43 are passed as they are. Each menu item is wired to
                // ddFilterStationsBySLGItem_Click.
                CvxUtilities.PopulateSampleLineGroupsFilterDropDowmMenu(Tx, alignment, ddFilterStationsBySLG, sampleLineGroupId, 132, 43, ddFilterStationsBySLGItem_Click);
            }
        }

        /// <summary>
        /// Applies a filter menu choice. The button is updated from the item first, the choice is
        /// recorded or removed for the selected alignment, and the station samples are then rebuilt
        /// using the button's Tag.
        /// </summary>
        private void ddFilterStationsBySLGItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            CvxUtilities.SetDropDownButtonFromSelectedItem(ddFilterStationsBySLG, item, imageList_16);

            using (Transaction Tx = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            using (Alignment alignment = CvxListViewTools.GetAlignmentForReadFromSelectedListItem(Tx, lvAlignments))
            {
                // The item's Tag has to hold an ObjectId; it is unboxed directly.
                ObjectId objId = (ObjectId)item.Tag;

                // Only an id whose class is SampleLineGroup counts as a filter. Any other id
                // removes the filter.
                if (objId.ObjectClass == RXObject.GetClass(typeof(SampleLineGroup)))
                {
                    // The indexer replaces any earlier filter for this alignment.
                    // timerLvAlignmentsSelectionManager_Tick reads this dictionary to restore the
                    // button when the alignment is selected again.
                    sampleLineGroup_Filters[alignment.ObjectId] = objId; 

                    // An ADP waypoint records that a filter was applied, and carries the current
                    // calculated stations filter type name as an attribute.
                    AdpWaypoint waypoint = new AdpWaypoint("CIV3D.PE.SampleLineGroupFilterAppliedInUI");
                    waypoint.addAttribute("FilterType", Enum.GetName(typeof(CvxCalculatedStationsFilterType), layoutStyle_explorerUI.CalculatedStationsFilterType), false);
                    waypoint.reached();
                }
                else
                {
                    // Dictionary.Remove on an alignment that has no entry returns false and does
                    // not throw.
                    sampleLineGroup_Filters.Remove(alignment.ObjectId);
                }

                bl_tabObjectSets_NeedsUpdating = true;

                AlignmentType alignmentType;
                // ddFilterStationsBySLG.Tag is read after SetDropDownButtonFromSelectedItem has
                // run for this item, so the rebuild follows the choice that was just made.
                updateAlignmentGeometryAndProfileViewGeometryCache(false,
                                                                   lvAlignments,
                                                                   (ObjectId)ddAlignmentCompareTo.Tag,
                                                                   ref alignmentStationSamples_forMainUI,
                                                                   alignmentSubEntities_forMainUI,
                                                                   profileEntities_forMainUI,
                                                                   ref profileView_StationSamples,
                                                                   ref profileView_MinElevation,
                                                                   ref profileView_MaxElevation,
                                                                   ref profileView_AlignmentStartStation,
                                                                   ref profileView_AlignmentEndStation,
                                                                   ref profileView_AlignmentLength,
                                                                   ref previouslySelectedAlignmentId,
                                                                   ref profileView_PrimaryProfileId,
                                                                   false,
                                                                   default(double),
                                                                   default(double),
                                                                   layoutStyle_explorerUI,
                                                                   (ObjectId)ddFilterStationsBySLG.Tag,
                                                                   out alignmentType);

                fillAlignmentStationsListView(alignmentStationSamples_forMainUI, false, lvAlignmentStations, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI, alignmentType);
                setAlignmentStationsTabPageTitle(alignmentStationSamples_forMainUI.Count);
            }
        }
        #region Assembly Event Handlers
        private void lvAssemblies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The work is deferred to timerLvAssembliesSelectionManager_Tick.
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvAssembliesSelectionManager);
        }

        /// <summary>
        /// Rebuilds the assembly detail views for the current selection. Counts and corridor
        /// regions are looked up only when exactly one assembly is selected. The tab titles show
        /// those counts, with 0 subassemblies otherwise.
        /// </summary>
        private void timerLvAssembliesSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerLvAssembliesSelectionManager);

            clearAssemblyGlobalParameters();

            //
            // Reset corridor listview
            //
            lvAssemblyCorridorRefs.VirtualListSize = 0;
            lvAssemblyCorridorRefs.Invalidate();

            // The boolean returned by fillSubAssembliesListView decides directly whether the
            // assembly toolbar controls are enabled.
            enableAssembliesMainToolbarControls(fillSubAssembliesListView(false, lvAssemblies, lvSubAssemblies, ssSubassemblies, new string[] { }, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI));


            // With anything other than exactly one assembly selected, the assembly view is redrawn
            // and the parameter list is cleared, so no stale subassembly details stay visible.
            if (lvAssemblies.SelectedItems.Count != 1)
            {
                redrawAssemblyView(assemblyView_DragCoords, false);
                lvSubAssemblyParams.Items.Clear();
            }

            //
            // Set tab page texts
            //
            int associatedSubAssemblyCount = 0;
            if (lvAssemblies.SelectedItems.Count == 1)
            {
                using (Transaction trans = AcApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    ObjectId assemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(lvAssemblies);

                    // These lookups happen only for a single selection. Otherwise
                    // assemblyAssociatedCorridorRegions_forMainUI keeps the value it held before
                    // this point, and its Count is still read below.
                    associatedSubAssemblyCount = NetApi.GetSubAssemblyCountByAssemblyId(trans, assemblyId);

                    List<ObjectId> undefinedLinkCodes = new List<ObjectId>();
                    int associatedRegionCount;
                    assemblyAssociatedCorridorRegions_forMainUI = NetApi.GetCorridorRegionsReferencedToAssemblyId(trans, assemblyId, false, ref undefinedLinkCodes, out associatedRegionCount, layoutStyle_explorerUI);
                }
            }

            fillAssemblyCorridorReferencesListView(false, lvAssemblyCorridorRefs, assemblyAssociatedCorridorRegions_forMainUI, layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            //
            //  Populate properties list vew
            //
            int propertyCount = addContentToPropertySetsListView();

            // The three counts feed the subassembly, corridor reference and property set tab
            // titles.
            setAssemblyTabPageTitles(associatedSubAssemblyCount, assemblyAssociatedCorridorRegions_forMainUI.Count, propertyCount);
        }

        private void lvSubAssemblies_SelectedIndexChanged(object sender, EventArgs e)
        {
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerLvSubAssembliesSelectionManager);
        }

        private void timerLvSubAssembliesSelectionManager_Tick(object sender, EventArgs e)
        {
            // The timer is stopped, then the parameters list is refilled for the selected
            // subassembly and the assembly view is redrawn to match.
            CvxListViewTools.StopListViewSelectionTimer(timerLvSubAssembliesSelectionManager);

            fillSubAssemblyParamsListView(false, lvSubAssemblies, lvSubAssemblyParams, new string[] { },layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            redrawAssemblyView(assemblyView_DragCoords, false);
        }

        private void lvSubAssemblyParams_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cbAssemblyFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The SelectedIndex is cast directly to CvxAssemblyFilter, so the combo items must be
            // in the same order as the enum values. Example: index 0 becomes value 0.
            preferencesStyle.UiAssemblyFilterStyle = (CvxAssemblyFilter)cbAssemblyFilter.SelectedIndex;
            // The names of the currently selected assemblies are passed in so the same items can
            // be reselected after the filtered refill.
            fillAssembliesListView(false, lvAssemblies, lvSubAssemblies, ssAssemblies, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvAssemblies), preferencesStyle.UiAssemblyFilterStyle, true,layoutStyle_explorerUI, preferencesStyle.ShowEditableParametersInMainUI);
            // When the filter leaves no assemblies, the toolbar, tab titles, globals, parameter
            // list and corridor list are all reset here, because no selection tick will run to
            // clear them.
            if (lvAssemblies.Items.Count == 0)
            {
                enableAssembliesMainToolbarControls(false);
                setAssemblyTabPageTitles(0, 0, 0);
                clearAssemblyGlobalParameters();
                lvSubAssemblyParams.Items.Clear();
                //
                // Reset corridor listview
                //
                lvAssemblyCorridorRefs.VirtualListSize = 0;
                lvAssemblyCorridorRefs.Invalidate();
            }
        }
        #endregion

        private void lvBaseSubassemblies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The work is deferred to timerlvBaseSubassembliesSelectionManager, following the same
            // timer pattern as the other list views.
            CvxListViewTools.StartListViewSelectionTimer(sender as ListView, timerlvBaseSubassembliesSelectionManager);
        }
    }
}
