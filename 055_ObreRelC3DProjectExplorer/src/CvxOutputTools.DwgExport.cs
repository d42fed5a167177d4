/*
 * Collects Civil 3D objects for a DWG export. Each method opens one object set item's object in
 * the caller's transaction. It then either queues ObjectIds in the shared explosionIds collection
 * or adds computed polylines to the DwgExportContainer. Every direct add is guarded by Contains,
 * so an id reached from several objects (a profile view shared by profiles, a label found twice)
 * is queued only once. Label ids are handed to NetApi.GetIdsToDwgExportObjectIdCollection with a
 * message prefix naming the owning object. Pipes become polylines with a bulge from
 * BulgeFromAngles unless the container's mode is Explode3d.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Runtime;


namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Queues the profile and, for every profile view of its parent alignment, the view itself
        /// plus the view's pipe and structure parts and its labels. In Export3d mode it also adds
        /// one 3D polyline that follows the profile over the alignment.
        /// </summary>
        private static void ExportProfileToDwg(Transaction ts, CivilDocument civilDoc, CvxObjectSetItem cvxItem, DwgExportContainer exportContainer, ref ObjectIdCollection explosionIds)
        {
            using (var profile = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Profile)
            {
                if (profile is not null)
                {
                    if (!explosionIds.Contains(profile.ObjectId))
                    {
                        explosionIds.Add(profile.ObjectId);
                    }
                    // The parent alignment is needed both for the 3D sampling and to reach the
                    // profile views, which are looked up per alignment rather than per profile.
                    using var alignment = ts.GetObject(profile.AlignmentId, OpenMode.ForRead) as Alignment;
                    {
                        if (exportContainer.OutputMode == DwgOutputMode.Export3d)
                        {
                            ExportDisplayStyle profileDisplayStyle = new ExportDisplayStyle();
                            // Only the profile's style id is checked, but the colours and layer
                            // come from the alignment style's plan Arrow component. The profile
                            // handle is passed along with them.
                            if (profile.StyleId.IsValidObjectId())
                            {
                                using var alignmentStyle = alignment.StyleId.GetObject(OpenMode.ForRead) as AlignmentStyle;
                                if (alignmentStyle is not null)
                                {
                                    NetApi.GetDisplayStyle(ref profileDisplayStyle, alignmentStyle.GetDisplayStylePlan(AlignmentDisplayStyleType.Arrow), profile.Handle.ToString());
                                }
                            }
                            // One layout is shared by the three NetApi calls below, so the
                            // alignment subentities, profile entities and station samples are all
                            // built with the same interval and key-point settings.
                            var layoutStyle = new LayoutStyle
                            {
                                AlignmentIntervalCurve = 2.5,
                                AlignmentIntervalTangent = 0.0,
                                AlignmentIntervalSpiral = 2.5,
                                ProfileIntervalCurve = 2.5,
                                UseAlignmentCurveInterval = true,
                                UseAlignmentLineInterval = true,
                                UseAlignmentSpiralInterval = true,
                                UseProfileCurveInterval = true,
                                ShowAlignmentTangentPoints = true,
                                ShowProfileHighLowPoints = true,
                                ShowProfileTangentPoints = true
                            };
                            var alignmentSubEntities = NetApi.GetAlignmentSubEntitiesListByAlignment(ts, alignment, layoutStyle, false, 0.0, 0.0);
                            var profileEntities = NetApi.GetProfileEntitiesListByProfile(ts, profile, layoutStyle, false, 0.0, 0.0);
                            // The two subentity lists are passed back in, so the samples are taken
                            // over geometry already split by the layout above.
                            var stationSamples = NetApi.GetAlignmentStationSamples(ts, alignment, profile, ObjectId.Null, false, 0.0, 1.0, layoutStyle, ObjectId.Null, alignmentSubEntities, profileEntities);
                            // The bulge list starts empty and nothing is added to it in this loop.
                            // The profile polyline is therefore built from its points alone,
                            // unlike a pipe polyline, which gets one bulge.
                            var profilePolyline = new ExportPolyline(profileDisplayStyle, false)
                            {
                                Bulges = new List<double>(),
                                ConstantWidth = 0.0
                            };
                            foreach (CvxAlignmentStationSample stationSample in stationSamples)
                            {
                                // X and Y are the plan position of the station on the alignment,
                                // and Z is the profile elevation there. The resulting polyline is
                                // the profile draped in 3D along the alignment.
                                profilePolyline.Points.Add(new Point3d(stationSample.Coordinate.X, stationSample.Coordinate.Y, stationSample.Elevation));
                            }
                            exportContainer.Polylines.Add(profilePolyline);
                        }
                        // Get ProfileView Labeling
                        var pviewIds = alignment.GetProfileViewIds();
                        // All views of the alignment are visited, including any that show only
                        // other profiles of the same alignment.
                        foreach (ObjectId pviewId in pviewIds)
                        {
                            using var pview = pviewId.GetObject(OpenMode.ForRead) as ProfileView;
                            if (pview is null)
                            {
                                continue;
                            }
                            // The profile view is queued even in Export3d mode, so its graph is
                            // exploded as well as sampled.
                            if (!explosionIds.Contains(pviewId))
                            {
                                explosionIds.Add(pviewId);
                            }
                            // AECC_STRUCTURE_PROFILE_LABELS
                            // AECC_PART_PROFILE_LABELS
                            using var networkIds = civilDoc.GetPipeNetworkIds();
                            // For each profile view, every pipe network in the document is
                            // scanned. The cost grows with views times networks times parts.
                            foreach (ObjectId networkId in networkIds)
                            {
                                if (!networkId.IsValidObjectId())
                                {
                                    continue;
                                }
                                using var network = ts.GetObject(networkId, OpenMode.ForRead) as Network;
                                if (network is null)
                                {
                                    continue;
                                }
                                using var pipeIds = network.GetPipeIds();
                                foreach (ObjectId pipeId in pipeIds)
                                {
                                    if (!pipeId.IsValidObjectId())
                                    {
                                        continue;
                                    }
                                    using var pipe = ts.GetObject(pipeId, OpenMode.ForRead) as Pipe;
                                    if (pipe is null)
                                    {
                                        continue;
                                    }
                                    // A pipe counts only if this particular view draws it. Its
                                    // ProfileViewPartId, the profile representation of the pipe,
                                    // is queued, not the pipe itself.
                                    if (!pipe.GetProfileViewsDisplayingMe().Contains(pviewId))
                                    {
                                        continue;
                                    }
                                    // A pipe drawn in the view but without a valid profile view
                                    // part is skipped, and nothing of it is queued.
                                    if (!pipe.ProfileViewPartId.IsValidObjectId())
                                    {
                                        continue;
                                    }
                                    if (!explosionIds.Contains(pipe.ProfileViewPartId))
                                    {
                                        explosionIds.Add(pipe.ProfileViewPartId);
                                    }
                                }
                                using var structureIds = network.GetStructureIds();
                                foreach (ObjectId structureId in structureIds)
                                {
                                    if (!structureId.IsValidObjectId())
                                    {
                                        continue;
                                    }
                                    // Structures follow the same rule as pipes: displayed in this
                                    // view and having a valid profile view part.
                                    using var structure = ts.GetObject(structureId, OpenMode.ForRead) as Structure;
                                    if (structure is null)
                                    {
                                        continue;
                                    }
                                    if (!structure.GetProfileViewsDisplayingMe().Contains(pviewId))
                                    {
                                        continue;
                                    }
                                    if (!structure.ProfileViewPartId.IsValidObjectId())
                                    {
                                        continue;
                                    }
                                    if (!explosionIds.Contains(structure.ProfileViewPartId))
                                    {
                                        explosionIds.Add(structure.ProfileViewPartId);
                                    }
                                }
                            }
                            // AECC_PROFILE_VIEW_GROUP_OVERRIDE_PROFILE_LABEL
                            // AECC_PROFILE_VIEW_GROUP_OVERRIDE_SPAN_LABEL
                            foreach (ProfileOverride profileOverride in pview.GraphOverrides)
                            {
                                // The prefix is rebuilt for each graph override and names the
                                // alignment, not the override.
                                string loggerMessage = string.Concat("(NET) Profile Group Override LabelIds (", alignment.Name, "): ");
                                using var labelIds = profileOverride.GetProfileLabelGroupIds();
                                {
                                    NetApi.GetIdsToDwgExportObjectIdCollection(labelIds, ref explosionIds, loggerMessage);
                                }
                            }
                            // AECC_PROFILE_VIEW_LABEL
                            using var pviewLabelIds = pview.GetProfileViewLabelIds();
                            {
                                var loggerMessage = "Profile View GetProfileViewLabelIds (" + alignment.Name + "): ";
                                NetApi.GetIdsToDwgExportObjectIdCollection(pviewLabelIds, ref explosionIds, loggerMessage);
                            }
                            // AECC_STRUCTURE_PROFILE_LABEL
                            using var structureProfileIds = pview.GetAvailableStructureProfileLabelIds();
                            {
                                var loggerMessage = "Profile View GetAvailableStructureProfileLabelIds (" + alignment.Name + "): ";
                                NetApi.GetIdsToDwgExportObjectIdCollection(structureProfileIds, ref explosionIds, loggerMessage);
                            }
                            // AECC_PART_PROFILE_LABEL
                            using var partProfileIds = pview.GetAvailablePipeProfileLabelIds();
                            {
                                var loggerMessage = "Profile View GetAvailablePipeProfileLabelIds (" + alignment.Name + "): ";
                                NetApi.GetIdsToDwgExportObjectIdCollection(partProfileIds, ref explosionIds, loggerMessage);
                            }
                            // GetAvailableSpanningPipeProfileLabelIds
                            using var spanPipeProfileIds = pview.GetAvailableSpanningPipeProfileLabelIds();
                            {
                                var loggerMessage = "Profile View GetAvailableSpanningPipeProfileLabelIds (" + alignment.Name + "): ";
                                NetApi.GetIdsToDwgExportObjectIdCollection(spanPipeProfileIds, ref explosionIds, loggerMessage);
                            }
                            // AECC_PROFILE_BAND_LABELING
                            using var dbLabelIds = ProfileBandLabelGroup.GetAvailableLabelGroupIds(SystemObjects.ClassDictionary["AeccDbProfileBandLabeling"] as RXClass, pview.ObjectId, true);
                            {
                                var loggerMessage = "AeccDbProfileBandLabeling LabelIds (" + alignment.Name + "): ";
                                NetApi.GetIdsToDwgExportObjectIdCollection(dbLabelIds, ref explosionIds, loggerMessage);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the alignment to the geometry helper, which alone decides what goes into the
        /// container and the id list. Nothing is queued here directly.
        /// </summary>
        private static void ExportAlignmentToDwg(Transaction ts, CvxObjectSetItem cvxItem, DwgExportContainer exportContainer, ref ObjectIdCollection explosionIds)
        {
            using (var alignment = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Alignment)
            {
                if (alignment is not null)
                {
                    GetAlignmentGeometryForDwgExport(alignment, exportContainer, ref explosionIds);
                }
            }
        }

        /// <summary>
        /// Queues the assembly and then the subassemblies of each group. This covers both the main
        /// assembly and every offset assembly, so one assembly item can bring in many
        /// subassemblies.
        /// </summary>
        private static void ExportAssemblytoDwg(Transaction ts, CvxObjectSetItem cvxItem, ref ObjectIdCollection explosionIds)
        {
            using (var assembly = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Assembly)
            {
                if (assembly is not null)
                {
                    if (!explosionIds.Contains(assembly.ObjectId))
                    {
                        explosionIds.Add(assembly.ObjectId);
                    }
                    foreach (var assemblyGroup in assembly.Groups)
                    {
                        // The message is rebuilt per group but only carries the assembly name.
                        // Messages from different groups of one assembly read the same.
                        string loggerMessage = string.Concat("Main Subassembly (", assembly.Name, "): ");
                        using var subassemblyIds = assemblyGroup.GetSubassemblyIds();
                        NetApi.GetIdsToDwgExportObjectIdCollection(subassemblyIds, ref explosionIds, loggerMessage);
                    }
                    foreach (var offsetAssembly in assembly.OffsetAssemblies)
                    {
                        // One prefix per offset assembly is reused for all its groups.
                        string loggerMessage = string.Concat("Offset Subassembly (", assembly.Name, "): ");
                        foreach (var assemblyGroup in offsetAssembly.Groups)
                        {
                            using var subassemblyIds = assemblyGroup.GetSubassemblyIds();
                            NetApi.GetIdsToDwgExportObjectIdCollection(subassemblyIds, ref explosionIds, loggerMessage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the subassembly id is queued. No labels or geometry are collected for it.
        /// </summary>
        private static void ExportSubassemblyToDwg(Transaction ts, CvxObjectSetItem cvxItem, ref ObjectIdCollection explosionIds)
        {
            using var subassembly = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Subassembly;
            if (subassembly is not null)
            {
                if (!explosionIds.Contains(subassembly.ObjectId))
                {
                    explosionIds.Add(subassembly.ObjectId);
                }
            }
        }

        /// <summary>
        /// Adds no ids for explosion. Corridor output is made only of container geometry, filtered
        /// by the item's raw filter string.
        /// </summary>
        private static void ExportCorridorToDwg(Transaction ts, CvxObjectSetItem cvxItem, DwgExportContainer exportContainer)
        {
            using var corridor = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Corridor;
            if (corridor is null)
            {
                return;
            }
            // Feature lines and slope patterns receive the same filter string. The filter
            // therefore applies to both kinds of output.
            GetCorridorFeatureLinesFor2dExport(ts, corridor, cvxItem.RawFilterString, exportContainer);
            GetCorridorSlopePatternsFor2dExport(ts, corridor, cvxItem.RawFilterString, exportContainer);

        }

        /// <summary>
        /// Turns a point group into the ObjectIds of its COGO points. The group object itself is
        /// not queued.
        /// </summary>
        private static void ExportPointGroupToDwg(Transaction ts, CivilDocument civilDoc, CvxObjectSetItem cvxItem, ref ObjectIdCollection explosionIds)
        {
            using var pointGroup = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as PointGroup;
            if (pointGroup is not null)
            {
                foreach (uint pointNumber in pointGroup.GetPointNumbers())
                {
                    // A number listed by the group but absent from the document's point collection
                    // is skipped silently.
                    if (civilDoc.CogoPoints.Contains(pointNumber))
                    {
                        ObjectId pointId = civilDoc.CogoPoints.GetPointByPointNumber(pointNumber);
                        if (!explosionIds.Contains(pointId))
                        {
                            explosionIds.Add(pointId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the feature line's points as one polyline built by NetApi and queues its segment
        /// labels. The feature line itself is not queued.
        /// </summary>
        private static void ExportSiteFeaturelineToDwg(Transaction ts, CvxObjectSetItem cvxItem, DwgExportContainer exportContainer, ref ObjectIdCollection explosionIds)
        {
            using var featureline = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as FeatureLine;
            if (featureline is null)
            {
                return;
            }
            exportContainer.Polylines.Add(NetApi.GetSiteFeaturelinePointsForDwg(ts, featureline));
            using var labelIds = GeneralSegmentLabel.GetAvailableLabelIds(featureline.ObjectId);
            string loggerMessage = string.Concat("Feature Line Segment Label (", featureline.Name, "): ");
            NetApi.GetIdsToDwgExportObjectIdCollection(labelIds, ref explosionIds, loggerMessage);
        }

        /// <summary>
        /// Queues the parcel and its segment and area labels, and also adds its 2D polylines to the
        /// container. The parcel therefore appears both exploded and as rebuilt geometry.
        /// </summary>
        private static void ExportParcelToDwg(Transaction ts, CvxObjectSetItem cvxItem, DwgExportContainer exportContainer, ref ObjectIdCollection explosionIds)
        {
            using var parcel = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Parcel;
            if (parcel is null)
            {
                return;
            }
            if (!explosionIds.Contains(parcel.ObjectId))
            {
                explosionIds.Add(parcel.ObjectId);
            }
            // AddRange is used because one parcel may yield several 2D polylines.
            exportContainer.Polylines2d.AddRange(NetApi.GetSiteParcelPointsForDwg(ts, parcel));
            // Segment labels come from the COM side as handle strings in hex. Each one is
            // converted back to an ObjectId in this transaction before the duplicate check.
            var segmentLabelIdHandles = ComApi.GetSegmentLabelIdsFromParcelLoopCollectionForDwg(parcel);
            foreach (string segmentLabelIdHandle in segmentLabelIdHandles)
            {
                ObjectId parcelLabelId = NetApi.ConvertHandleAsHexStringToObjectId(ts, segmentLabelIdHandle);
                if (!explosionIds.Contains(parcelLabelId))
                {
                    explosionIds.Add(parcelLabelId);
                }
            }
            using var areaLabelIds = parcel.GetAvailableParcelAreaLabelIds();
            var loggerMessage = "Parcel Area Label (" + parcel.Name + "): ";
            NetApi.GetIdsToDwgExportObjectIdCollection(areaLabelIds, ref explosionIds, loggerMessage);
        }

        private static void ExportCatchmentToDwg(Transaction ts, CvxObjectSetItem cvxItem, ref ObjectIdCollection explosionIds)
        {
            // Queues the catchment plus its area labels and flow segment labels.
            using var catchment = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Catchment;
            if (catchment is null)
            {
                return;
            }
            if (!explosionIds.Contains(catchment.ObjectId))
            {
                explosionIds.Add(catchment.ObjectId);
            }
            // It is not expected that EntityLabels will be valid objects but it doesn't hurt to check
            using var catchmentLabelIds = catchment.GetAvailableCatchmentLabelIds();
            string loggerMessage = string.Concat("Catchment Area Label (", catchment.Name, "): ");
            NetApi.GetIdsToDwgExportObjectIdCollection(catchmentLabelIds, ref explosionIds, loggerMessage);
            // The same message variable is reassigned, so the second batch is logged under the
            // flow segment prefix.
            using var pipeFlowLabelIds = catchment.GetAvailableFlowSegmentLabelIds();
            loggerMessage = string.Concat("Catchment Flow Segment Label (", catchment.Name, "): ");
            NetApi.GetIdsToDwgExportObjectIdCollection(pipeFlowLabelIds, ref explosionIds, loggerMessage);
        }

        /// <summary>
        /// Exports either a whole pipe network or only one run through it. Which one depends on the
        /// start and end structures parsed from the item's filter string.
        /// </summary>
        private static void ExportPipeNetworkToDwg(Transaction ts, CvxObjectSetItem cvxItem, DwgExportContainer exportContainer, ref ObjectIdCollection explosionIds)
        {
            using var pipeNetwork = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Network;
            if (pipeNetwork is null)
            {
                return;
            }
            // The property set filter returned as block is not read anywhere below. Only the two
            // structure ids steer what is exported.
            CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out ObjectId startStructureId, out ObjectId endStructureId, out CvxPropertySetFilter block);
            // If either end of the run is missing, the whole network is exported: every structure
            // first, then every pipe.
            if (!startStructureId.IsValidObjectId() || !endStructureId.IsValidObjectId())
            {
                using var structureIds = pipeNetwork.GetStructureIds();
                foreach (ObjectId structureId in structureIds)
                {
                    using var structure = ts.GetObject(structureId, OpenMode.ForRead) as Structure;
                    if (structure is not null)
                    {
                        ExportStructureToDwg(structure, ref explosionIds);
                    }
                }
                using var pipeIds = pipeNetwork.GetPipeIds();
                foreach (ObjectId pipeId in pipeIds)
                {
                    using var pipe = ts.GetObject(pipeId, OpenMode.ForRead) as Pipe;
                    if (pipe is not null)
                    {
                        ExportPipeToDwg(pipe, exportContainer, ref explosionIds);
                    }
                }
            }
            else
            {
                double sphereRadius = 0.0;
                // The returned list mixes structure and pipe ids along the path between the two
                // structures. The sphere radius is passed by reference and not read again in this
                // method.
                var pipeNetworkNodeList = NetApi.SetPipeNetworkPipeRunPath(ts, startStructureId, endStructureId, ref sphereRadius);
                foreach (ObjectId pipeNetworkNodeId in pipeNetworkNodeList)
                {
                    // Each node is tried as a structure first. Continue skips the pipe open, so a
                    // node handled as a structure is never opened a second time.
                    using var structure = ts.GetObject(pipeNetworkNodeId, OpenMode.ForRead) as Structure;
                    if (structure is not null)
                    {
                        ExportStructureToDwg(structure, ref explosionIds);
                        continue;
                    }
                    using var pipe = ts.GetObject(pipeNetworkNodeId, OpenMode.ForRead) as Pipe;
                    if (pipe is not null)
                    {
                        ExportPipeToDwg(pipe, exportContainer, ref explosionIds);
                    }
                }
                // The node list is emptied once every node on the path has been handled.
                pipeNetworkNodeList.Clear();
            }
        }

        /// <summary>
        /// Used by both network branches. It queues the structure and its structure labels, so a
        /// structure always goes to explosion, whatever the output mode.
        /// </summary>
        private static void ExportStructureToDwg(Structure c3dStructure, ref ObjectIdCollection explosionIds)
        {
            if (!explosionIds.Contains(c3dStructure.Id))
            {
                explosionIds.Add(c3dStructure.Id);
            }
            // It is not expected that EntityLabels will be valid objects but it doesn't hurt to check
            using var structureObjectIds = c3dStructure.GetAvailableStructureLabelIds();
            var loggerMessage = "Structure.GetAvailableStructureLabelIds (" + c3dStructure.Name + "): ";
            NetApi.GetIdsToDwgExportObjectIdCollection(structureObjectIds, ref explosionIds, loggerMessage);
        }

        /// <summary>
        /// In Explode3d mode the pipe entity is queued as it stands. In any other mode it is
        /// rebuilt as a two-vertex polyline from its start and end points. Its labels are collected
        /// in both cases.
        /// </summary>
        private static void ExportPipeToDwg(Pipe c3dPipe, DwgExportContainer exportContainer, ref ObjectIdCollection explosionIds)
        {
            if (exportContainer.OutputMode == DwgOutputMode.Explode3d)
            {
                if (!explosionIds.Contains(c3dPipe.Id))
                {
                    explosionIds.Add(c3dPipe.Id);
                }
            }
            else
            {
                // If the pipe has no valid style, or the style cannot be opened, the polyline
                // keeps a default ExportDisplayStyle.
                ExportDisplayStyle pipeDisplayStyle = new ExportDisplayStyle();
                if (c3dPipe.StyleId.IsValidObjectId())
                {
                    using var c3dPipeStyle = c3dPipe.StyleId.GetObject(OpenMode.ForRead) as PipeStyle;
                    if (c3dPipeStyle is not null)
                    {
                        NetApi.GetDisplayStyle(ref pipeDisplayStyle, c3dPipeStyle.GetDisplayStylePlan(PipeDisplayStylePlanType.Model), c3dPipe.Handle.ToString());
                        // Visibility is forced on after the plan Model component has been copied.
                        // A pipe is therefore exported even if that component is turned off in its
                        // style.
                        pipeDisplayStyle.Visible = true;
                    }
                }
                ExportPolyline exportPolyline = new ExportPolyline(pipeDisplayStyle, false);
                exportPolyline.Points.Add(c3dPipe.StartPoint);
                exportPolyline.Points.Add(c3dPipe.EndPoint);
                double bulge2d = 0.0;
                // Only a 2D arc pipe gets a non-zero bulge. Any other subentity type gets 0, which
                // means a straight segment between the two points.
                if (c3dPipe.SubEntityType == PipeSubEntityType.Arc2D)
                {
                    // The centre-to-centre 2D length serves as the arc length. Together with the
                    // radius it sets the size of the sweep, while the curve's angles set its
                    // direction.
                    bulge2d = BulgeFromAngles(c3dPipe.Curve2d.StartAngle, c3dPipe.Curve2d.EndAngle, c3dPipe.Curve2d.Radius, c3dPipe.Length2DCenterToCenter);
                }
                // Exactly one bulge is added for the polyline's single segment between the two
                // vertices.
                exportPolyline.Bulges.Add(bulge2d);
                exportContainer.Polylines.Add(exportPolyline);
            }
            using (var labelIds = c3dPipe.GetAvailableSpanningPipeLabelIds())
            {
                var loggerMessage = "Pipe.GetAvailableSpanningPipeLabelIds (" + c3dPipe.Name + "): ";
                NetApi.GetIdsToDwgExportObjectIdCollection(labelIds, ref explosionIds, loggerMessage);
            }
            using (var labelIds = c3dPipe.GetAvailablePipeLabelIds())
            {
                var loggerMessage = "Pipe.GetAvailablePipeLabelIds (" + c3dPipe.Name + "): ";
                NetApi.GetIdsToDwgExportObjectIdCollection(labelIds, ref explosionIds, loggerMessage);
            }
        }

        /// <summary>
        /// Returns the polyline bulge tan(sweep/4) for an arc. Its sign is positive for a
        /// counterclockwise sweep and negative for a clockwise one. The sweep size comes from
        /// arcLength/radius, and the start and end angles only pick the direction.
        /// </summary>
        private static double BulgeFromAngles(double startAngle, double endAngle, double radius, double arcLength)
        {
            double rounding_epsilon = 1.0e-10;
            // The sweep in radians is clamped to the range 0 to 2π. An arc length longer than a
            // full circle still gives at most a full turn.
            double absArcAngle = Math.Abs(arcLength / radius);
            absArcAngle = Math.Max(0.0, Math.Min(2.0 * Math.PI, absArcAngle));
            double totalAngle = endAngle - startAngle;
            // Wrapping through Atan2 brings the raw difference into the range -π to π. For
            // example, start 0 and end 3π/2 gives -π/2, the short clockwise way.
            double normalizedAngle = Math.Atan2(Math.Sin(totalAngle), Math.Cos(totalAngle));
            var absTotalAngle = Math.Abs(normalizedAngle);
            var compSweepAngle = 2 * Math.PI - absTotalAngle;
            // If the arc length fits the long way round better than the short way, the direction
            // flips. With radius 10 and arc length 15.708 the sweep is π/2, which matches the
            // short way, so the bulge is tan(-π/8) ≈ -0.414. With arc length 47.12 the sweep is
            // 3π/2, which matches the long way, so the bulge is tan(3π/8) ≈ 2.414. The epsilon
            // keeps ties, such as a half circle, on the short-way direction.
            var useComplementAngle = Math.Abs(absArcAngle - compSweepAngle) + rounding_epsilon < Math.Abs(absArcAngle - absTotalAngle);
            double bulgeSign = Math.Sign(normalizedAngle);
            // Equal start and end angles give a zero sign. The bulge is then taken as
            // counterclockwise so that the sweep is not lost.
            if (bulgeSign == 0.0)
            {
                bulgeSign = 1.0;
            }
            double tanValue;
            if (useComplementAngle)
                tanValue = Math.Tan(-bulgeSign * absArcAngle / 4.0);
            else
                tanValue = Math.Tan(bulgeSign * absArcAngle / 4.0);
            return tanValue;
        }
    }
}
