/*
 * Writes Civil 3D objects from an object set into a JSON report through a shared Utf8JsonWriter.
 * Each per-type writer opens its object read-only in the caller's transaction and returns without
 * writing if the object is not of the expected type. Otherwise it fills base and sub-object rows
 * through a matching get...ReportContent helper and writes the base block. It then writes at most
 * one sub-object block, chosen by casting the item's SubObjectType to that type's enum, followed
 * by the notes, and ends with WriteEndObject. The corridor and sample line helpers nest child
 * arrays under parent rows by matching list positions, so their parallel lists must line up index
 * for index.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {

        /// <summary>
        /// Writes the corridor regions array, one JSON object per region row, with each region's
        /// offset baseline rows nested inside it. offsetBaselineRows is read at the same position i
        /// as the filtered region rows, so entry i must belong to region i and the list needs at
        /// least as many entries as there are filtered rows.
        /// </summary>
        private static void WriteCorridorBaselineRegionsDataBlockToJSON(Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, List<string[]> regionsRows, List<List<string[]>> offsetBaselineRows, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Nothing is written, not even the property name, unless the item uses an object table
            // and at least one region column is checked. In that case the regions key is absent
            // from the output rather than present as an empty array.
            if (!(cvxItem.UseObjectTable && lStyle.CorridorRegionDataColumns.HasCheckedColumns))
            {
                return;
            }

            // ApplyColumnFilteringToTable takes List<List<string>>, so each string[] row is
            // converted first.
            List<List<string>> modifiedRows = new List<List<string>>();
            foreach (string[] row in regionsRows)
            {
                // The collection expression builds a new list for each row, so list operations
                // during filtering cannot change the arrays held in regionsRows.
                modifiedRows.Add(new List<string>([.. row]));
            }
            // Region rows are filtered here, before writing. The nested offset baselines at the
            // call below are instead passed with CvxUsingPreFilteredData.No and the region column
            // set.
            modifiedRows = CvxListViewTools.ApplyColumnFilteringToTable(modifiedRows, lStyle.CorridorRegionDataColumns);
       
            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.CorridorRegions));
            jsonWriter.WriteStartArray();
            // The loop runs over the filtered rows, and the same index i selects the offset
            // baseline list in the call below.
            for (int i = 0; i < modifiedRows.Count; i++)
            {
                jsonWriter.WriteStartObject();
                CvxJsonTools.WriteJsonDataRow(jsonWriter, lStyle.CorridorRegionDataColumns, modifiedRows[i].ToArray(), rStyle, lStyle);
                // A region with an empty offset baseline list gets no nested key at all, so its
                // object holds only its data row fields.
                if (offsetBaselineRows[i].Count > 0)
                {
                    WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.CorridorRegionDataColumns, CvxUsingPreFilteredData.No, CvxJsonTools.GetJsonKeyString(CvxJsonKey.CorridorOffsetBaselines), offsetBaselineRows[i], rStyle, lStyle);
                }
                jsonWriter.WriteEndObject();
            }
            jsonWriter.WriteEndArray();
        }

        /// <summary>
        /// Writes corridor featurelines in one of three shapes, chosen by the counts of the two
        /// lists. With no point lists, the line rows go out as a flat array. With equal counts, or
        /// with no line rows at all, it writes one object per point list. Any other combination
        /// writes nothing, for example 3 line rows against 2 point lists.
        /// </summary>
        private static void WriteCorridorFeaturelinesBlocktoJSON(Utf8JsonWriter jsonWriter, List<string[]> subObjectRows, List<List<string[]>> subObjectPointRows, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Flat case: only the featureline rows are written, through the generic sub-object
            // writer, flagged as pre-filtered.
            if (subObjectPointRows.Count == 0)
            {
                WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.CorridorLineDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.CorridorFeaturelines), subObjectRows, rStyle, lStyle);
                return;
            }
            else if (subObjectRows.Count == subObjectPointRows.Count || subObjectRows.Count == 0)
            {
                // Nested case: the loop runs over the point lists, because in this branch their
                // count is always the number of objects to emit.
                jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.CorridorFeaturelines));
                jsonWriter.WriteStartArray();
                for (int i = 0; i < subObjectPointRows.Count; i++)
                {
                    jsonWriter.WriteStartObject();
                    // With zero line rows, each object holds only its points array. For example, 0
                    // line rows and 4 point lists give four objects, each containing only a points
                    // key.
                    if (subObjectRows.Count != 0)
                    {
                        // The line row is written as it stands, with no column filtering applied
                        // in this method.
                        CvxJsonTools.WriteJsonDataRow(jsonWriter, lStyle.CorridorLineDataColumns, subObjectRows[i], rStyle, lStyle);
                    }
                    // Each object holds that featureline's points as a nested array keyed for
                    // corridor featureline points, using the point column set.
                    WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.CorridorPointDataColumns, CvxUsingPreFilteredData.Yes,
                        CvxJsonTools.GetJsonKeyString(CvxJsonKey.CorridorFeaturelinePoints), subObjectPointRows[i], rStyle, lStyle);
                    jsonWriter.WriteEndObject();
                }
                jsonWriter.WriteEndArray();
            }
        }

        #region JSON methods

        /// <summary>
        /// Writes one point group entry: its base data, then either its cogo points or its property
        /// sets, then its notes, and finally closes the JSON object.
        /// </summary>
        private static void WritePointGroupToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // The `as` cast yields null when the id refers to another object type. The using block
            // disposes the opened object when the method ends.
            using (Autodesk.Civil.DatabaseServices.PointGroup pointGroup = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PointGroup)
            {
                if (pointGroup == null)
                {
                    return;
                }
                // The property set filter is parsed once from the item's raw filter string and
                // used twice: to gather content and to name the sub-objects in the property set
                // case.
                CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out CvxPropertySetFilter filter);
                // The base row list starts empty and is passed by ref so the content helper can
                // fill it. The sub-object rows come back through the out parameter.
                List<List<string>> baseObjectRows = new List<List<string>>();
                getPointGroupReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, pointGroup, ref baseObjectRows, out List<string[]> subObjectRows, filter);
                // Base rows are written with CvxUsingPreFilteredData.No, while every sub-object
                // block below is written with Yes.
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.PointGroupDataColumns, CvxUsingPreFilteredData.No, baseObjectRows, rStyle, lStyle);

                if (cvxItem.UseSubObjectTable)
                {
                    // SubObjectType is cast to the point group enum. A value matching no case
                    // writes no sub-object block, and the notes still follow.
                    switch ((CvxObjectSetItemSubObjectTypeForPointGroups)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.CogoPointDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.CogoPoints), subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets:
                            // The object name comes from the filter for the point group type, with
                            // the localized EUI_MultipleObjects string passed along to
                            // GetSubObjectName.
                            string objectName = filter.GetSubObjectName(CvxBaseObjectType.PointGroup, Localizer.GetString("EUI_MultipleObjects"));
                            // Point group property sets go through the sub-object property set
                            // writer, keyed per cogo point. Surfaces, parcels and the other single
                            // objects below use WritePropertySetDataBlockToJSON instead.
                            WriteSubObjectPropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, objectName, CvxJsonKey.CogoPoint, rStyle, lStyle);
                            break;
                    }
                }
                // Notes are always written after the sub-object block and just before the object
                // is closed.
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                jsonWriter.WriteEndObject();                
            }
        }

        /// <summary>
        /// Writes one surface entry. Its sub-object table holds triangles or cells depending on the
        /// concrete surface type.
        /// </summary>
        private static void WriteSurfaceToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Autodesk.Civil.DatabaseServices.Surface surface = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Surface)
            {
                if (surface == null)
                {
                    return;
                }
                // Each of the four `as` casts is null unless the surface is of that concrete type.
                // Both the content helper and the triangle-or-cell choice below depend on which
                // ones are non-null.
                Autodesk.Civil.DatabaseServices.TinSurface tinSurface = surface as Autodesk.Civil.DatabaseServices.TinSurface;
                Autodesk.Civil.DatabaseServices.GridSurface gridSurface = surface as Autodesk.Civil.DatabaseServices.GridSurface;
                Autodesk.Civil.DatabaseServices.TinVolumeSurface tinVolumeSurface = surface as Autodesk.Civil.DatabaseServices.TinVolumeSurface;
                Autodesk.Civil.DatabaseServices.GridVolumeSurface gridVolumeSurface = surface as Autodesk.Civil.DatabaseServices.GridVolumeSurface;

                List<List<string>> baseObjectRows = new List<List<string>>();
                getSurfaceReportContent(cvxItem, lStyle, ts, surface, tinSurface, gridSurface, tinVolumeSurface, gridVolumeSurface, ref baseObjectRows, out List<string[]> subObjectRows);
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.SurfaceDataColumns, CvxUsingPreFilteredData.No, baseObjectRows, rStyle, lStyle);

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
                            // TIN and TIN volume surfaces write a triangles array with the
                            // triangle columns. Grid and grid volume surfaces write a cells array
                            // with the cell columns. A surface of any other type writes neither,
                            // although the case is still selected.
                            if (tinSurface != null || tinVolumeSurface != null)
                            {
                                WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.SurfaceTriangleDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.SurfaceTriangles), subObjectRows, rStyle, lStyle);
                            }
                            else if (gridSurface != null || gridVolumeSurface != null)
                            {
                                WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.SurfaceCellDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.SurfaceCells), subObjectRows, rStyle, lStyle);
                            }
                            break;
                        case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:
                            // Property sets here belong to the surface itself, so the object-level
                            // writer is used and no sub-object name is needed.
                            WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                            break;
                    }
                }
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
        }

        /// <summary>
        /// Writes one site feature line entry, with either its points or its property sets as the
        /// sub-object block.
        /// </summary>
        private static void WriteFeaturelineToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Autodesk.Civil.DatabaseServices.FeatureLine featureLine = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.FeatureLine)
            {
                if (featureLine == null)
                {
                    return;
                }
                List<List<string>> baseObjectRows = new List<List<string>>();
                // ComparedId is passed to the content helper, the same as for point groups,
                // parcels and networks. Surfaces and catchments do not receive it.
                getSiteFeatureLineReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, featureLine, ref baseObjectRows, out List<string[]> subObjectRows);
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.SiteFeatureLineDataColumns, CvxUsingPreFilteredData.No, baseObjectRows, rStyle, lStyle);

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForSiteFeatureLines)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.SiteFeatureLinePointDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.FeaturelinePoints), subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets:
                            WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                            break;
                    }
                }
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
        }

        /// <summary>
        /// Writes one parcel entry, with either its segments or its property sets as the sub-object
        /// block.
        /// </summary>
        private static void WriteParcelToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Autodesk.Civil.DatabaseServices.Parcel parcel = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Parcel)
            {
                if (parcel == null)
                {
                    return;
                }
                List<List<string>> baseObjectRows = new List<List<string>>();
                getParcelReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, parcel, ref baseObjectRows, out List<string[]> subObjectRows);
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.ParcelDataColumns, CvxUsingPreFilteredData.No, baseObjectRows, rStyle, lStyle);

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForParcels)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForParcels.Segments:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.ParcelSegmentDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.ParcelSegments), subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForParcels.PropertySets:
                            WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                            break;
                    }
                }
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
        }

        /// <summary>
        /// Writes one catchment entry. Its single sub-object row list is written either as flow
        /// path segments or as boundary points.
        /// </summary>
        private static void WriteCatchmentToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Autodesk.Civil.DatabaseServices.Catchment catchment = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Catchment)
            {
                if (catchment == null)
                {
                    return;
                }
                List<List<string>> baseObjectRows = new List<List<string>>();
                // The content helper receives cvxItem and returns one subObjectRows list. That
                // list must hold the kind of rows that match the sub-object type selected below,
                // because both the flow segment case and the boundary case write it.
                getCatchmentReportContent(cvxItem, lStyle, ts, catchment, ref baseObjectRows, out List<string[]> subObjectRows);
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.CatchmentDataColumns, CvxUsingPreFilteredData.No, baseObjectRows, rStyle, lStyle);

                if (cvxItem.UseSubObjectTable)
                {
                    switch((CvxObjectSetItemSubObjectTypeForCatchments)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.CatchmentFlowSegmentDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.CatchmentFlowSegments), subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.CatchmentBoundaryDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.CatchmentBoundaryPoints), subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForCatchments.PropertySets:
                            WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                            break;
                    }
                }
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
        }

        /// <summary>
        /// Writes one pipe network entry, with separate row lists for structures, gravity pipes and
        /// pipe run samples, so the chosen sub-object type picks which list to write.
        /// </summary>
        private static void WritePipeNetworkToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Autodesk.Civil.DatabaseServices.Network network = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Network)
            {
                if (network == null)
                {
                    return;
                }
                // The raw filter string yields one domain id for structures and one for pipes,
                // along with the property set filter. All three go to the content helper.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString,
                    out ObjectId domainIdOfStructures, out ObjectId domainIdOfPipes, out CvxPropertySetFilter filter);
                List<List<string>> baseObjectRows = new List<List<string>>();

                getPipeNetworkReportContent(cvxItem, lStyle, ts, network, domainIdOfStructures, domainIdOfPipes, filter, cvxItem.ComparedId, ref baseObjectRows,
                    out List<string[]> structureRows, out List<string[]> pipeRows, out List<string[]> pipeRunSampleRows);

                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.PipeNetworkDataColumns, CvxUsingPreFilteredData.No, baseObjectRows, rStyle, lStyle);
                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForPipeNetworks)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.StructureDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.Structures), structureRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.GravityPipeDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.GravityPipes), pipeRows, rStyle, lStyle);
                            break;
                        // The combined case writes two sibling arrays, structures first and then
                        // gravity pipes, each with its own column set.
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.StructureDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.Structures), structureRows, rStyle, lStyle);
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.GravityPipeDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.GravityPipes), pipeRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.GravityPipeRunDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.GravityPipeRunSamples), pipeRunSampleRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets:
                            // As with point groups, the sub-object name comes from the filter,
                            // here with the pipe network base type. Property sets are keyed per
                            // network part.
                            string objectName = filter.GetSubObjectName(CvxBaseObjectType.PipeNetwork, Localizer.GetString("EUI_MultipleObjects"));
                            WriteSubObjectPropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, objectName, CvxJsonKey.PipeNetworkPart, rStyle, lStyle);
                            break;
                    }
                }
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
        }
        /// <summary>
        /// Writes one pressure network entry. Unlike the pipe network writer, one subObjectRows
        /// list serves every sub-object type.
        /// </summary>
        private static void WritePressureNetworkToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Autodesk.Civil.DatabaseServices.PressurePipeNetwork pressureNetwork = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.PressurePipeNetwork)
            {
                if (pressureNetwork == null)
                {
                    return;
                }
                // Pressure networks use a single domain id, passed to the content helper after the
                // filter.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out ObjectId domainId, out CvxPropertySetFilter filter);
                List<List<string>> baseObjectRows = new List<List<string>>();

                getPressureNetworkReportContent(cvxItem, lStyle, ts, pressureNetwork, cvxItem.ComparedId,
                    ref baseObjectRows, out List<string[]> subObjectRows, filter, domainId);

                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.PressureNetworkDataColumns, CvxUsingPreFilteredData.No, 
                    baseObjectRows, rStyle, lStyle);
                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForPressureNetworks)cvxItem.SubObjectType)
                    {
                        // Every row-based case writes the same subObjectRows list and changes only
                        // the column set and key. The rows therefore have to be gathered for the
                        // type chosen by SubObjectType.
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.PressurePipeDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.PressurePipes), 
                                subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.PressureFittingDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.PressureFittings), 
                                subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.PressureAppurtenanceDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.PressureAppurtenances), 
                                subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints:
                            WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.PressurePipeRunDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.PressurePipeRunSamples), 
                                subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets:
                            // The sub-object name is resolved against the pressure network base
                            // type, and property sets are keyed per pressure network part.
                            string objectName = filter.GetSubObjectName(CvxBaseObjectType.PressureNetwork, Localizer.GetString("EUI_MultipleObjects"));
                            WriteSubObjectPropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, objectName, CvxJsonKey.PressureNetworkPart, rStyle, lStyle);
                            break;
                    }
                }
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
        }

        /// <summary>
        /// Writes one sample line group entry. Its sub-object data nests three levels: sample
        /// lines, then each line's section lines, then each section line's points.
        /// </summary>
        private static void WriteSampleLineGroupToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Autodesk.Civil.DatabaseServices.SampleLineGroup corridorSampleLineGroup = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.SampleLineGroup)
            {
                if (corridorSampleLineGroup == null)
                {
                    return;
                }
                List<List<string>> baseObjectRows = new List<List<string>>();
                // sectionLineRows is indexed first by sample line, then by section line, and each
                // innermost list holds that section line's point rows.
                getSampleLineGroupReportContent(cvxItem, lStyle, ts, corridorSampleLineGroup, cvxItem.ComparedId, ref baseObjectRows, 
                    out List<string[]> sampleLineRows, out List<List<List<string[]>>> sectionLineRows);
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.SampleLineGroupDataColumns, CvxUsingPreFilteredData.No, baseObjectRows, rStyle, lStyle);

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForSampleLineGroups)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines:
                            // Sample line output goes through the dedicated nested writer rather
                            // than the generic sub-object writer, because section lines sit inside
                            // each sample line object.
                            WriteSampleLinesBlocktoJSON(jsonWriter, sampleLineRows, sectionLineRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets:
                            WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                            break;
                    }
                }
                
                WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
        }

        /// <summary>
        /// Uses the same three-way choice as the corridor featureline writer. With no section data
        /// it writes a flat sample line array. With equal counts, or with no sample line rows, it
        /// writes one object per entry of subObjectPointRows. Any other pair of counts writes
        /// nothing.
        /// </summary>
        private static void WriteSampleLinesBlocktoJSON(Utf8JsonWriter jsonWriter, List<string[]> subObjectRows, List<List<List<string[]>>> subObjectPointRows, 
            ReportStyle rStyle, LayoutStyle lStyle)
        {
            if (subObjectPointRows.Count == 0)
            {
                // The flat case passes CvxUsingPreFilteredData.No, while the nested case filters
                // each row itself in WriteSampleLineBlockToJSON.
                WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.SampleLineDataColumns, CvxUsingPreFilteredData.No, CvxJsonTools.GetJsonKeyString(CvxJsonKey.SampleLines), subObjectRows, rStyle, lStyle);
                return;
            }
            else if (subObjectRows.Count == subObjectPointRows.Count || subObjectRows.Count == 0)
            {
                // The extra braces around the loop only form a block and do not change the output.
                jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.SampleLines));
                jsonWriter.WriteStartArray();
                {
                    for (int i = 0; i < subObjectPointRows.Count; i++)
                    {
                        // Each array element is one sample line object. The index is passed so the
                        // writer can pick the matching row from both lists.
                        WriteSampleLineBlockToJSON(jsonWriter, i, subObjectRows, subObjectPointRows, rStyle, lStyle);
                    }
                }
                jsonWriter.WriteEndArray();
            }
        }

        /// <summary>
        /// Writes a single sample line object: its column-filtered fields if line rows exist, then
        /// its section lines array. sampleLineIndex must be valid for subObjectPointRows, and also
        /// for subObjectRows whenever that list is not empty.
        /// </summary>
        private static void WriteSampleLineBlockToJSON(Utf8JsonWriter jsonWriter, int sampleLineIndex, List<string[]> subObjectRows, List<List<List<string[]>>> subObjectPointRows, 
            ReportStyle rStyle, LayoutStyle lStyle)
        {
            jsonWriter.WriteStartObject();
            if (subObjectRows.Count != 0)
            {
                // The applied column indexes are applied to this row here, because the rows
                // reaching this method have not been filtered for sample line columns yet.
                int[] indexes = lStyle.SampleLineDataColumns.AppliedIndexes;
                // The row array is copied into a new list so that filtering works on the copy and
                // leaves subObjectRows unchanged.
                List<string> modifiedRow = [.. subObjectRows[sampleLineIndex]];
                modifiedRow = CvxListViewTools.ApplyColumnFilteringToRow(indexes, modifiedRow);
                CvxJsonTools.WriteJsonDataRow(jsonWriter, lStyle.SampleLineDataColumns, modifiedRow.ToArray(), rStyle, lStyle);
            }

            // Section lines are written even for a sample line that has none, which yields an
            // empty section lines array inside that object.
            WriteSectionLinesBlockToJSON(jsonWriter, subObjectPointRows[sampleLineIndex], rStyle, lStyle);

            jsonWriter.WriteEndObject();
        }

        /// <summary>
        /// Always writes the section lines property and array, even when sectionLinePointRows is
        /// empty. Each section line becomes an object whose only member is its points array,
        /// written as pre-filtered with the sample line point columns.
        /// </summary>
        private static void WriteSectionLinesBlockToJSON(Utf8JsonWriter jsonWriter, List<List<string[]>> sectionLinePointRows, ReportStyle rStyle, LayoutStyle lStyle)
        {
            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.SectionLines));
            jsonWriter.WriteStartArray();
            for (int i = 0; i < sectionLinePointRows.Count; i++)
            {
                jsonWriter.WriteStartObject();
                WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.SampleLinePointDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.SectionLinePoints), sectionLinePointRows[i], rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
            jsonWriter.WriteEndArray();
        }
        #endregion

    }
}
