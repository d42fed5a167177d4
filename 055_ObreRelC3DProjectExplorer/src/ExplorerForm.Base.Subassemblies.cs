using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class ExplorerForm : Form
    {
        /// <summary>
        /// Runs once after the selection timer fires, so a burst of selection changes in
        /// lvBaseSubassemblies triggers one refresh. The timer is stopped first so this handler
        /// cannot re-enter while the refresh below is still running.
        /// </summary>
        private void timerlvBaseSubassembliesSelectionManager_Tick(object sender, EventArgs e)
        {
            CvxListViewTools.StopListViewSelectionTimer(timerlvBaseSubassembliesSelectionManager);

            // Clear the global variables that track links, points, and shapes
            this.clearBaseSubassemblyGlobalParameters();

            // Check to see if any of the cached subassemblies are out of date compared with this drawing
            bool mySubassembliesUpToDate = NetApi.CheckForOutOfDateSubassemblies(baseSubassemblies_forMainUI);

            // "Update" button is enabled if any of the cached subassemblies are out of date
            btnUpdateSubassemblies.Enabled = mySubassembliesUpToDate;

            // Determine the list of currently selected ObjectIds
            List<ObjectId> selectedIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(lvBaseSubassemblies);

            // Find selected baseSubassemblies by filtering based on selected IDs
            List<CvxSubassembly> selectedBaseSubassemblies = this.baseSubassemblies_forMainUI.Where(x => selectedIds.Contains(x.Id)).ToList();

            // Determine the list of unique class names    
            int myUniqueClassCount = selectedBaseSubassemblies.Select(x => x.ClassName).Distinct().Count();

            // Initialize a variable to track if edits should be allowed
            bool allowEdits = false;

            // Parameters are listed only when every selected subassembly shares one ClassName.
            // With a mixed selection or an empty one, the parameter list is cleared, and its count
            // of zero flows into the tab title at the end.
            if (selectedBaseSubassemblies.Count > 0 && myUniqueClassCount == 1)
            {
                // At least 1 object has been selected, and all objects in the selection set have the same ClassName
                // Validate that the first object in the selected result set is not erased before checking allowEdits

                // Check if all conditions are met once, and reuse the result:
                allowEdits = (selectedBaseSubassemblies[0].Status != SubassemblyStatus.Erased && this.preferencesStyle.ShowEditableParametersInMainUI);

                // Call fillBaseSubassemblyParamsListView() once, passing the result of the check
                fillBaseSubassemblyParamsListView(false, selectedBaseSubassemblies, this.lvBaseSubassemblyParams, new string[0], this.layoutStyle_explorerUI, allowEdits);
            }
            else
            {
                // Clearing this list here keeps the parameter tab title at zero, because the title
                // below reads Items.Count from it.
                this.lvBaseSubassemblyParams.Items.Clear();
            }

            // Get a new active regions container here
            this.baseSubassemblyCorridorRegions_forMainUI = NetApi.GetCorridorRegionsFromCorridorIdsByAssemblyId(selectedBaseSubassemblies, false, this.layoutStyle_explorerUI);

            // Fill Corridor References ListView
            fillBaseSubassemblyCorridorReferencesListView(false, this.lvBaseSubassemblyRefs, this.baseSubassemblyCorridorRegions_forMainUI, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);

            // Set project-wide variables for the subassemblyView scope & center point
            setSubassemblyViewExtents();

            // Refresh the subassemblyView
            this.redrawSubassemblyView(this.subassemblyView_DragCoords, false);

            // Add Content to lvBaseSubassemblyPropertySets
            int myPropertiesCount = addContentToPropertySetsListView();

            // Set Base Subassembly and Properties Tabpage Titles
            int myCorridorCount = this.baseSubassemblyCorridorRegions_forMainUI.Count;
            // The corridor count comes from the regions container fetched above, so the title and
            // the references list always reflect the same selection.
            this.setBaseSubassemblyTabPageTitles(this.lvBaseSubassemblyParams.Items.Count, myCorridorCount, myPropertiesCount);
        }
        /// <summary>
        /// Computes the subassembly preview bounds, zoom scales and drag centre from the current
        /// selection. When nothing is selected, or no subassemblies match, the previous extents are
        /// left unchanged.
        /// </summary>
        private void setSubassemblyViewExtents()
        {
            if (this.lvBaseSubassemblies.SelectedItems.Count > 0)
            {
                // Get a new list of the selected subassemblies
                List<ObjectId> subassemblyIds = CvxListViewTools.GetObjectIdsFromSelectedListViewItems(this.lvBaseSubassemblies);
                // The cached list is filtered by the selected Ids. An Id with no cached entry
                // simply drops out, which is why the empty check further down is needed.
                List<CvxSubassembly> subassemblies = this.baseSubassemblies_forMainUI.Where(x => subassemblyIds.Contains(x.Id)).ToList();

                // Check the project-scoped subassemblyView_AssemblyContext variable to see if the project is viewing SubassemblyView in Assembly or Subassembly context
                if (this.preferencesStyle.SubassemblyViewAssemblyContext == true && subassemblies.Count > 0 && NetApi.IsValidObjectId(subassemblies[0].AssemblyId))
                {
                    // Replace the list with all the objects that comprise the first selected object's assembly                
                    subassemblies = this.baseSubassemblies_forMainUI.Where(x => x.AssemblyId == subassemblies[0].AssemblyId).ToList();
                }


                // Exit if no usable objects are available
                if (subassemblies.Count == 0) return;

                // Ensure that all subassemblies have updated geometry caches
                foreach (CvxSubassembly cvxSubassembly in subassemblies)
                {
                    // The links read below come from the geometry cache, so each cache is built
                    // before any offsets are applied.
                    if (!cvxSubassembly.HasGeometryCache)
                    {
                        cvxSubassembly.GetGeometryCache();
                    }
                }

                // Set the global variables for subassemblyView
                List<Point2dCollection> links = new List<Point2dCollection>();

                // In assembly context every point is shifted by its subassembly's offset to the
                // assembly point. For example, a link point at (2, -0.5) with offset (3.5, 0) is
                // drawn at (5.5, -0.5), so the parts line up side by side.
                if (preferencesStyle.SubassemblyViewAssemblyContext)
                {
                    foreach (CvxSubassembly cvxSubassembly in subassemblies)
                    {
                        // Get the offset to assembly point for this object
                        Vector2d offsetToAssembly = cvxSubassembly.OffsetToAssembly;

                        for (int j = 0; j < cvxSubassembly.Links.Length; j++)
                        {
                            Point2dCollection pWorkCollection = new Point2dCollection();

                            // Add the offsetToAssembly values to each point for the purpose of viewing the subassemblies at the assembly level
                            Point2dCollectionEnumerator pointenumerator = cvxSubassembly.Links[j].GetEnumerator();
                            while (pointenumerator.MoveNext())
                            {
                                Point2d point = pointenumerator.Current;
                                pWorkCollection.Add(new Point2d(point.X + offsetToAssembly.X, point.Y + offsetToAssembly.Y));
                            }

                            // Empty links are dropped so they do not contribute to the extents
                            // computed below.
                            if (pWorkCollection.Count > 0)
                            {
                                links.Add(pWorkCollection);
                            }
                        }
                    }
                }
                else
                {
                    // In subassembly context the links are used unshifted, each one in its own
                    // local coordinates.
                    foreach (CvxSubassembly cvxSubassembly in subassemblies)
                    {
                        links.AddRange(cvxSubassembly.Links.ToList());
                    }
                }


                // Get an updated bounding box
                int subassemblyView_GrevitySign = 0;
                // The gravity sign is filled by this call but not used afterwards. Only the offset
                // and elevation ranges are kept.
                CvxViewerTools.SetSectionViewExtents(links.ToArray(),
                                    ref subassemblyView_GrevitySign,
                                    ref this.subassemblyView_MinOffset,
                                    ref this.subassemblyView_MaxOffset,
                                    ref this.subassemblyView_MinElevation,
                                    ref this.subassemblyView_MaxElevation);

                // Validate the Min & Max Viewer extents before doing anything else
                CvxViewerTools.CheckViewerMinMaxElevation(ref this.subassemblyView_MinElevation,
                                                          ref this.subassemblyView_MaxElevation);

                // The elevation and offset ranges are checked before the zoom factor is computed,
                // because the zoom factor divides the view by the offset span (MaxOffset minus
                // MinOffset) and by the elevation range.
                CvxViewerTools.CheckAndEqualizeSectionBasedViewerMinMaxOffset(ref this.subassemblyView_MinOffset,
                                                                              ref this.subassemblyView_MaxOffset);

                // Set a new overall Zoom Factor
                CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(false,
                                                                        this.pBoxSubassemblyView,
                                                                        this.preferencesStyle.SubassemblyViewScaleExaggeration,
                                                                        this.subassemblyView_MaxOffset - this.subassemblyView_MinOffset,
                                                                        100,
                                                                        this.subassemblyView_MinElevation,
                                                                        this.subassemblyView_MaxElevation,
                                                                        ref this.subassemblyView_HorizontalScale,
                                                                        ref this.subassemblyView_VerticalScale);

                // Set initial drag coordinates to the viewer center
                this.subassemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(this.pBoxSubassemblyView.Width, this.pBoxSubassemblyView.Height);
            }
        }
        /// <summary>
        /// This is the assembly-view counterpart of setSubassemblyViewExtents. It acts only on a
        /// single selected assembly and always applies the offsets to the assembly point.
        /// </summary>
        private void setAssemblyViewExtents()
        {
            // Exit unless exactly one assembly is selected
            if (this.lvAssemblies.SelectedItems.Count != 1) return;

            // Get the single selected Assembly Id
            ObjectId assemblyId = CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvAssemblies);

            // Filter the baseSubassemblies List object's pre-cached list of results to a smaller set
            List<CvxSubassembly> assemblies = this.baseSubassemblies_forMainUI.Where(x => x.AssemblyId == assemblyId).ToList();

            // Exit if no usable subassemblies are available
            if (assemblies.Count == 0) return;

            // Ensure that all assemblies have updated geometry caches
            foreach (CvxSubassembly cvxSubassembly in assemblies)
            {
                // As with the subassembly view, the Links read below depend on the geometry cache
                // already being built.
                if (!cvxSubassembly.HasGeometryCache)
                {
                    cvxSubassembly.GetGeometryCache();
                }
            }

            // Assembly context: Set the global variables for Assembly Context over subassemblyView
            List<Point2dCollection> links = new List<Point2dCollection>();
            // Shifting by OffsetToAssembly places every subassembly of the assembly in one shared
            // coordinate frame.
            foreach (CvxSubassembly cvxSubassembly in assemblies)
            {
                // Get the offset to assembly point for this object
                Vector2d offsetToAssembly = cvxSubassembly.OffsetToAssembly;

                for (int j = 0; j < cvxSubassembly.Links.Length; j++)
                {
                    Point2dCollection pWorkCollection = new Point2dCollection();

                    // Add the offsetToAssembly values to each point for the purpose of viewing the subassemblies at the assembly level
                    Point2dCollectionEnumerator pointenumerator = cvxSubassembly.Links[j].GetEnumerator();
                    while (pointenumerator.MoveNext())
                    {
                        Point2d point = pointenumerator.Current;
                        pWorkCollection.Add(new Point2d(point.X + offsetToAssembly.X, point.Y + offsetToAssembly.Y));
                    }

                    if (pWorkCollection.Count > 0)
                    {
                        links.Add(pWorkCollection);
                    }
                }
            }

            // Get an updated bounding box
            int assemblyView_GrevitySign = 0;
            CvxViewerTools.SetSectionViewExtents(links.ToArray(),
                                ref assemblyView_GrevitySign,
                                ref this.assemblyView_MinOffset,
                                ref this.assemblyView_MaxOffset,
                                ref this.assemblyView_MinElevation,
                                ref this.assemblyView_MaxElevation);

            // Validate the Min & Max Viewer extents before doing anything else
            CvxViewerTools.CheckViewerMinMaxElevation(ref this.assemblyView_MinElevation,
                                                      ref this.assemblyView_MaxElevation);

            CvxViewerTools.CheckAndEqualizeSectionBasedViewerMinMaxOffset(ref this.assemblyView_MinOffset,
                                                                          ref this.assemblyView_MaxOffset);

            // Set a new overall Zoom Factor
            CvxViewerTools.SetSectionViewerZoomFactorToZoomExtents(false,
                                                                    this.pBoxAssemblyView,
                                                                    this.preferencesStyle.AssemblyViewScaleExaggeration,
                                                                    this.assemblyView_MaxOffset - this.assemblyView_MinOffset,
                                                                    100,
                                                                    this.assemblyView_MinElevation,
                                                                    this.assemblyView_MaxElevation,
                                                                    ref this.assemblyView_HorizontalScale,
                                                                    ref this.assemblyView_VerticalScale);

            // Set initial drag coordinates to the viewer center
            this.assemblyView_DragCoords = CvxViewerTools.GetViewerCenterPoint(this.pBoxAssemblyView.Width, this.pBoxAssemblyView.Height);
        }
        /// <summary>
        /// The chosen filter is saved to preferences before the PI list is fetched, because the
        /// fetch reads the filter from preferences.
        /// </summary>
        private void cbAlignmentPiFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset the setting
            this.preferencesStyle.UiAlignmentPiFilterStyle = (CvxAlignmentPiFilter)this.cbAlignmentPiFilter.SelectedIndex;

            // The PI list is read inside a short transaction that is disposed without a commit, so
            // the drawing is only read here.
            using (Transaction myPiTransaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                this.alignmentPIs_forMainUI = NetApi.GetAlignmentPIListByAlignmentId(myPiTransaction,
                                                    CvxListViewTools.GetObjectIdFromSelectedListViewItem(this.lvAlignments),
                                                    this.layoutStyle_explorerUI,
                                                    false, 0.0, 0.0,
                                                    this.preferencesStyle.UiAlignmentPiFilterStyle);
            }

            this.fillAlignmentDesignPIsListView(this.alignmentPIs_forMainUI, false, this.lvAlignmentDesignPIs, ssAlignmentPis, this.layoutStyle_explorerUI, this.preferencesStyle.ShowEditableParametersInMainUI);

            // The profile view is redrawn here only when the filtered PI list comes back empty.
            if (this.lvAlignmentDesignPIs.Items.Count == 0)
            {
                this.redrawProfileView(this.profileView_DragCoords, false);
            }
        }

        /// <summary>
        /// The filter choice is saved first, then the list is refilled. The names of the previously
        /// selected items are passed in so the list can restore that selection.
        /// </summary>
        private void cbBaseSubassemblyFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.preferencesStyle.UiBaseSubassemblyFilterStyle = (CvxBaseSubassemblyFilter)this.cbBaseSubassemblyFilter.SelectedIndex;

            // Refresh Base Subassemblies
            this.fillBaseSubassembliesListView(false,
                                                this.lvBaseSubassemblies,
                                                this.lvBaseSubassemblyParams,
                                                ssBaseSubassemblies,
                                                CvxListViewTools.GetNamesArrayFromSelectedListViewItems(this.lvBaseSubassemblies),
                                                this.layoutStyle_explorerUI,
                                                this.preferencesStyle.ShowEditableParametersInMainUI,
                                                this.preferencesStyle.UiBaseSubassemblyFilterStyle,
                                                this.baseSubassemblies_forMainUI);


            // When the filter leaves no rows, the selection timer never fires. Every dependent
            // view is therefore reset here by hand.
            if (this.lvBaseSubassemblies.Items.Count == 0)
            {
                // Disable Update Subassemblies Button
                this.btnUpdateSubassemblies.Enabled = false;

                // Update Tab Page Title
                this.setBaseSubassemblyTabPageTitles(0, 0, 0);

                // Wipe out existing params
                this.clearBaseSubassemblyGlobalParameters();
                this.lvBaseSubassemblyParams.Items.Clear();

                // Wipe out existing corridors info
                this.lvBaseSubassemblyRefs.VirtualListSize = 0;
                // The references list runs in virtual mode, so it is emptied by setting its size
                // to zero and invalidating it rather than by clearing Items.
                this.lvBaseSubassemblyRefs.Invalidate();

                // Clear imagebox
                this.redrawSubassemblyView(this.subassemblyView_DragCoords, false);
            }
        }
        /// <summary>
        /// After the update command runs, the toolstrip selections are cleared.
        /// </summary>
        private void btnUpdateSubassemblies_Click(object sender, EventArgs e)
        {
            // Run the command
            this.updateSubassemblies();

            // Clear toolstrip selections
            this.clearToolStripSelections.Invoke(tsBaseSubassemblies, null);
        }
    }
}
