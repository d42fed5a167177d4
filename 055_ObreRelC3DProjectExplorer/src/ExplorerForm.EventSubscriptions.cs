/*
 * Refreshes the explorer form's tabs from the active Civil 3D drawing and keeps it wired to
 * AutoCAD document and database events. The gather methods rebuild a category list only when its
 * NeedsUpdating flag is set, and otherwise just refresh the property sets and the drawing view.
 * Before rebuilding, getBaseObjectHandles chooses which handles to select again: a pending pick
 * set in baseObjectHandles_fromPickSet wins over the list view's own selection. Subscribe and
 * unsubscribe methods add and remove handlers in matching pairs on the document manager, the
 * active document, its editor and its database. The quiescent-state callback and the
 * timerObjectModified tick both stop the timer and trigger a full gather, and a save writes the
 * object set data to the drawing first.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Internal;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using ObreRel.C3D.ProjectExplorer.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AcApDb = Autodesk.AutoCAD.DatabaseServices.Database;
using AcCoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Does a full rebuild of the assemblies tab when bl_tabAssemblies_NeedsUpdating is set,
        /// otherwise a light refresh. listView and selectedNameInListView describe the list the
        /// user is working in, and they matter only when that list is lvAssemblies.
        /// </summary>
        private void gatherAssembliesFromDwg(ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            // The flag is cleared only at the end of this branch, so if a step in it throws, the
            // next call tries the full rebuild again.
            if (this.bl_tabAssemblies_NeedsUpdating)
            {
                this.tsAssemblies.Enabled = true;

                // Zeroes the tab titles before the list is refilled, so stale counts are not shown
                // if the fill finds nothing.
                this.setAssemblyTabPageTitles(0, 0, 0);

                string[] selectedHandles;
                bool isPickSet;
                // Handles are read before the lists are cleared and refilled, so the current
                // selection or pending pick set can be passed into fillAssembliesListView and
                // selected again. This call also consumes any pending pick set, even one of
                // another type.
                this.getBaseObjectHandles(this.lvAssemblies, listView, selectedNameInListView
                                                                            , out selectedHandles, out isPickSet);

                this.clearAssemblyGlobalParameters();
                lvSubAssemblyParams.Items.Clear();

                // lvAssemblyCorridorRefs is a virtual list view: a VirtualListSize of 0 empties it
                // and Invalidate repaints it, so no corridor references from the earlier assembly
                // stay visible.
                this.lvAssemblyCorridorRefs.VirtualListSize = 0;
                this.lvAssemblyCorridorRefs.Invalidate();

                this.fillAssembliesListView(false, this.lvAssemblies, this.lvSubAssemblies
                    , this.ssAssemblies, selectedHandles, this.preferencesStyle.UiAssemblyFilterStyle, true
                    , lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);
                // With no assemblies there is nothing to act on, so the toolbar is disabled and
                // the property sets list is refreshed here, as no selection will do it.
                if (this.lvAssemblies.Items.Count == 0)
                {
                    enableAssembliesMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                // Moves focus to the list only when the selection came from a pick set. A
                // selection restored from the list view leaves focus where it is.
                ExplorerForm.setListViewFocusFromPickSet(this.lvAssemblies, isPickSet);
                this.bl_tabAssemblies_NeedsUpdating = false;
                return;
            }

            // Still here? Then only refresh the property sets and the assembly view.
            this.addContentToPropertySetsListView();
            // Light path: the list is still valid, so only the property sets and the assembly
            // drawing are redrawn, using the stored drag coordinates.
            this.redrawAssemblyView(this.assemblyView_DragCoords, false);

        } // end gatherAssembliesFromDWG

        /// <summary>
        /// Works like gatherAssembliesFromDwg for the alignments tab. A full rebuild also marks
        /// every alignment- and profile-dependent sub-tab as stale.
        /// </summary>
        private void gatherAlignmentsFromDwg(ListView listView, string selectedNameInListView, LayoutStyle lStyle)
        {
            // The flag is cleared only after the rebuild completes, so a failure part way through
            // leaves it set for a retry.
            if (this.bl_tabAlignments_NeedsUpdating)
            {
                this.tsAlignments.Enabled = true;
                this.tsAlignmentStations.Enabled = true;
                this.tsAlignmentDesignPIs.Enabled = true;

                string[] selectedHandles;
                bool isPickSet;
                // Read before the list is refilled, so the previous selection or a pending
                // alignment pick set can be restored by fillAlignmentsListView.
                this.getBaseObjectHandles(this.lvAlignments, listView, selectedNameInListView
                                                                            , out selectedHandles, out isPickSet);

                // Call these to force updates next time they're needed.
                this.clearAlignmentGlobalParameters();
                // These seven sub-tabs show data for the selected alignment or its profiles.
                // Setting their flags makes each one rebuild the next time it is gathered, rather
                // than now.
                this.bl_tabAlignmentStations_NeedsUpdating = true;
                this.bl_tabAlignmentDesignEntities_NeedsUpdating = true;
                this.bl_tabAlignmentDesignPIs_NeedsUpdating = true;
                this.bl_tabProfileDesignEntities_NeedsUpdating = true;
                this.bl_tabProfileDesignPVIs_NeedsUpdating = true;
                this.bl_tabSuperelevation_NeedsUpdating = true;
                this.bl_tabCantCurves_NeedsUpdating = true;
                // Resets the alignment tab titles to zero before the refill, like
                // setAssemblyTabPageTitles on the assemblies path.
                this.setAlignmentTabPageTitles(0, 0, true);

                this.fillAlignmentsListView(this.lvAlignments, this.tCtrlAlignments, this.ssAlignments,
                    false, null, selectedHandles,
                    this.lvAlignmentsMenu, true, lStyle, this.preferencesStyle.ShowEditableParametersInMainUI);
                // No alignments: the toolbar is disabled and the property sets list is refreshed
                // directly, as no item selection will trigger it.
                if (this.lvAlignments.Items.Count == 0)
                {
                    this.enableAlignmentsMainToolbarControls(false);
                    this.addContentToPropertySetsListView();
                }

                // Focus moves to lvAlignments only when the restored selection came from a pick
                // set.
                ExplorerForm.setListViewFocusFromPickSet(this.lvAlignments, isPickSet);
                this.bl_tabAlignments_NeedsUpdating = false;
                return;
            }

            // Still here? Then only refresh the property sets and the profile view.
            this.addContentToPropertySetsListView();
            // Light path: only the property sets and the profile drawing, at the stored drag
            // coordinates, are refreshed.
            this.redrawProfileView(this.profileView_DragCoords, false);

        } // end gatherAlignmentsFromDWG

        /// <summary>
        /// Gets the counts for each object category in the active drawing
        /// and sets the tabPages' titles that state the found counts.</summary>
        private void getBaseObjectCategoryCounts(LayoutStyle lStyle)
        {
            // Every count starts at 0, so with no active Civil document each tab shows a zero
            // count instead of a stale one.
            int count_Alignments = 0;
            int count_Assemblies = 0;
            int count_Subassemblies = 0;
            int count_Corridors = 0;
            int count_PointGroups = 0;
            int count_Surfaces = 0;
            int count_FeatureLines = 0;
            int count_Parcels = 0;
            int count_Catchments = 0;
            int count_Pipes = 0;
            int count_PressurePipes = 0;
            int count_SampleLineGroups = 0;
            int count_BlockTableRecords = 0;
            int count_PropertySetDefinitions = 0;

            CivilDocument civDoc = CivilApplication.ActiveDocument;
            if (civDoc != null)         // attempt to get Count-properties for each and every category...
            {
                // The transaction is used only to read counts. It is disposed without Commit,
                // which aborts it and changes nothing in the drawing.
                using (Transaction acTrans = AcCoreApp.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    // Some counts come from civDoc collections directly, others from NetApi
                    // helpers that take the transaction. Catchments take the layout style instead
                    // of civDoc.
                    count_Alignments = NetApi.GetAlignmentsCount(acTrans, civDoc);
                    count_Assemblies = civDoc.AssemblyCollection.Count;
                    count_Subassemblies = civDoc.SubassemblyCollection.Count;
                    count_Corridors = civDoc.CorridorCollection.Count;
                    count_PointGroups = civDoc.PointGroups.Count;
                    count_Surfaces = civDoc.GetSurfaceIds().Count;
                    count_FeatureLines = NetApi.GetFeatureLinesCount(acTrans, civDoc);
                    count_Parcels = NetApi.GetParcelsCount(acTrans, civDoc);
                    count_Catchments = NetApi.GetCatchmentsCount(acTrans, lStyle);
                    count_Pipes = civDoc.GetPipeNetworkIds().Count;
                    count_PressurePipes = civDoc.GetPressurePipeNetworkIds().Count;
                    count_SampleLineGroups = NetApi.GetSampleLineGroupsCount(acTrans, civDoc);
                    // Only the block count depends on a preference: with IgnoreUnreferencedBlocks
                    // set, the count can differ from the full block table, which keeps the tab
                    // title consistent with the blocks list.
                    count_BlockTableRecords = NetApi.GetBlockTableObjectIds(acTrans, NetApi.acadBlocks_directOnly, NetApi.acadBlocks_forceValidity, this.preferencesStyle.IgnoreUnreferencedBlocks).Count;
                    count_PropertySetDefinitions = NetApi.GetPropertySetDefinitionsCount(acTrans);
                }
                // The metric flag is refreshed on every count pass, so it follows the current
                // drawing after a document switch. It is skipped when there is no Civil document.
                CvxUtilities.IsMetric = CvxUtilities.IsMetricCivilDocument(civDoc);
            }

            // UiCategoryLabels chooses per-category localized templates such as OSUI_Alignments_0.
            // The else branch formats every tab with the single OSUI_CategoryCount template. For
            // example, 3 alignments put "3" into the first placeholder of whichever template is
            // chosen, and 3 is also passed as the separate count argument.
            if (this.preferencesStyle.UiCategoryLabels)
            {
                setObjectCategoryTabPage(this.tPageAlignments, String.Format(Localizer.GetString("OSUI_Alignments_0")
                                                                            , count_Alignments.ToString()), count_Alignments);
                setObjectCategoryTabPage(this.tPageAssemblies, string.Format(Localizer.GetString("OSUI_Assemblies_0")
                                                                            , count_Assemblies.ToString()), count_Assemblies); // count
                setObjectCategoryTabPage(this.tPageBaseSubassemblies, string.Format(Localizer.GetString("OSUI_Subassemblies_0")
                                                                            , count_Subassemblies.ToString()), count_Subassemblies); // count
                setObjectCategoryTabPage(this.tPageCorridors, String.Format(Localizer.GetString("OSUI_Corridors_0")
                                                                            , count_Corridors.ToString()), count_Corridors); // count
                setObjectCategoryTabPage(this.tPagePointGroups, String.Format(Localizer.GetString("OSUI_Point_Groups_0")
                                                                            , count_PointGroups.ToString()), count_PointGroups); //count
                setObjectCategoryTabPage(this.tPageSurfaces, string.Format(Localizer.GetString("OSUI_Surfaces_0")
                                                                            , count_Surfaces.ToString()), count_Surfaces);
                setObjectCategoryTabPage(this.tPageFeatureLines, String.Format(Localizer.GetString("OSUI_Feature_Lines_0")
                                                                            , count_FeatureLines.ToString()), count_FeatureLines);
                setObjectCategoryTabPage(this.tPageParcels, String.Format(Localizer.GetString("OSUI_Parcels_0")
                                                                            , count_Parcels.ToString()), count_Parcels);
                setObjectCategoryTabPage(this.tPageCatchments, String.Format(Localizer.GetString("OSUI_Catchments_0")
                                                                            , count_Catchments.ToString()), count_Catchments);
                setObjectCategoryTabPage(this.tPagePipeNetworks, String.Format(Localizer.GetString("OSUI_Pipe_Networks_0")
                                                                            , count_Pipes.ToString()), count_Pipes);
                setObjectCategoryTabPage(this.tPagePressureNetworks, String.Format(Localizer.GetString("OSUI_Pressure_Networks_0")
                                                                            , count_PressurePipes.ToString()), count_PressurePipes);
                setObjectCategoryTabPage(this.tPageSampleLineGroups, String.Format(Localizer.GetString("OSUI_Sample_Line_Groups_0")
                                                                            , count_SampleLineGroups.ToString()), count_SampleLineGroups);
                setObjectCategoryTabPage(this.tPagePropertySetDefs, String.Format(Localizer.GetString("OSUI_Property_Set_Definitions_0")
                                                                            , count_PropertySetDefinitions.ToString()), count_PropertySetDefinitions);
                setObjectCategoryTabPage(this.tPageBlocks, String.Format(Localizer.GetString("OSUI_AutoCAD_Blocks_0")
                                                                            , count_BlockTableRecords.ToString()), count_BlockTableRecords);

                // no extra narrative for each category:
                setObjectCategoryTabPage(this.tPageObjectSets, setObjectSetTabTitle(this.objectSetsCollection.Count)
                                                                                , this.objectSetsCollection.Count);
            }
            else
            {
                // Same tabs and counts as above, with one shared template, so titles differ only
                // by the number shown.
                setObjectCategoryTabPage(this.tPageAlignments, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_Alignments.ToString()), count_Alignments);
                setObjectCategoryTabPage(this.tPageAssemblies, string.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_Assemblies.ToString()), count_Assemblies); // count
                setObjectCategoryTabPage(this.tPageBaseSubassemblies, string.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_Subassemblies.ToString()), count_Subassemblies); // count
                setObjectCategoryTabPage(this.tPageCorridors, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_Corridors.ToString()), count_Corridors); // count
                setObjectCategoryTabPage(this.tPagePointGroups, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_PointGroups.ToString()), count_PointGroups); //count
                setObjectCategoryTabPage(this.tPageSurfaces, string.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_Surfaces.ToString()), count_Surfaces);
                setObjectCategoryTabPage(this.tPageFeatureLines, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_FeatureLines.ToString()), count_FeatureLines);
                setObjectCategoryTabPage(this.tPageParcels, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_Parcels.ToString()), count_Parcels);
                setObjectCategoryTabPage(this.tPageCatchments, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_Catchments.ToString()), count_Catchments);
                setObjectCategoryTabPage(this.tPagePipeNetworks, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_Pipes.ToString()), count_Pipes);
                setObjectCategoryTabPage(this.tPagePressureNetworks, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_PressurePipes.ToString()), count_PressurePipes);
                setObjectCategoryTabPage(this.tPageSampleLineGroups, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_SampleLineGroups.ToString()), count_SampleLineGroups);
                setObjectCategoryTabPage(this.tPagePropertySetDefs, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_PropertySetDefinitions.ToString()), count_PropertySetDefinitions);
                setObjectCategoryTabPage(this.tPageBlocks, String.Format(Localizer.GetString("OSUI_CategoryCount")
                                                                            , count_BlockTableRecords.ToString()), count_BlockTableRecords);

                // no extra narrative for each category:
                setObjectCategoryTabPage(this.tPageObjectSets, setObjectSetTabTitle(this.objectSetsCollection.Count)
                                                                                , this.objectSetsCollection.Count);
            }

        }// end getBaseObjectCategoryCounts

        /// <summary>
        /// If the referenced listView has a selected item, this method returns its name
        /// in a one-element array, otherwise the returned array is simply {}.</summary>
        private static string[] getBaseObjectHandlesFromLvSelection(ListView referencedListView, ListView focussedListView, string itemNameInFocussedListView)
        {
            // Starts as an empty array, so callers always get a non-null result and can treat "no
            // selection" as zero handles.
            string[] newStringIDs = new string[0];

            string selectedItemName;
            // When the user is acting in this very list, the name passed in is used. For any other
            // list, its current selected item is read.
            if (focussedListView == referencedListView)
            {
                selectedItemName = itemNameInFocussedListView;
            }
            else
            {
                selectedItemName = CvxListViewTools.GetSelectedItemNameFromLv(referencedListView);
            }

            // A null or empty name gives the empty array. For example, focussedListView equal to
            // referencedListView with name "" returns {} even if the list has a selected item.
            if (!string.IsNullOrEmpty(selectedItemName))
            {
                newStringIDs = [selectedItemName];
            }

            return newStringIDs;
        }

        /// <summary>
        /// If the pickSet handles in baseObjectHandles belong to the object type of the given list view,
        /// this method returns those handles and outputs 'isFromPickSet' = true.
        /// Otherwise the returned array is simply {}.
        /// In both cases baseObjectHandles is reset to an empty 'None' entry.</summary>
        private string[] getBaseObjectHandlesFromPickSet(ListView lv, ref KeyValuePair<CvxBaseObjectType, string[]> baseObjectHandles, out bool isFromPickSet)
        {
            string[] newStringIDs = new string[0];

            isFromPickSet = false;
            // Each pick-set object type matches exactly one list view. Any other pairing, such as
            // a Surface pick set checked against lvAssemblies, falls through with an empty result
            // and isFromPickSet false.
            if ((baseObjectHandles.Key == CvxBaseObjectType.AlignmentOrProfile && lv == this.lvAlignments)
                || (baseObjectHandles.Key == CvxBaseObjectType.Assembly && lv == this.lvAssemblies)
                || (baseObjectHandles.Key == CvxBaseObjectType.Subassembly && lv == this.lvBaseSubassemblies)
                || (baseObjectHandles.Key == CvxBaseObjectType.Corridor && lv == this.lvCorridors)
                || (baseObjectHandles.Key == CvxBaseObjectType.PointGroup && lv == this.lvPointGroups)
                || (baseObjectHandles.Key == CvxBaseObjectType.Surface && lv == this.lvSurfaces)
                || (baseObjectHandles.Key == CvxBaseObjectType.SiteFeatureLine && lv == this.lvSiteFeaturelines)
                || (baseObjectHandles.Key == CvxBaseObjectType.SiteParcel && lv == this.lvParcels)
                || (baseObjectHandles.Key == CvxBaseObjectType.Catchment && lv == this.lvCatchments)
                || (baseObjectHandles.Key == CvxBaseObjectType.PipeNetwork && lv == this.lvPipeNetworks)
                || (baseObjectHandles.Key == CvxBaseObjectType.PressureNetwork && lv == this.lvPressureNetworks)
                || (baseObjectHandles.Key == CvxBaseObjectType.SampleLineGroup && lv == this.lvSampleLineGroups)
                || (baseObjectHandles.Key == CvxBaseObjectType.BlockTableRecord && lv == this.lvBlockTableRecords))
            {
                newStringIDs = baseObjectHandles.Value;
                isFromPickSet = true;
            }

            // The reset runs whether or not the type matched. A pending pick set is therefore
            // consumed by the first list view that asks: a Surface pick set checked first against
            // lvAssemblies is lost before lvSurfaces is gathered.
            baseObjectHandles = new KeyValuePair<CvxBaseObjectType, string[]>(CvxBaseObjectType.None, new string[0]);

            return newStringIDs;
        }

        /// <summary>
        /// Collect the selected handle/s for the base object type of the referenced list view.
        /// If there is a pending pickSet, its handles are used,
        /// otherwise the list view's selection is used.</summary>
        private void getBaseObjectHandles(ListView referencelistView, ListView foccussedlistView, string selectedNameInListView,
                                                        out string[] selectedHandles, out bool isFromPickSet)
        {
            // A Key of None means no pick set is pending, so the list view's own selection is
            // used.
            if (this.baseObjectHandles_fromPickSet.Key == CvxBaseObjectType.None)
            {
                selectedHandles = ExplorerForm.getBaseObjectHandlesFromLvSelection(referencelistView, foccussedlistView, selectedNameInListView);
                isFromPickSet = false;
            }
            else
            {
                // Once a pick set is pending, the list view's selection is not consulted, so a
                // pick set of another type yields an empty selection rather than the current one.
                // The ref argument lets the callee clear the field.
                selectedHandles = this.getBaseObjectHandlesFromPickSet(referencelistView, ref this.baseObjectHandles_fromPickSet, out isFromPickSet);
            }
        }

        /// <summary>
        /// If isFromPickSet, the list view gets the focus.</summary>
        private static void setListViewFocusFromPickSet(ListView lv, bool isFromPickSet)
        {
            if (!isFromPickSet)
            { return; }

            lv.Focus();

            return;
        }

        /// <summary>
        /// Pairs with unSubscribeFromDocumentCollectionEvents, which must remove the same five
        /// handlers. A second subscribe without an unsubscribe would make each handler run twice
        /// per event.
        /// </summary>
        private void subscribeToDocumentCollectionEvents()
        {
            DocumentCollection acDocMgr = AcCoreApp.DocumentManager;
            acDocMgr.DocumentActivated += new DocumentCollectionEventHandler(this.callback_DocumentActivated);
            acDocMgr.DocumentToBeDeactivated += new DocumentCollectionEventHandler(this.callback_DocumentToBeDeactivated);
            acDocMgr.DocumentBecameCurrent += new DocumentCollectionEventHandler(this.callback_DocumentBecameCurrent);
            acDocMgr.DocumentToBeDestroyed += new DocumentCollectionEventHandler(this.callback_DocumentToBeDestroyed);
            acDocMgr.DocumentDestroyed += new DocumentDestroyedEventHandler(this.callback_DocumentDestroyed);

            // subscribe to events in existing active document
            if (AcCoreApp.DocumentManager.Count > 0)
            {
                // The document already active at subscribe time gets its own handlers here, rather
                // than waiting for a collection event. The null check covers a document manager
                // that has documents but no active one.
                Document acDoc = AcCoreApp.DocumentManager.MdiActiveDocument;

                if (acDoc != null)
                {
                    this.subscribeToEventsInActiveDocument(acDoc);
                }
            }
            return;
        }

        /// <summary>
        /// Reverses subscribeToDocumentCollectionEvents, starting with the handlers on the active
        /// document while it can still be reached.
        /// </summary>
        private void unSubscribeFromDocumentCollectionEvents()
        {
            // Unsubscribe to events in existing active document.
            if (AcCoreApp.DocumentManager.Count > 0)
            {
                Document acDoc = AcCoreApp.DocumentManager.MdiActiveDocument;

                if (acDoc != null)
                {
                    this.unsubscribeFromEventsInActiveDocument(acDoc);
                }
            }

            DocumentCollection acDocMgr = AcCoreApp.DocumentManager;
            // Removing with a new delegate instance works because C# delegate equality compares
            // the target object and the method, not the instance.
            acDocMgr.DocumentActivated -= new DocumentCollectionEventHandler(this.callback_DocumentActivated);
            acDocMgr.DocumentToBeDeactivated -= new DocumentCollectionEventHandler(this.callback_DocumentToBeDeactivated);
            acDocMgr.DocumentBecameCurrent -= new DocumentCollectionEventHandler(this.callback_DocumentBecameCurrent);
            acDocMgr.DocumentToBeDestroyed -= new DocumentCollectionEventHandler(this.callback_DocumentToBeDestroyed);
            acDocMgr.DocumentDestroyed -= new DocumentDestroyedEventHandler(this.callback_DocumentDestroyed);

            return;
        }

        /// <summary>
        /// Handlers attach to three objects: the document, its Editor and its Database.
        /// unsubscribeFromEventsInActiveDocument must be given the same document, or the database
        /// handlers stay attached to it.
        /// </summary>
        private void subscribeToEventsInActiveDocument(Document acadDoc)
        {
            acadDoc.BeginDocumentClose += new DocumentBeginCloseEventHandler(this.callback_BeginDocumentClose);

            acadDoc.ImpliedSelectionChanged += new EventHandler(this.callback_ImpliedSelectionChanged);
            acadDoc.Editor.EnteringQuiescentState += new EventHandler(this.callback_EnteringQuiescentState);
            AcApDb acDb = acadDoc.Database;
            // ObjectOpenedForModify and BeginSave are database events, so they follow the Database
            // object of this document, not the document manager.
            acDb.ObjectOpenedForModify += new ObjectEventHandler(this.callback_ObjectOpenedForModify);
            acDb.BeginSave += new DatabaseIOEventHandler(this.callback_BeginSave);

            return;

        } // end subscribeToEventsInActiveDocument

        /// <summary>
        /// Mirror of subscribeToEventsInActiveDocument: the same five handlers are removed from the
        /// same three event sources.
        /// </summary>
        private void unsubscribeFromEventsInActiveDocument(Document acadDoc)
        {
            acadDoc.BeginDocumentClose -= new DocumentBeginCloseEventHandler(this.callback_BeginDocumentClose);

            acadDoc.ImpliedSelectionChanged -= new EventHandler(this.callback_ImpliedSelectionChanged);
            acadDoc.Editor.EnteringQuiescentState -= new EventHandler(this.callback_EnteringQuiescentState);
            AcApDb db = acadDoc.Database;
            db.ObjectOpenedForModify -= new ObjectEventHandler(this.callback_ObjectOpenedForModify);
            db.BeginSave -= new DatabaseIOEventHandler(this.callback_BeginSave);

            return;

        } // end unsubscribeFromEventsInActiveDocument

        /// <summary>
        /// Before the drawing is written, the object sets, their items and the report version
        /// directory are stored in the named objects dictionary, so they are saved in the file. The
        /// tab flag makes the object sets tab rebuild afterwards.
        /// </summary>
        private void callback_BeginSave(Object sender, DatabaseIOEventArgs e)
        {
            this.bl_tabObjectSets_NeedsUpdating = true;
            NetApi.WriteObjectSetsToNOD(this.objectSetsCollection);
            NetApi.WriteObjectSetItemsToNOD(this.objectSetItemsCollection);
            NetApi.WriteReportVersionDirectoryToNOD(this.objectSetsOutputHistory);

            return;
        }

        /// <summary>This handler operates when the user closes a DWG/DWT file</summary>
        /// <param name="o">Not used but forwarded to the method here automatically</param>
        private void callback_BeginDocumentClose(object o, DocumentBeginCloseEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Raised when the implied selection (pickSet) of the active document changes.
        /// </summary>
        private void callback_ImpliedSelectionChanged(object sender, EventArgs e)
        {
            return;
        } // end callback_ImpliedSelectionChanged

        /// <summary>
        /// When the editor becomes idle, the pending timer is stopped so its tick does not repeat
        /// this refresh. The form is then gathered in full and stale dynamic object set actions are
        /// processed.
        /// </summary>
        private void callback_EnteringQuiescentState(object sender, EventArgs e)
        {
            this.timerObjectModified.Stop();
            this.gatherObjectsFromDWGtoForm(null, "", this.layoutStyle_explorerUI);
            this.processStaleDynamicObjectSetActions();

            return;
        } // end callback_EnteringQuiescentState

        /// <summary>Handles the ticks of timerObjectModified: once the active document is quiescent
        /// and not locked, the timer stops and the form's content gets refreshed.</summary>
        private void timerObjectModified_Tick(System.Object sender, System.EventArgs e)
        {
            // A missing active document or a busy editor leaves the timer running, so the check
            // repeats on the next tick until the drawing is idle.
            Document acDoc = AcCoreApp.DocumentManager.MdiActiveDocument;
            if (acDoc == null || acDoc.Editor.IsQuiescent != true)
            {
                return;
            }

            // Only None and NotLocked stop the timer. Any other lock mode leaves it running, for
            // example while a command holds a write lock, and the tick retries later.
            switch (acDoc.LockMode())
            {
                case DocumentLockMode.None:
                case DocumentLockMode.NotLocked:
                    this.timerObjectModified.Stop();
                    // The gather is skipped while the form holds focus, but the timer is stopped
                    // anyway, so an edit made during that time is picked up only by a later
                    // trigger such as the quiescent-state callback. Stale object set actions are
                    // processed either way.
                    if (this.ContainsFocus == false)
                    {
                        this.gatherObjectsFromDWGtoForm(null, "", this.layoutStyle_explorerUI);
                    }
                    this.processStaleDynamicObjectSetActions();
                    break;
            }

            return;
        } // end timerObjectModified_Tick
    } // class ExplorerForm

} // namespace ObreRel.C3D.ProjectExplorer
