/*
 * Handles the explorer form's pipe-run editing, viewport zoom and pan for corridor and section
 * views, and builds the "compare to" drop-down menus. The pipe-run handler reads levels from the
 * first and last structures in networkView_PartIds and shows the slope dialog. On OK it rewrites
 * pipe elevations in run order, resizes structures from the new depths, then refreshes the cached
 * pipe and structure data and the list view. The corridor-view handlers depend on
 * pBoxCorridorView.Tag holding a list of marker points. The menu builder clears the drop-down,
 * adds a None item, chooses which categories to list from the base object type, and shares one
 * transaction among the category sub-menu builders.
 */
using Alignment = Autodesk.Civil.DatabaseServices.Alignment;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Exception = System.Exception;
using Image = System.Drawing.Image;
using SampleLine = Autodesk.Civil.DatabaseServices.SampleLine;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObreRel.C3D.ProjectExplorer.EditableParams;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class ExplorerForm : Form
    {
        #region EVENTS

        private void btnEditPipeRun_Click(object sender, EventArgs e)
        {
            // The run is read as start structure, pipe, …, pipe, end structure. At least three ids
            // are needed so that index 1 and Count-2 both land on a pipe between the two end
            // structures.
            if (networkView_PartIds.Count <= 2)
                return;

            // Interior structures are counted separately as null structures and elevation
            // structures, and both counts are passed to the dialog.
            int nSinglePipeNullStructsCount = 0;
            int nSinglePipeElevStructsCount = 0;

            string startStructName = string.Empty;
            string endStructName = string.Empty;

            // Each Point3d packs three levels rather than a location: X is invert, Y is centerline
            // and Z is crown, as assembled further down.
            Point3d startStructureLevels = new Point3d(0, 0, 0);
            Point3d endStructureLevels = new Point3d(0, 0, 0);

            // Slope, edit type, drop and the ignore-null flag are passed to the dialog by ref, so
            // these starting values are only defaults the dialog can overwrite.
            double pipeSlopePercent = 0;

            bool isStructPipeAttached = true;
            PipeParams whatPipeParamLevelToUpdate = PipeParams.EndInvertLevel;
            PipeElevationEditType editType = PipeElevationEditType.Invert;

            Document doc = Application.DocumentManager.MdiActiveDocument;

            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // The end structures are at the two ends of the list, and the pipes connected to
                // them sit one step inside.
                ObjectId id_StartStruct = networkView_PartIds[0];
                ObjectId id_EndStruct = networkView_PartIds[networkView_PartIds.Count - 1];
                ObjectId id_StartPipe = networkView_PartIds[1];
                ObjectId id_EndPipe = networkView_PartIds[networkView_PartIds.Count - 2];

                // The start pipe's own start levels are the fallback; the start structure's
                // connection depths override them when that structure lists the pipe.
                double d_StartCrownLevel =
                    NetApi.GetPipePropertyDoubleByPipeObjectId(tr, id_StartPipe, PipeParams.StartCrownLevel);
                double d_StartCenterLevel =
                    NetApi.GetPipePropertyDoubleByPipeObjectId(tr, id_StartPipe, PipeParams.StartCenterlineLevel);
                double d_StartInvertLevel =
                    NetApi.GetPipePropertyDoubleByPipeObjectId(tr, id_StartPipe, PipeParams.StartInvertLevel);

                if (NetApi.IsValidObjectId(id_StartStruct))
                {
                    using (Structure str = tr.GetObject(id_StartStruct, OpenMode.ForRead) as Structure)
                    {
                        if (str != null)
                        {
                            startStructName = str.Name;

                            for (int i = 0; i < str.ConnectedPipesCount; i++)
                            {
                                if (str.ConnectedPipe[i] != id_StartPipe) continue;

                                // Each level is the rim elevation minus that connection's depth.
                                // Crown mirrors invert about the centerline. Example: rim 100.0,
                                // invert depth 2.5 and center depth 2.2 give invert 97.5, center
                                // 97.8 and crown 97.8 + 0.3 = 98.1.
                                d_StartInvertLevel = str.RimElevation.Value - str.PipeInvertDepth[i];
                                d_StartCenterLevel = str.RimElevation.Value - str.PipeCenterDepth[i];
                                d_StartCrownLevel = d_StartCenterLevel + (d_StartCenterLevel - d_StartInvertLevel);
                            }
                        }
                    }
                }

                // The end side repeats the start logic, using the end pipe's end levels as the
                // fallback.
                double d_EndCrownLevel =
                    NetApi.GetPipePropertyDoubleByPipeObjectId(tr, id_EndPipe, PipeParams.EndCrownLevel);
                double d_EndCenterLevel =
                    NetApi.GetPipePropertyDoubleByPipeObjectId(tr, id_EndPipe, PipeParams.EndCenterlineLevel);
                double d_EndInvertLevel =
                    NetApi.GetPipePropertyDoubleByPipeObjectId(tr, id_EndPipe, PipeParams.EndInvertLevel);

                if (NetApi.IsValidObjectId(id_EndStruct))
                {
                    using (Structure str = tr.GetObject(id_EndStruct, OpenMode.ForRead) as Structure)
                    {
                        if (str != null)
                        {
                            endStructName = str.Name;

                            for (int i = 0; i < str.ConnectedPipesCount; i++)
                            {
                                if (str.ConnectedPipe[i] != id_EndPipe) continue;

                                // Same rim-minus-depth derivation as the start structure, using
                                // the end pipe's connection index.
                                d_EndInvertLevel = str.RimElevation.Value - str.PipeInvertDepth[i];
                                d_EndCenterLevel = str.RimElevation.Value - str.PipeCenterDepth[i];
                                d_EndCrownLevel = d_EndCenterLevel + (d_EndCenterLevel - d_EndInvertLevel);
                            }
                        }
                    }
                }

                startStructureLevels = new Point3d(d_StartInvertLevel, d_StartCenterLevel, d_StartCrownLevel);
                endStructureLevels = new Point3d(d_EndInvertLevel, d_EndCenterLevel, d_EndCrownLevel);

                // Pipes cast to null here and are skipped, so only interior structures are
                // counted.
                foreach (ObjectId id in networkView_PartIds)
                {
                    if (id == id_StartStruct || id == id_EndStruct) continue;

                    using (Structure str = tr.GetObject(id, OpenMode.ForRead) as Structure)
                    {
                        if (str != null)
                            if (str.PartType == PartType.StructNull)
                                nSinglePipeNullStructsCount++;
                            else
                                nSinglePipeElevStructsCount++;
                    }
                }
            }

            // networkView_pipeDropAtStructures and networkView_ignoreNullStructures are form
            // fields passed by ref, so the dialog's choices for them stay set for later edits.
            DialogResult result = showEditPipeSlopeForm(
                layoutStyle_explorerUI.ElevationDecimalPlaces,
                layoutStyle_explorerUI.SlopeDecimalPlaces,
                networkView_Length,
                ref pipeSlopePercent,
                ref startStructureLevels,
                ref endStructureLevels,
                ref editType,
                whatPipeParamLevelToUpdate,
                isStructPipeAttached,
                ref networkView_pipeDropAtStructures,
                ref networkView_ignoreNullStructures,
                startStructName,
                endStructName,
                nSinglePipeElevStructsCount,
                nSinglePipeNullStructsCount);

            List<string> notResizedStructures = new List<string>();
            int structCount = 0;

            if (result == DialogResult.OK)
            {
                // The running datum starts at the start structure level matching the edit type. An
                // unknown type falls back to centerline.
                double pipeGlobalDatum;

                switch (editType)
                {
                    case PipeElevationEditType.Centerline:
                        pipeGlobalDatum = startStructureLevels.Y;
                        break;
                    case PipeElevationEditType.Crown:
                        pipeGlobalDatum = startStructureLevels.Z;
                        break;
                    case PipeElevationEditType.Invert:
                        pipeGlobalDatum = startStructureLevels.X;
                        break;
                    default:
                        pipeGlobalDatum = startStructureLevels.Y;
                        break;
                }

                // The document is locked because the drawing database is modified from a form
                // event.
                using (doc.LockDocument())
                {
                    using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        // id_LastStruct remembers the most recent structure seen, so each pipe's
                        // direction is judged relative to the structure just before it in the run.
                        ObjectId id_LastStruct = ObjectId.Null;
                        int index_CurrentStructure = -1;

                        foreach (ObjectId id in networkView_PartIds)
                        {
                            // The index counts every part, pipes included, so index 0 is only the
                            // start structure.
                            index_CurrentStructure++;

                            using (Structure str = tr.GetObject(id, OpenMode.ForRead) as Structure)
                            {
                                if (str != null)
                                {
                                    id_LastStruct = id;

                                    // No drop is applied at the start structure; the datum already
                                    // stands at its level.
                                    if (index_CurrentStructure == 0) continue;

                                    // When the ignore flag is set, null structures add no drop and
                                    // the datum passes through them unchanged.
                                    if (networkView_ignoreNullStructures && str.PartType == PartType.StructNull) continue;

                                    // Every other structure adds the dialog's drop value to the
                                    // datum before the next pipe is placed.
                                    pipeGlobalDatum += networkView_pipeDropAtStructures;
                                }
                            }

                            // The same id is opened again as a Pipe. A structure id yields null
                            // here, so each id is handled by only one of the two blocks.
                            using (Pipe pipe = tr.GetObject(id, OpenMode.ForWrite) as Pipe)
                            {
                                if (pipe != null)
                                {
                                    // The helper's answer for this pipe and the preceding
                                    // structure decides which pipe end receives the datum and is
                                    // held while the slope is applied.
                                    bool isPipeRunForward =
                                        NetApi.DecidePipeDirectionOnPipeRun(tr, pipe, id_LastStruct);
                                    double pipeRadiusCorrection;

                                    // The correction converts the datum from the chosen reference
                                    // to the centerline value written into the pipe end point. For
                                    // invert with inner height 0.6, the correction is +0.3, so
                                    // datum 97.5 becomes 97.8.
                                    switch (editType)
                                    {
                                        case PipeElevationEditType.Centerline:
                                            pipeRadiusCorrection = 0;
                                            break;
                                        case PipeElevationEditType.Crown:
                                            pipeRadiusCorrection = pipe.InnerHeight * -0.5;
                                            break;
                                        case PipeElevationEditType.Invert:
                                            pipeRadiusCorrection = pipe.InnerHeight * 0.5;
                                            break;
                                        default:
                                            pipeRadiusCorrection = 0;
                                            break;
                                    }

                                    double newDatum;

                                    if (isPipeRunForward)
                                    {
                                        // Only Z changes, so the pipe's plan position stays the
                                        // same.
                                        pipe.EndPoint = new Point3d(
                                            pipe.EndPoint.X,
                                            pipe.EndPoint.Y,
                                            pipeGlobalDatum + pipeRadiusCorrection);

                                        // The slope is given in percent and converted to a ratio
                                        // with its sign negated. For example, 1.5 becomes -0.015,
                                        // applied while holding the end just set.
                                        pipe.SetSlopeHoldEnd(-pipeSlopePercent / 100.0);

                                        // After the slope is applied, the other end's elevation
                                        // becomes the base for the next pipe.
                                        newDatum = pipe.StartPoint.Z;
                                    }
                                    else
                                    {
                                        pipe.StartPoint = new Point3d(
                                            pipe.StartPoint.X,
                                            pipe.StartPoint.Y,
                                            pipeGlobalDatum + pipeRadiusCorrection);

                                        // Same as the forward case, with the start point held
                                        // instead of the end point.
                                        pipe.SetSlopeHoldStart(-pipeSlopePercent / 100.0);

                                        newDatum = pipe.EndPoint.Z;
                                    }

                                    // Removing the correction turns the centerline level back into
                                    // the reference level. Example: far end at 97.2 with an invert
                                    // correction of +0.3 gives datum 96.9 for the next structure.
                                    pipeGlobalDatum = newDatum - pipeRadiusCorrection;
                                }
                            }

                        }

                        // Structures are resized in a second pass, after every pipe has moved, so
                        // each one is sized from its final pipe depths. structCount holds the
                        // total for the warning message.
                        foreach (ObjectId id in networkView_PartIds)
                        {
                            using (Structure str = tr.GetObject(id, OpenMode.ForWrite) as Structure)
                            {
                                if (str == null) continue;

                                structCount++;

                                // Names of structures whose resize returns false are collected for
                                // the warning shown after the edits.
                                if (!str.ResizeByPipeDepths())
                                    notResizedStructures.Add(str.Name);
                            }

                        }

                        // Both passes commit together; an exception before this point discards
                        // every elevation and resize change.
                        tr.Commit();
                    }
                }

                // A fresh transaction, opened after the commit, feeds the cache update with the
                // edited pipes. It is not committed.
                using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in networkView_PartIds)
                    {
                        using (Pipe pipe = tr.GetObject(id, OpenMode.ForRead) as Pipe)
                        {
                            if (pipe == null) continue;

                            // Each pipe refreshes its own cache entries and those of its connected
                            // structures, so every structure in the run is covered.
                            NetApi.UpdatePipeAndConnectedStructuresInCache(
                                tr, pipe, pipes_forMainUI, structures_forMainUI, network_PartFamilies,
                                layoutStyle_explorerUI,
                                false, new List<ObjectId>());
                        }
                    }
                }
                // The warning reports how many structures failed to resize out of all structures
                // in the run.
                if (notResizedStructures.Count > 0)
                {
                    string warningMessage = string.Format(Localizer.GetString("WARN_PipeRunStructuresCouldNotBeResized"),
                        notResizedStructures.Count, structCount);

                    showMessageBoxFromExplorerWindow(MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        warningMessage);
                }

                // The pipe-run tab is flagged as stale, and the list is rebuilt keeping the names
                // currently selected in lvNetworkPipeRun.
                bl_tabPipeRun_NeedsUpdating = true;

                updateNetworkViewCacheAndPipeRunListView(
                    true, CvxListViewTools.GetNamesArrayFromSelectedListViewItems(lvNetworkPipeRun));

                processStaleDynamicObjectSetActions();
            }

            // Toolbar selections are cleared whether the dialog was confirmed or cancelled.
            clearToolStripSelections.Invoke(tsPipeNetworks, null);
        }

        private void mnCvZoomToStationVp_Click(object sender, EventArgs e)
        {
            // A null Tag means no station marker is set, so there is nothing to zoom to.
            if (pBoxCorridorView.Tag == null) return;

            List<Point3d> stationMarkerLocationAndDir = (List<Point3d>)pBoxCorridorView.Tag;

            Document doc = Application.DocumentManager.MdiActiveDocument;

            using (doc.LockDocument())
            {
                using (Transaction trViewportMarker = doc.Database.TransactionManager.StartTransaction())
                {
                    // The final argument selects the mode: 1 here zooms, while the pan handler
                    // passes 0 with the same point list.
                    CvxZoomTools.ZoomOrPanToPoint3dList(trViewportMarker, stationMarkerLocationAndDir, 1);

                    trViewportMarker.Commit();
                }
            }
        }

        private void mnCvPanToStationVp_Click(object sender, EventArgs e)
        {
            // Same marker list and guard as the zoom item, with mode 0 for panning.
            if (pBoxCorridorView.Tag == null) return;

            List<Point3d> stationMarkerLocationAndDir = (List<Point3d>)pBoxCorridorView.Tag;

            Document doc = Application.DocumentManager.MdiActiveDocument;

            using (doc.LockDocument())
            {
                using (Transaction trViewportMarker = doc.Database.TransactionManager.StartTransaction())
                {
                    CvxZoomTools.ZoomOrPanToPoint3dList(trViewportMarker, stationMarkerLocationAndDir, 0);

                    trViewportMarker.Commit();
                }
            }
        }

        /// <summary>
        /// Z zooms and P pans to the marker points. Both set SuppressKeyPress so the key is not
        /// passed on as a character.
        /// </summary>
        private void pBoxCorridorView_KeyDown(object sender, KeyEventArgs e)
        {
            if (pBoxCorridorView.Tag == null) return;

            List<Point3d> stationMarkerLocationAndDir = (List<Point3d>)pBoxCorridorView.Tag;

            // The Tag list must hold at least two points; the first two define the marker line
            // highlighted below.
            Point3d start = stationMarkerLocationAndDir[0];
            Point3d end = stationMarkerLocationAndDir[1];

            if (e.KeyCode == Keys.Z)
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;

                using (doc.LockDocument())
                {
                    using (Transaction trViewportMarker = doc.Database.TransactionManager.StartTransaction())
                    {
                        CvxZoomTools.ZoomOrPanToPoint3dList(trViewportMarker,
                            ((List<Point3d>)pBoxCorridorView.Tag),
                            1);

                        trViewportMarker.Commit();
                    }
                }

                e.SuppressKeyPress = true;
            }

            if (e.KeyCode == Keys.P)
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;

                using (doc.LockDocument())
                {
                    using (Transaction trViewportMarker = doc.Database.TransactionManager.StartTransaction())
                    {
                        CvxZoomTools.ZoomOrPanToPoint3dList(trViewportMarker,
                            ((List<Point3d>)pBoxCorridorView.Tag),
                            0);

                        trViewportMarker.Commit();
                    }
                }

                e.SuppressKeyPress = true;
            }

            // Any key press, not only Z or P, turns the marker line highlight on. The matching
            // KeyUp handler turns it off.
            CvxListViewTools.HighlightByLine(start,
                end,
                true,
                preferencesStyle.ContextualHighlightColor.Color,
                transientViewportMarkers);
        }

        private void pBoxCorridorView_KeyUp(object sender, KeyEventArgs e)
        {
            if (pBoxCorridorView.Tag == null) return;

            List<Point3d> stationMarkerLocationAndDir = (List<Point3d>)pBoxCorridorView.Tag;

            Point3d start = stationMarkerLocationAndDir[0];
            Point3d end = stationMarkerLocationAndDir[1];

            // The same two points with the flag set to false remove the highlight drawn on key
            // down.
            CvxListViewTools.HighlightByLine(start,
                end,
                false,
                preferencesStyle.ContextualHighlightColor.Color,
                transientViewportMarkers);
        }

        private void mnSvPanToSampleLineVp_Click(object sender, EventArgs e)
        {
            // Without a valid sample line id there is nothing to pan to.
            if (!NetApi.IsValidObjectId(sectionView_SampleLineId))
                return;

            Document doc = Application.DocumentManager.MdiActiveDocument;

            using (doc.LockDocument())
            {
                using (Transaction trViewportMarker = doc.Database.TransactionManager.StartTransaction())
                {
                    // The helper receives only the id list and mode 0 (pan); the transaction here
                    // just wraps the call.
                    CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(new List<ObjectId>()
                        {
                            sectionView_SampleLineId
                        },
                        0);

                    trViewportMarker.Commit();
                }
            }
        }

        private void mnSvZoomToSampleLineVp_Click(object sender, EventArgs e)
        {
            if (!NetApi.IsValidObjectId(sectionView_SampleLineId))
                return;

            Document doc = Application.DocumentManager.MdiActiveDocument;

            using (doc.LockDocument())
            {
                using (Transaction trViewportMarker = doc.Database.TransactionManager.StartTransaction())
                {
                    // Same call as the pan item with mode 1, zooming to the sample line.
                    CvxZoomTools.ZoomOrPanToObjectsInViewportByObjectIds(new List<ObjectId>()
                        {
                            sectionView_SampleLineId
                        },
                        1);

                    trViewportMarker.Commit();
                }
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Rebuilds the drop-down from scratch on each call. Every item shares the one handler, so
        /// the handler has to tell items apart by their Tag. The None item carries ObjectId.Null.
        /// </summary>
        private void addObjectsToDropDownButtonCompareToMenu(ToolStripDropDownButton dropDown,
            CvxBaseObjectType baseObjectType,
            List<ObjectId> disabledIds,
            List<ObjectId> checkedIds,
            EventHandler eventHandler)
        {
            dropDown.DropDownItems.Clear();
            dropDown.DropDown.ImageList = imageList_16;

            ToolStripMenuItem miNone = new ToolStripMenuItem(CvxStringConversions.strNone) { Tag = ObjectId.Null, ToolTipText = CvxStringConversions.strNone, ImageIndex = 132 };
            miNone.Click += eventHandler;
            dropDown.DropDown.Items.Add(miNone);

            bool allowAlignments = false;
            bool addAlignments = false;
            bool addSurface = false;
            bool addFeatureline = false;

            // Alignment-or-profile lists all three categories but allows alignments only when no
            // disabled id is an alignment. Point groups, feature lines, parcels and blocks list
            // all three with alignments allowed. Corridors, networks and sample line groups list
            // surfaces only. Any other type leaves only the None item.
            switch (baseObjectType)
            {
                case CvxBaseObjectType.AlignmentOrProfile:
                    {
                        bool noDisabledAlignments = true;

                        foreach (ObjectId id in disabledIds)
                        {
                            // The check compares the id's runtime class with the Alignment class
                            // directly, without reading the object.
                            if (id.ObjectClass == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Alignment)))
                            {
                                noDisabledAlignments = false;
                                break;
                            }
                        }

                        if (noDisabledAlignments)
                            allowAlignments = true;

                        addAlignments = true;
                        addSurface = true;
                        addFeatureline = true;
                        break;
                    }
                case CvxBaseObjectType.PointGroup:
                case CvxBaseObjectType.SiteFeatureLine:
                case CvxBaseObjectType.SiteParcel:
                case CvxBaseObjectType.BlockTableRecord:
                    {
                        allowAlignments = true;
                        addAlignments = true;
                        addSurface = true;
                        addFeatureline = true;
                        break;
                    }
                case CvxBaseObjectType.Corridor:
                case CvxBaseObjectType.PipeNetwork:
                case CvxBaseObjectType.SampleLineGroup:
                case CvxBaseObjectType.PressureNetwork:
                    {
                        addSurface = true;
                        break;
                    }
            }

            // One transaction serves all the category builders. It is never committed, because the
            // builders only read names and counts. Categories are added in the order alignments,
            // surfaces, feature lines.
            using (Transaction ts = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
            {
                if (addAlignments)
                {
                    createCompareToSubMenuForAlignments(ts, dropDown, disabledIds, checkedIds, eventHandler, allowAlignments);
                }

                if (addSurface)
                {
                    createCompareToSubMenuForSurfaces(ts, dropDown, disabledIds, checkedIds, eventHandler);
                }

                if (addFeatureline)
                {
                    createCompareToSubMenuForFeaturelines(ts, dropDown, disabledIds, checkedIds, eventHandler);
                }
            }
        }

        private void createCompareToSubMenuForFeaturelines(Transaction ts,
            ToolStripDropDownButton dropDown,
            List<ObjectId> disabledIds,
            List<ObjectId> checkedIds,
            EventHandler eventHandler)
        {
            // The category item is added even when it ends up empty; in that case it is disabled
            // at the end.
            ToolStripMenuItem miFeaturelines = createSubMenuForCompareToMenu(Localizer.GetString("EUIcategoryFeatureLines"), 16, imageList_16);

            // The None item is always added first, so when called from the drop-down builder this
            // always adds a separator.
            if (dropDown.DropDown.Items.Count > 0)
            {
                dropDown.DropDown.Items.Add(new ToolStripSeparator());
            }

            dropDown.DropDown.Items.Add(miFeaturelines);

            // Each entry pairs a site id with its name and feature line count.
            List<KeyValuePair<ObjectId, KeyValuePair<string, int>>> dict_containersAndCounts
                = NetApi.GetSitesDictionary(ts, CvxSiteContentToGet.FeatureLinesCount, false);

            foreach (KeyValuePair<ObjectId, KeyValuePair<string, int>> kvp in dict_containersAndCounts)
            {
                // Sites with no feature lines get no sub-menu.
                if (kvp.Value.Value == 0) continue;

                ObjectId id_site = kvp.Key;

                ToolStripMenuItem miParent =
                    createSubMenuForCompareToMenu(kvp.Value.Key, 15, imageList_16);

                Dictionary<ObjectId, string> dict_namesWithIds =
                    NetApi.GetSiteFeaturelinesNamesDictionary(ts, id_site, Localizer.GetString("C3D_NoName"));

                foreach (KeyValuePair<ObjectId, string> kvp2 in dict_namesWithIds)
                {
                    // The shared item factory applies the disabled and checked lists and the
                    // shared handler to every feature line item.
                    miParent.DropDown.Items.Add(createMenuItemForCompareToMenu(kvp2.Key, kvp2.Value, 16, disabledIds, checkedIds, eventHandler));
                }

                miFeaturelines.DropDown.Items.Add(miParent);
            }

            List<ToolStripMenuItem> flMenuItems2 = new();
            // A second call with ObjectId.Null in place of a site id supplies the items listed
            // after the per-site sub-menus.
            Dictionary<ObjectId, string> dict_namesWithIds2 =
                NetApi.GetSiteFeaturelinesNamesDictionary(ts, ObjectId.Null, Localizer.GetString("C3D_NoName"));

            foreach (KeyValuePair<ObjectId, string> kvp2 in dict_namesWithIds2)
            {
                flMenuItems2.Add(createMenuItemForCompareToMenu(kvp2.Key, kvp2.Value, 16, disabledIds, checkedIds, eventHandler));
            }

            if (flMenuItems2.Count > 0)
            {
                // The separator is added only when site sub-menus come before these items, so no
                // leading separator appears.
                if (miFeaturelines.DropDown.Items.Count > 0)
                {
                    miFeaturelines.DropDown.Items.Add(new ToolStripSeparator());
                }

                miFeaturelines.DropDown.Items.AddRange(flMenuItems2.ToArray());
            }

            // An empty category is disabled rather than removed, so it still shows but cannot open
            // an empty list.
            if (miFeaturelines.DropDown.Items.Count == 0)
                miFeaturelines.Enabled = false;
        }

        private void createCompareToSubMenuForSurfaces(Transaction ts,
            ToolStripDropDownButton dropDown,
            List<ObjectId> disabledIds, List<ObjectId> checkedIds,
            EventHandler eventHandler)
        {
            // Surfaces follow the same pattern as feature lines: a separator when items precede,
            // then the category item.
            ToolStripMenuItem miSurfaces = createSubMenuForCompareToMenu(Localizer.GetString("EUIcategorySurfaces"), 7, imageList_16);

            if (dropDown.DropDown.Items.Count > 0)
            {
                dropDown.DropDown.Items.Add(new ToolStripSeparator());
            }

            dropDown.DropDown.Items.Add(miSurfaces);

            List<ToolStripMenuItem> surfaceMenuItems = new List<ToolStripMenuItem>();

            Dictionary<ObjectId, string> dict_namesWithIds =
                NetApi.GetTinAndGridSurfaceDictionary(ts, false);

            foreach (KeyValuePair<ObjectId, string> kvp in dict_namesWithIds)
            {
                ObjectId id_surface = kvp.Key;

                // Each surface is opened to read its name and to choose its icon by surface type;
                // ids that are not surfaces are skipped.
                using (Surface surf = ts.GetObject(id_surface, OpenMode.ForRead) as Surface)
                {
                    if (surf == null) continue;

                    ToolStripMenuItem mi = createMenuItemForCompareToMenu(
                        id_surface, surf.Name,
                        NetApi.SetImageIndexBySurfaceType(ts, surf, true),
                        disabledIds, checkedIds, eventHandler);

                    surfaceMenuItems.Add(mi);
                }
            }
            if (surfaceMenuItems.Count > 0)
            {
                miSurfaces.DropDown.Items.AddRange(surfaceMenuItems.ToArray());
            }

            // If no surface produced an item, the category is shown disabled.
            if (miSurfaces.DropDown.Items.Count == 0)
                miSurfaces.Enabled = false;
        }

        #endregion
    }
}
