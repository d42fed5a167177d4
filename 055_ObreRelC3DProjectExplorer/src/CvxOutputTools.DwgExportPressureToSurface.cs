/*
 * Collects Civil 3D objects for a DWG export inside an open transaction. Pressure networks, sample
 * line groups, block definitions and surfaces either add ids to the shared explosionIds
 * collection, append ready-made polylines and block references to a DwgExportContainer, or both.
 * explosionIds is passed by ref through these methods, and each direct Add here is guarded against
 * duplicates. GetDwgExportObjectsToExplode then walks model space and sorts every valid entity by
 * class name. It produces entities already in explosionIds, entities of listed classes that are
 * not, and everything else, so its split reflects only what the per-item methods have added before
 * it runs.
 */
using System.Linq;

namespace ObreRel.C3D.ProjectExplorer
{
    partial class CvxOutputTools
    {
        /// <summary>
        /// Opens the item as a pressure network and does nothing if it is another type. Pipes are
        /// routed through ExportPressurePipeToDwg, while fittings and appurtenances go straight
        /// into explosionIds whatever the output mode. All three part kinds pass through the same
        /// optional run filter held in filteredIds.
        /// </summary>
        private static void ExportPressureNetworkToDwg(Autodesk.AutoCAD.DatabaseServices.Transaction ts, ObreRel.C3D.ProjectExplorer.CvxObjectSetItem cvxItem, ObreRel.C3D.ProjectExplorer.DwgExportContainer exportContainer, ref Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection explosionIds)
        {
            using (Autodesk.Civil.DatabaseServices.PressurePipeNetwork net = ts.GetObject(cvxItem.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork)
            {
                if (net != null)
                {
                    // pressure runs
                    System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.ObjectId> filteredIds = new();
                    // Only items whose SubObjectType equals 3 are narrowed to one pipe run, and
                    // only when the network has runs. Every other item keeps filteredIds empty and
                    // exports the whole network.
                    if (net.HasPipeRun && cvxItem.SubObjectType == 3)
                    {
                        Autodesk.AutoCAD.DatabaseServices.ObjectId alignmentId;
                        CvxPropertySetFilter filter;
                        // Resolves the alignment id that identifies the wanted run from the item's
                        // raw filter string.
                        CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out alignmentId, out filter);
                        // Takes the first run on that alignment. If no run matches, pipeRun is
                        // null, filteredIds stays empty and the whole network is exported rather
                        // than nothing.
                        Autodesk.Civil.DatabaseServices.PressurePipeRun pipeRun = net.PipeRuns.FirstOrDefault(run => run.AlignmentId == alignmentId);
                        if (pipeRun != null)
                        {
                            // pipeline run pipes
                            filteredIds = NetApi.GetPressurePipeRunPartIds(ts, pipeRun);
                        }
                    }
                    // pressure pipes
                    using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection pipeIds = net.GetPipeIds())
                    {
                        // Each pipe id of the network is checked against the run filter before it
                        // is opened.
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId pipeId in pipeIds)
                        {
                            // An empty filteredIds means no filter, so every part passes. Example:
                            // a run holding 2 of the network's 5 pipes lets only those 2 through,
                            // and fittings and appurtenances outside the run's part ids are
                            // skipped the same way.
                            if (filteredIds.Count <= 0 || filteredIds.Contains(pipeId))
                            {
                                // The as-cast yields null for an id that is not a PressurePipe,
                                // and the null check then skips it.
                                using (Autodesk.Civil.DatabaseServices.PressurePipe pipe = ts.GetObject(pipeId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipe)
                                {
                                    if (pipe != null)
                                    {
                                        // The output mode decides inside the callee whether this
                                        // pipe becomes an exploded id or a polyline in
                                        // exportContainer.
                                        CvxOutputTools.ExportPressurePipeToDwg(explosionIds, exportContainer, pipe);
                                    }
                                }
                            }
                        }
                    }
                    // pressure fittings
                    using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection fittingIds = net.GetFittingIds())
                    {
                        // Fittings are never turned into polylines here; their shape can only
                        // reach the output through explosionIds.
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId fittingId in fittingIds)
                        {
                            if (filteredIds.Count <= 0 || filteredIds.Contains(fittingId))
                            {
                                using (Autodesk.Civil.DatabaseServices.PressureFitting fitting = ts.GetObject(fittingId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressureFitting)
                                {
                                    if (fitting != null)
                                    {
                                        // The Contains check keeps an id from being listed twice
                                        // when several export items share parts.
                                        if (!explosionIds.Contains(fittingId))
                                        {
                                            explosionIds.Add(fittingId);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // pressure appurtenances
                    using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection appurtenanceIds = net.GetAppurtenanceIds())
                    {
                        // Appurtenances follow the same filter and explosion path as fittings.
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId appurtenanceId in appurtenanceIds)
                        {
                            if (filteredIds.Count <= 0 || filteredIds.Contains(appurtenanceId))
                            {
                                using (Autodesk.Civil.DatabaseServices.PressureAppurtenance appurtenance = ts.GetObject(appurtenanceId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressureAppurtenance)
                                {
                                    if (appurtenance != null)
                                    {
                                        // Same duplicate guard as for fittings, since explosionIds
                                        // may already hold this id from an earlier item.
                                        if (!explosionIds.Contains(appurtenanceId))
                                        {
                                            explosionIds.Add(appurtenanceId);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private static void ExportPressurePipeToDwg(Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection explosionIds, ObreRel.C3D.ProjectExplorer.DwgExportContainer exportContainer, Autodesk.Civil.DatabaseServices.PressurePipe c3dPipe)
        {
            // Explode3d output draws no geometry for the pipe; its id only joins explosionIds, so
            // the exploded object supplies the shape. Every other mode builds a polyline here
            // instead.
            if (exportContainer.OutputMode == DwgOutputMode.Explode3d)
            {
                if (!explosionIds.Contains(c3dPipe.Id))
                {
                    explosionIds.Add(c3dPipe.Id);
                }
            }
            else
            {
                // Starts from a default display style, which stays in use when the pipe has no
                // valid style id or the style is not a PressurePipeStyle.
                ObreRel.C3D.ProjectExplorer.ExportDisplayStyle displayStyle = new();
                if (NetApi.IsValidObjectId(c3dPipe.StyleId))
                {
                    using (Autodesk.Civil.DatabaseServices.Styles.PressurePipeStyle pipeStyle = c3dPipe.StyleId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Styles.PressurePipeStyle)
                    {
                        if (pipeStyle != null)
                        {
                            // Copies the plan display settings for model view into displayStyle
                            // and passes the pipe handle as a text tag for the helper.
                            NetApi.GetDisplayStyle(ref displayStyle, pipeStyle.GetDisplayStylePlan(Autodesk.Civil.DatabaseServices.Styles.PressurePipeDisplayStylePlanType.Model), c3dPipe.Handle.ToString());
                            // Visible is forced on only when a style was read. Without a usable
                            // style, the default value of ExportDisplayStyle stands.
                            displayStyle.Visible = true;
                        }
                    }
                }
                // The polyline is built from displayStyle and the flag false.
                ObreRel.C3D.ProjectExplorer.ExportPolyline polyline = new(displayStyle, false);
                // Start and end points form a single segment, so a pipe always becomes a
                // two-vertex polyline.
                polyline.Points.Add(c3dPipe.StartPoint);
                polyline.Points.Add(c3dPipe.EndPoint);
                // One bulge for that single segment: 0 yields a straight line, a non-zero value
                // the arc of a curved pipe.
                polyline.Bulges.Add(c3dPipe.Bulge);
                exportContainer.Polylines.Add(polyline);
            }
        }

        /// <summary>
        /// Writes the group's own drawing content into exportContainer first. It then adds to
        /// explosionIds the group's label group ids and, for each sample line, its section view
        /// label ids and section ids.
        /// </summary>
        private static void ExportSampleLineGroupToDwg(Autodesk.AutoCAD.DatabaseServices.Transaction ts, CvxObjectSetItem cvxItem, DwgExportContainer exportContainer, ref Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection explosionIds)
        {
            using (Autodesk.Civil.DatabaseServices.SampleLineGroup sampleLineGroup = ts.GetObject(cvxItem.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SampleLineGroup)
            {
                if (sampleLineGroup != null)
                {
                    // Drawing content goes to the container directly, unlike the labels and
                    // sections below, which only join explosionIds.
                    GetSampleLineGroupDrawingContent(ts, exportContainer, sampleLineGroup);
                    // sample line group labels
                    using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = sampleLineGroup.GetAvailableSampleLineLabelGroupIds())
                    {
                        // The label string is handed to the helper together with the ids and names
                        // the group.
                        string procMsgLabel = "Sample Line Group Labels (" + sampleLineGroup.Name + "): ";
                        // The helper receives explosionIds by ref and adds these label ids to it.
                        NetApi.GetIdsToDwgExportObjectIdCollection(ids, ref explosionIds, procMsgLabel);
                    }
                    // sample lines
                    using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = sampleLineGroup.GetSampleLineIds())
                    {
                        // Every sample line of the group is visited, and each one contributes ids
                        // of its own.
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId objectId in ids)
                        {
                            // Ids that fail the validity check are skipped before any attempt to
                            // open them.
                            if (NetApi.IsValidObjectId(objectId))
                            {
                                using (Autodesk.Civil.DatabaseServices.SampleLine sampleLine = ts.GetObject(objectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SampleLine)
                                {
                                    if (sampleLine != null)
                                    {
                                        using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection sectionViewIds = sampleLine.GetSectionViewIds())
                                        {
                                            // Section view label ids are gathered per sample line
                                            // and passed the group name for the helper's use.
                                            NetApi.GetSectionViewLabelIds(ts, sampleLineGroup.Name, sectionViewIds, ref explosionIds);
                                        }
                                        using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection sectionIds = sampleLine.GetSectionIds())
                                        {
                                            // This label names the sample line, not the group, so
                                            // messages can be traced to one line.
                                            string procMsgLabel = "Section Line ID (" + sampleLine.Name + "): ";
                                            NetApi.GetIdsToDwgExportObjectIdCollection(sectionIds, ref explosionIds, procMsgLabel);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns each direct reference of the block definition into an ExportBlockReference in
        /// exportContainer. Display parameters are read from the reference entity itself. Nothing
        /// is added to explosionIds, so block references appear only as container entries.
        /// </summary>
        private static void ExportBlockTableRecordToDwg(Autodesk.AutoCAD.DatabaseServices.Transaction ts, ObreRel.C3D.ProjectExplorer.CvxObjectSetItem cvxItem, ObreRel.C3D.ProjectExplorer.DwgExportContainer exportContainer)
        {
            using (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord c3dBtr = ts.GetObject(cvxItem.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)
            {
                if (c3dBtr != null)
                {
                    // With directOnly true, only references inserted directly are returned, not
                    // ones nested inside other blocks; forceValidity is also true.
                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = c3dBtr.GetBlockReferenceIds(true, true);
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in ids)
                    {
                        // References whose ids fail the validity check are skipped.
                        if (NetApi.IsValidObjectId(id))
                        {
                            using (Autodesk.AutoCAD.DatabaseServices.BlockReference blkRef = ts.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockReference)
                            {
                                if (blkRef != null)
                                {
                                    ObreRel.C3D.ProjectExplorer.ExportDisplayStyle displayStyle = new();
                                    // Reads layer, color and similar display values from the
                                    // reference entity into displayStyle, tagged with its handle.
                                    NetApi.GetDisplayParamsFromAcadEntity(ref displayStyle, blkRef, blkRef.Handle.ToString());
                                    // Builds the export record from those display values plus the
                                    // reference's own properties.
                                    ObreRel.C3D.ProjectExplorer.ExportBlockReference exportBlkRef = NetApi.GetBlockReferenceProperties(displayStyle, blkRef);
                                    exportContainer.BlockReferences.Add(exportBlkRef);
                                }
                            }
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Surfaces have no container path here: the surface and its contour, elevation and slope
        /// label ids are all sent to explosionIds and reach the DWG only through explosion.
        /// </summary>
        private static void ExportSurfaceToDwg(Autodesk.AutoCAD.DatabaseServices.Transaction ts, CvxObjectSetItem cvxItem, ref Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection explosionIds)
        {
            using (Autodesk.Civil.DatabaseServices.Surface surface = ts.GetObject(cvxItem.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Surface)
            {
                if (surface != null)
                {
                    // The surface id itself is added once, before its labels.
                    if (!explosionIds.Contains(surface.ObjectId))
                    {
                        explosionIds.Add(surface.ObjectId);
                    }
                    // surface contour labels
                    using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = Autodesk.Civil.DatabaseServices.SurfaceContourLabelGroup.GetAvailableLabelGroupIds(surface.ObjectId))
                    {
                        string procMsgLabel = "Surface Contour Label (" + surface.Name + "): ";
                        NetApi.GetIdsToDwgExportObjectIdCollection(ids, ref explosionIds, procMsgLabel);
                    }
                    // surface elevation labels
                    using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = Autodesk.Civil.DatabaseServices.SurfaceElevationLabel.GetAvailableSurfaceElevationLabelIds(surface.ObjectId))
                    {
                        string procMsgLabel = "Surface Elevation Label (" + surface.Name + "): ";
                        NetApi.GetIdsToDwgExportObjectIdCollection(ids, ref explosionIds, procMsgLabel);
                    }
                    // surface slope labels
                    using (Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = Autodesk.Civil.DatabaseServices.SurfaceSlopeLabel.GetAvailableSurfaceSlopeLabelIds(surface.ObjectId))
                    {
                        string procMsgLabel = "Surface Slope Label (" + surface.Name + "): ";
                        NetApi.GetIdsToDwgExportObjectIdCollection(ids, ref explosionIds, procMsgLabel);
                    }
                }
            }
        }

        /// <summary>
        /// Classifies every valid model-space entity by its runtime class name, appending to the
        /// caller's lists without clearing them. Example: an AeccDbPipe already in explosionIds
        /// goes to identifiedIds with key "AeccDbPipe". The same class not in explosionIds goes to
        /// identifiedNotSelectedIds. A class absent from the list, such as an ordinary line, goes
        /// to unidentifiedIds.
        /// </summary>
        private static void GetDwgExportObjectsToExplode(Autodesk.AutoCAD.DatabaseServices.Transaction ts, Autodesk.AutoCAD.ApplicationServices.Document acadDoc, ref Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection unidentifiedIds, ref Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection explosionIds, ref System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Autodesk.AutoCAD.DatabaseServices.ObjectId>> identifiedIds, ref System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Autodesk.AutoCAD.DatabaseServices.ObjectId>> identifiedNotSelectedIds)
        {
            // Class names are compared by exact, case-sensitive string match. A class missing here
            // is never considered for explosion and ends up in unidentifiedIds.
            System.Collections.Generic.List<string> objectClassesToExplode =
            [
                // alignment all below
                "AeccDbAlignmentStationLabeling",
                "AeccDbAlignmentMinorStationLabeling",
                "AeccDbAlignmentGeomPointLabeling",
                "AeccDbAlignmentSuperelevationLabeling",
                "AeccDbAlignmentTangentLabel",
                "AeccDbAlignmentCurveLabel",
                "AeccDbAlignmentSpiralLabel",
                "AeccDbAlignmentVAGeomPointLabeling",
                "AeccDbAlignmentStaEquLabeling",
                "AeccDbAlignmentDesignSpeedLabeling",
                "AeccDbAlignmentPILabel",
                "AeccDbStaOffsetLabel",
                // profile below
                "AeccDbVAlignment",
                "AeccDbGraphProfile",
                "AeccDbVAlignmentStationLabeling",
                "AeccDbVAlignmentMinorStationLabeling",
                "AeccDbVAlignmentHAGeomPointLabeling",
                "AeccDbVAlignmentPVILabeling",
                "AeccDbVAlignmentLineLabeling",
                "AeccDbVAlignmentCrestCurveLabeling",
                "AeccDbVAlignmentSagCurveLabeling",
                "AeccDbGraphProfileNetworkPart",
                "AeccDbStructureProfileLabel",
                "AeccDbPipeProfileLabel",
                "AeccDbSpanningPipeProfileLabel",
                "AeccDbStaElevLabel",
                "AeccDbProfileViewDepthLabel",
                "AeccDbProfileProjectionLabel",
                "AeccDbProfileDataBandLabeling",
                "AeccDbVerticalGeometryBandLabeling",
                "AeccDbHorizontalGeometryBandLabeling",
                "AeccDbSuperElevationBandLabeling",
                "AeccDbPipeNetworkBandLabeling",
                "AeccDbSectionalDataBandLabeling",
                "AeccDbSuperelevationDiagram",
                // corridor below
                "AeccDbIntersection",
                "AeccDbAssembly",
                "AeccDbSubassembly",
                // surface below
                "AeccDbCogoPoint",
                "AeccDbSurfaceTin",
                "AeccDbSurfaceGrid",
                "AeccDbSurfaceContourLabeling",
                "AeccDbSurfaceSlopeLabel",
                "AeccDbSurfaceElevLabel",
                // parcel below
                "AeccDbGeneralLabel",
                "AeccDbLineBetweenPointsLabel",
                "AeccDbFace",
                "AeccDbParcelFaceLabel",
                "AeccDbParcelSegmentLabel",
                "AeccDbParcelSegmentTable",
                // hydrology below
                "AeccDbCatchmentArea",
                "AeccDbFlowSegmentLabel",
                "AeccDbCatchmentAreaLabel",
                // pipe network below
                "AeccDbPipe",
                "AeccDbStructure",
                "AeccDbStructureLabel",
                "AeccDbPipeLabel",
                "AeccDbSpanningPipeLabel",
                "AeccDbPressurePipe",
                "AeccDbFitting",
                "AeccDbAppurtenance",
                // sample line below
                "AeccDbSampleLineLabeling",
                "AeccDbGraphCrossSection",
                "AeccDbSection",
                "AeccDbSectionCorridor",
                "AeccDbSectionPipeNetwork",
                "AeccDbMaterialSection",
                "AeccDbSectionOffsetLabeling",
                "AeccDbSectionSegmentLabeling",
                "AeccDbSectionGradeBreakLabeling",
                "AeccDbSectionViewDepthLabel",
                "AeccDbSectionMinorOffsetLabeling",
                "AeccDbOffsetElevLabel",
                "AeccDbSectionProjectionLabel",
                "AeccDbSectionCorridorPointLabeling",
                "AeccDbPipeSectionLabel",
                "AeccDbStructureSectionLabel",
                "AeccDbSectionDataBandLabeling",
                "AeccDbSectionSegmentBandLabeling",
                // section view below
                "AeccDbSvNetwork",
                "AeccDbSvFigure",
                // grading below
                "AeccDbGrading",
                // sheet below
                "AeccDbSheet",
                "AeccDbViewFrameLabeling",
                "AeccDbMatchLineLabeling",
                "AeccDbNoteLabel",
                // imported
                "AeccDbCSVGrid"
            ];

            // record all entity ids in current document database
            using (Autodesk.AutoCAD.DatabaseServices.BlockTable acadBlkTbl = ts.GetObject(acadDoc.Database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable)
            {
                // Only model space is scanned, so entities in layouts or block definitions are not
                // classified at all.
                using (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acadBlkTblRec = ts.GetObject(acadBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)
                {
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId acadId in acadBlkTblRec)
                    {
                        // Invalid ids are dropped entirely and appear in none of the three output
                        // collections.
                        if (NetApi.IsValidObjectId(acadId))
                        {
                            // List.Contains is a linear search over the names above, done once per
                            // entity.
                            if (objectClassesToExplode.Contains(acadId.ObjectClass.Name)) // group by object classes match
                            {
                                if (!explosionIds.Contains(acadId))
                                {
                                    // A listed class not selected by any export item is recorded
                                    // separately, so the caller can tell it apart from selected
                                    // ones.
                                    identifiedNotSelectedIds.Add(new(acadId.ObjectClass.Name, acadId));
                                }
                                else
                                {
                                    // The key is the class name, so many entries share a key and
                                    // the list can be grouped by class.
                                    identifiedIds.Add(new(acadId.ObjectClass.Name, acadId));
                                }
                            }
                            else
                            {
                                // Every valid entity whose class is not in the list lands here,
                                // whether or not it is in explosionIds.
                                unidentifiedIds.Add(acadId);
                            }
                        }
                    }
                }
            }
        }
    }
}
