/*
 * Writes Civil 3D drawing objects (surfaces, feature lines, parcels, catchments, gravity and
 * pressure pipe networks, sample line groups and block definitions) into an XML report, one object
 * set item at a time. Each per-type writer opens its object read-only through the caller's
 * transaction and returns without writing anything if the object is not of the expected type.
 * Otherwise it has a get...ReportContent helper fill the row lists, then writes the base data
 * block, then at most one sub-object block chosen by the item's SubObjectType, then the notes. It
 * finishes with a WriteEndElement that has no matching start call in the method itself, so these
 * steps must stay in that order. Sample lines and attributed block references need nested arrays,
 * so they get their own helper chains.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Aec.PropertyData.DatabaseServices;

using System.Xml;
using Surface = Autodesk.Civil.DatabaseServices.Surface;


namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Reports one surface item; an item whose ObjectId is not a Surface produces no output.
        /// </summary>
        private static void WriteSurfaceToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // The `as` cast turns an object of another class into null instead of throwing, and
            // the using block disposes the wrapper once the block ends.
            using (Surface standardSurface = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Surface)
            {
                // Returning here, before any write call, leaves the XML stream untouched, so no
                // unbalanced element is left behind.
                if (standardSurface == null)
                    return;

                // Each of the four casts is null unless the surface is of that kind; they go to
                // the content builder and later decide between a triangle table and a cell table.
                var tinSurface = standardSurface as TinSurface;
                var gridSurface = standardSurface as GridSurface;

                var tinVolumeSurface = standardSurface as TinVolumeSurface;
                var gridVolumeSurface = standardSurface as GridVolumeSurface;

                // Starts empty and is filled by reference in the builder; subObjectRows comes back
                // from the same call as the per-triangle or per-cell rows.
                var surfaceRows = new List<List<string>> { };
                List<string[]> subObjectRows;

                getSurfaceReportContent(cvxItem, lStyle, ts, standardSurface, tinSurface, gridSurface, tinVolumeSurface, gridVolumeSurface, ref surfaceRows, out subObjectRows);

                // Base rows go in with CvxUsingPreFilteredData.No, while every sub-object table
                // below uses Yes; keep the flag matched to how each row list was built. The empty
                // key/value list adds no extra keyed values.
                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.SurfaceDataColumns, CvxUsingPreFilteredData.No, surfaceRows, rStyle, lStyle, CvxXmlKey.Surface, new List<KeyValuePair<CvxXmlKey, string>>());

                // SubObjectType is a plain value that is cast to the surface-specific enum; a
                // value that matches no case writes no sub-object block.
                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForSurfaces)cvxItem.SubObjectType)
                    {
                        // TIN and TIN volume surfaces write the rows as triangles and grid
                        // surfaces write them as cells. A surface that is none of these four kinds
                        // writes nothing here, even though this option was selected.
                        case CvxObjectSetItemSubObjectTypeForSurfaces.TrianglesOrCells:
                            if (tinSurface != null || tinVolumeSurface != null)
                                WriteSubObjectDataBlockToXML(xmlWriter, lStyle.SurfaceTriangleDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.SurfaceTriangles, CvxXmlKey.SurfaceTriangle, subObjectRows, rStyle, lStyle);
                            else if (gridSurface != null || gridVolumeSurface != null)
                                WriteSubObjectDataBlockToXML(xmlWriter, lStyle.SurfaceCellDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.SurfaceCells, CvxXmlKey.SurfaceCell, subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForSurfaces.PropertySets:
                            // The property-set path reads its data from the transaction, not from
                            // subObjectRows.
                            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                            break;
                    }
                }

                // Notes are written whether or not a sub-object table was requested.
                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                // Closes the element that holds this surface's blocks; dropping it would leave
                // every later object nested inside this one.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Same sequence as the surface writer, for a site feature line. cvxItem.ComparedId is
        /// passed to the content builder as well.
        /// </summary>
        private static void WriteFeaturelineToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (FeatureLine siteFeatureLine = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as FeatureLine)
            {
                if (siteFeatureLine == null)
                    return;

                var siteFeatureLineRows = new List<List<string>> { };
                List<string[]> subObjectRows;

                // The builder fills the base rows and returns the point rows in subObjectRows.
                // This call must happen before any write so that both lists are ready.
                getSiteFeatureLineReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, siteFeatureLine, ref siteFeatureLineRows, out subObjectRows);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.SiteFeatureLineDataColumns, CvxUsingPreFilteredData.No, siteFeatureLineRows, rStyle, lStyle, CvxXmlKey.Featureline, new List<KeyValuePair<CvxXmlKey, string>>());

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForSiteFeatureLines)cvxItem.SubObjectType)
                    {
                        // Writes one FeaturelinePoint element per row of subObjectRows under a
                        // FeaturelinePoints array, using the point column set.
                        case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.Points:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.SiteFeatureLinePointDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.FeaturelinePoints, CvxXmlKey.FeaturelinePoint, subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForSiteFeatureLines.PropertySets:
                            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                // Closing here must follow the notes so that the notes stay inside this feature
                // line's element.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Reports a parcel. Its only row-based sub-object table is the segment list; the other
        /// option writes property sets.
        /// </summary>
        private static void WriteParcelToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Parcel parcel = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Parcel)
            {
                if (parcel == null)
                    return;

                var parcelRows = new List<List<string>> { };
                List<string[]> subObjectRows;

                // ComparedId goes to the builder here as it does for feature lines; subObjectRows
                // holds the segment rows.
                getParcelReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, parcel, ref parcelRows, out subObjectRows);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.ParcelDataColumns, CvxUsingPreFilteredData.No, parcelRows, rStyle, lStyle, CvxXmlKey.Parcel, new List<KeyValuePair<CvxXmlKey, string>>());

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForParcels)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForParcels.Segments:
                            // Segment rows are written with the Yes flag and
                            // ParcelSegmentDataColumns as built by getParcelReportContent; nothing
                            // else filters them here.
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.ParcelSegmentDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.ParcelSegments, CvxXmlKey.ParcelSegment, subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForParcels.PropertySets:
                            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                // Ends this parcel's element after its notes.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Reports a catchment. Two different row-based sub-object tables, flow path segments and
        /// boundary points, can be selected.
        /// </summary>
        private static void WriteCatchmentToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Catchment catchment = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Catchment)
            {
                if (catchment == null)
                    return;

                var catchmentRows = new List<List<string>> { };
                List<string[]> subObjectRows;

                // The builder takes no ComparedId. It receives cvxItem, from which the selected
                // SubObjectType can be read, and returns a single subObjectRows list.
                getCatchmentReportContent(cvxItem, lStyle, ts, catchment, ref catchmentRows, out subObjectRows);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.CatchmentDataColumns, CvxUsingPreFilteredData.No, catchmentRows, rStyle, lStyle, CvxXmlKey.Catchment, new List<KeyValuePair<CvxXmlKey, string>>());

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForCatchments)cvxItem.SubObjectType)
                    {
                        // Flow-path segments and boundary points both write the same subObjectRows
                        // list; only the column set and element keys differ. The list's contents
                        // therefore have to match the sub-object type held in cvxItem.
                        case CvxObjectSetItemSubObjectTypeForCatchments.FlowPathSegments:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.CatchmentFlowSegmentDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.CatchmentFlowSegments, CvxXmlKey.CatchmentFlowSegment, subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForCatchments.BoundaryPoints:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.CatchmentBoundaryDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.CatchmentBoundaryPoints, CvxXmlKey.CatchmentBoundaryPoint, subObjectRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForCatchments.PropertySets:
                            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                // Ends this catchment's element after its notes.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Reports a gravity pipe network. It first parses the item's raw filter string and then
        /// builds separate row lists for structures, pipes and pipe runs.
        /// </summary>
        private static void WritePipeNetworkToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Network pipeNetwork = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Network)
            {
                if (pipeNetwork == null)
                    return;

                ObjectId structureStyleId, pipeStyleId;
                CvxPropertySetFilter subObjectPropertySetFilter;
                // Unpacks the filter stored on the item into a structure style id, a pipe style id
                // and a property-set filter. All three are passed to the content builder, and the
                // property-set filter also names the sub-object property-set block below.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPipeNetwork(ts, cvxItem.RawFilterString, out structureStyleId, out pipeStyleId, out subObjectPropertySetFilter);

                var pipeNetworkRows = new List<List<string>> { };
                List<string[]> subObjectTableStructures, subObjectTablePipes, subObjectTablePipeRuns;

                // Unlike the single-table types, this builder returns three independent lists, so
                // each case below picks the list that matches its column set.
                getPipeNetworkReportContent(cvxItem, lStyle, ts, pipeNetwork, structureStyleId, pipeStyleId, subObjectPropertySetFilter, cvxItem.ComparedId, ref pipeNetworkRows, out subObjectTableStructures, out subObjectTablePipes, out subObjectTablePipeRuns);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.PipeNetworkDataColumns, CvxUsingPreFilteredData.No, pipeNetworkRows, rStyle, lStyle, CvxXmlKey.PipeNetwork, new List<KeyValuePair<CvxXmlKey, string>>());

                if (cvxItem.UseSubObjectTable)
                {
                    var subObjectType = (CvxObjectSetItemSubObjectTypeForPipeNetworks)cvxItem.SubObjectType;

                    switch (subObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.Structures:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.StructureDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.Structures, CvxXmlKey.Structure, subObjectTableStructures, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.Pipes:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.GravityPipeDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.GravityPipes, CvxXmlKey.GravityPipe, subObjectTablePipes, rStyle, lStyle);
                            break;
                        // Writes two sibling arrays inside the network element, structures first
                        // and then pipes, each with its own columns and keys.
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.StructuresAndPipes:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.StructureDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.Structures, CvxXmlKey.Structure, subObjectTableStructures, rStyle, lStyle);
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.GravityPipeDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.GravityPipes, CvxXmlKey.GravityPipe, subObjectTablePipes, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.PipeRun:
                            // Pipe-run samples come from a third list and use their own column
                            // set.
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.GravityPipeRunDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.GravityPipeRunSamples, CvxXmlKey.GravityPipeRunSample, subObjectTablePipeRuns, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPipeNetworks.PropertySets:
                            // The sub-object name is built by the filter from the pipe-network
                            // base type and the localized EUI_MultipleObjects text. Each part is
                            // written under the PipeNetworkPart key.
                            var propertySetSubObjectName = subObjectPropertySetFilter.GetSubObjectName(CvxBaseObjectType.PipeNetwork, Localizer.GetString("EUI_MultipleObjects"));
                            WriteSubObjectPropertySetDataBlockToXML(ts, cvxItem, xmlWriter, propertySetSubObjectName, CvxXmlKey.PipeNetworkPart, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);
                // Ends the network element; this has to follow the notes.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Reports a pressure pipe network. Its filter yields a part list id and a property-set
        /// filter, and its builder returns one list that serves every row-based table.
        /// </summary>
        private static void WritePressureNetworkToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (PressurePipeNetwork pressurePipeNetwork = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as PressurePipeNetwork)
            {
                if (pressurePipeNetwork == null)
                    return;

                ObjectId subObjectPartListId;
                CvxPropertySetFilter subObjectPropertySetFilter;
                // Both outputs go to the content builder; the property-set filter is used again in
                // the PropertySets case.
                CvxObjectSetUtilities.GetObjectSetItemFilterFromPressureNetwork(ts, cvxItem.RawFilterString, out subObjectPartListId, out subObjectPropertySetFilter);

                var pressureNetworkRows = new List<List<string>> { };
                List<string[]> subObjectPipeRows;

                // The argument order differs from the gravity builder: the output list comes
                // before the filter and part-list arguments.
                getPressureNetworkReportContent(cvxItem, lStyle, ts, pressurePipeNetwork, cvxItem.ComparedId, ref pressureNetworkRows, out subObjectPipeRows, subObjectPropertySetFilter, subObjectPartListId);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.PressureNetworkDataColumns, CvxUsingPreFilteredData.No, pressureNetworkRows, rStyle, lStyle, CvxXmlKey.PressureNetwork, new List<KeyValuePair<CvxXmlKey, string>>());

                if (cvxItem.UseSubObjectTable)
                {
                    var subObjectType = (CvxObjectSetItemSubObjectTypeForPressureNetworks)cvxItem.SubObjectType;

                    switch (subObjectType)
                    {
                        // Pipes, fittings, appurtenances and run samples all write
                        // subObjectPipeRows, changing only the columns and keys. The list has to
                        // hold rows of the kind selected in cvxItem.
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Pipes:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.PressurePipeDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.PressurePipes, CvxXmlKey.PressurePipe, subObjectPipeRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Fittings:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.PressureFittingDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.PressureFittings, CvxXmlKey.PressureFitting, subObjectPipeRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.Appurtenances:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.PressureAppurtenanceDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.PressureAppurtenances, CvxXmlKey.PressureAppurtenance, subObjectPipeRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.PipeRunSamplePoints:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.PressurePipeRunDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.PressurePipeRunSamples, CvxXmlKey.PressurePipeRunSample, subObjectPipeRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPressureNetworks.PropertySets:
                            // Built the same way as for gravity networks but with the
                            // pressure-network base type, and written under the
                            // PressureNetworkPart key.
                            var propertySetSubObjectName = subObjectPropertySetFilter.GetSubObjectName(CvxBaseObjectType.PressureNetwork, Localizer.GetString("EUI_MultipleObjects"));
                            WriteSubObjectPropertySetDataBlockToXML(ts, cvxItem, xmlWriter, propertySetSubObjectName, CvxXmlKey.PressureNetworkPart, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);
                // Ends the pressure network element after its notes.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Reports a sample line group. Its sample-line table is nested three levels deep, handled
        /// by the WriteSampleLines... chain below.
        /// </summary>
        private static void WriteSampleLineGroupToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (SampleLineGroup sampleLineGroup = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as SampleLineGroup)
            {
                if (sampleLineGroup == null)
                    return;

                var sampleLineGroupRows = new List<List<string>> { };
                List<string[]> subObjectSampleLineRows;
                // Indexed by sample line, then by section line, then holds the point rows of that
                // section line.
                List<List<List<string[]>>> subObjectSampleLinePointRows;

                // Fills the group rows and both sub-object structures in one call; the two
                // structures are expected to line up by sample-line index.
                getSampleLineGroupReportContent(cvxItem, lStyle, ts, sampleLineGroup, cvxItem.ComparedId, ref sampleLineGroupRows, out subObjectSampleLineRows, out subObjectSampleLinePointRows);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.SampleLineGroupDataColumns, CvxUsingPreFilteredData.No, sampleLineGroupRows, rStyle, lStyle, CvxXmlKey.SampleLineGroup, new List<KeyValuePair<CvxXmlKey, string>>());

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForSampleLineGroups)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForSampleLineGroups.SampleLines:
                            // The sample-lines case writes nested arrays, not a flat table, and
                            // needs both the per-line rows and the per-line section point rows.
                            WriteSampleLinesBlocktoXML(xmlWriter, subObjectSampleLineRows, subObjectSampleLinePointRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForSampleLineGroups.PropertySets:
                            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                // Ends the group element after its notes.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Chooses between a flat sample-line table and nested per-line blocks, depending on
        /// whether any section point rows exist.
        /// </summary>
        private static void WriteSampleLinesBlocktoXML(XmlWriter xmlWriter, List<string[]> subObjectRows, List<List<List<string[]>>> subObjectPointRows, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // If sample line group does not have SampleLines, still write basic details.
            if (subObjectPointRows.Count == 0)
            {
                // This flat fallback uses the No flag, unlike the nested path, and writes the rows
                // through SampleLineDataColumns as a normal sub-object table.
                WriteSubObjectDataBlockToXML(xmlWriter, lStyle.SampleLineDataColumns, CvxUsingPreFilteredData.No, CvxXmlKey.SampleLines, CvxXmlKey.SampleLine, subObjectRows, rStyle, lStyle);
                return;
            }

            // Nested output needs one row per point list, or no rows at all. Three rows with three
            // point lists write three SampleLine elements, and zero rows with two point lists
            // write two elements holding only section data. Three rows with two point lists match
            // neither test, and no sample-line block is written.
            if (subObjectRows.Count == subObjectPointRows.Count || subObjectRows.Count == 0)
            {
                CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.SampleLines);

                // Loop through sample lines
                for (int i = 0; i < subObjectPointRows.Count; i++)
                {
                    // The index i is used for both lists, which is only valid because of the count
                    // check above.
                    WriteSampleLineBlockToXML(xmlWriter, i, subObjectRows, subObjectPointRows, rStyle, lStyle);
                }

                CvxXmlTools.WriteArrayEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Writes one SampleLine element: the sample line's own filtered data row, if rows exist,
        /// followed by its section lines.
        /// </summary>
        private static void WriteSampleLineBlockToXML(XmlWriter xmlWriter, int sampleLineIndex, List<string[]> subObjectRows, List<List<List<string[]>>> subObjectPointRows, ReportStyle rStyle, LayoutStyle lStyle)
        {
            CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.SampleLine);

            // If sample group does not have sample lines, skip sample line details
            if (subObjectRows.Count != 0)
            {
                // The stored array is copied into a List because the column filter takes and
                // returns a list.
                var sampleLineRow = new List<string>(subObjectRows[sampleLineIndex]);
                // Keeps only the columns at AppliedIndexes. This row does not go through
                // WriteSubObjectDataBlockToXML, so the filtering is done here before
                // WriteXmlDataRow.
                sampleLineRow = CvxListViewTools.ApplyColumnFilteringToRow(lStyle.SampleLineDataColumns.AppliedIndexes, sampleLineRow);
                CvxXmlTools.WriteXmlDataRow(xmlWriter, lStyle.SampleLineDataColumns, sampleLineRow.ToArray(), rStyle, lStyle);
            }

            // Section lines are written after the data row and inside the same SampleLine element.
            WriteSectionLinesBlockToXML(xmlWriter, subObjectPointRows[sampleLineIndex], rStyle, lStyle);

            CvxXmlTools.WriteEndElement(xmlWriter);
        }

        /// <summary>
        /// Writes a SectionLines array holding one SectionLine element per entry. Each element
        /// wraps a SectionLinePoints table; an empty input still writes the array start and end.
        /// </summary>
        private static void WriteSectionLinesBlockToXML(XmlWriter xmlWriter, List<List<string[]>> sectionLinePointRows, ReportStyle rStyle, LayoutStyle lStyle)
        {
            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.SectionLines);

            // Loop through section lines
            for (int j = 0; j < sectionLinePointRows.Count; j++)
            {
                CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.SectionLine);

                // Point rows use the Yes flag with SampleLinePointDataColumns, so no column
                // filtering is applied in this method.
                WriteSubObjectDataBlockToXML(xmlWriter, lStyle.SampleLinePointDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.SectionLinePoints, CvxXmlKey.SectionLinePoint, sectionLinePointRows[j], rStyle, lStyle);

                CvxXmlTools.WriteEndElement(xmlWriter);
            }

            CvxXmlTools.WriteArrayEndElement(xmlWriter);
        }

        /// <summary>
        /// Reports a block definition. Property sets are the only filter it reads, and the builder
        /// returns both a flat reference table and nested per-reference data for attributed blocks.
        /// </summary>
        private static void WriteBlockTableRecordToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (BlockTableRecord blockTableRecord = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as BlockTableRecord)
            {
                if (blockTableRecord == null)
                    return;

                CvxPropertySetFilter subObjectPropertySetFilter;
                // Only a property-set filter is parsed here; it goes to the builder and also names
                // the sub-object property-set block.
                CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out subObjectPropertySetFilter);

                var blockTableRecordRows = new List<List<string>> { };
                List<string[]> subObjectBlockReferences;
                List<List<List<string>>> blockReferenceHandles;
                List<List<List<string>>> subObjectBlockAttributeTables;

                // blockReferenceHandles later goes in as the per-reference row data, and
                // subObjectBlockAttributeTables as the matching attribute tables, paired by index.
                getBlockRecordReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, blockTableRecord, ref blockTableRecordRows, out subObjectBlockReferences, out blockReferenceHandles, out subObjectBlockAttributeTables, subObjectPropertySetFilter);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.BlockTableDataColumns, CvxUsingPreFilteredData.No, blockTableRecordRows, rStyle, lStyle, CvxXmlKey.BlockTableRecord, new List<KeyValuePair<CvxXmlKey, string>>());

                if (cvxItem.UseSubObjectTable)
                {
                    var subObjectType = (CvxObjectSetItemSubObjectTypeForBlocks)cvxItem.SubObjectType;

                    switch (subObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForBlocks.BlockReferences:
                            // Needs the record itself, because whether attribute definitions exist
                            // decides between flat and nested output.
                            WriteBlockReferencesDataBlockToXML(xmlWriter, blockTableRecord, subObjectBlockReferences, blockReferenceHandles, subObjectBlockAttributeTables, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForBlocks.PropertySets:
                            var propertySetSubObjectName = subObjectPropertySetFilter.GetSubObjectName(CvxBaseObjectType.BlockTableRecord, Localizer.GetString("EUI_MultipleObjects"));
                            // Property sets of the references are written under the BlockReference
                            // key, with the name built from the block-table-record base type.
                            WriteSubObjectPropertySetDataBlockToXML(ts, cvxItem, xmlWriter, propertySetSubObjectName, CvxXmlKey.BlockReference, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);
                // Ends the block element after its notes.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Blocks without attribute definitions get a flat reference table. Attributed blocks get
        /// one BlockReference element per reference, each holding its attribute table.
        /// </summary>
        private static void WriteBlockReferencesDataBlockToXML(XmlWriter xmlWriter, BlockTableRecord c3dBlock, List<string[]> subObjectRows, List<List<List<string>>> subObjectTableReferences, List<List<List<string>>> subObjectTableAttributes, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // If block does not have attributes, use regular block
            if (!c3dBlock.HasAttributeDefinitions)
            {
                // subObjectRows is only used on this branch; the attributed path below ignores it.
                WriteSubObjectDataBlockToXML(xmlWriter, lStyle.BlockReferenceDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.BlockReferences, CvxXmlKey.BlockReference, subObjectRows, rStyle, lStyle);
            }
            else
            {
                // Pairs reference i with attribute table i, so the counts must agree. Two
                // references with two attribute tables write two elements. Zero references write
                // an empty BlockReferences array. Any other mismatch writes no block at all.
                if (subObjectTableReferences.Count == subObjectTableAttributes.Count || subObjectTableReferences.Count == 0)
                {
                    CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.BlockReferences);

                    // Loop through block references
                    for (int i = 0; i < subObjectTableReferences.Count; i++)
                    {
                        WriteBlockReferenceAndAttributesDataBlockToXML(xmlWriter, subObjectTableReferences[i], subObjectTableAttributes[i], rStyle, lStyle);
                    }

                    CvxXmlTools.WriteArrayEndElement(xmlWriter);
                }
            }
        }

        /// <summary>
        /// Writes one BlockReference element: its own data row, if exactly one is present, followed
        /// by its attribute rows.
        /// </summary>
        private static void WriteBlockReferenceAndAttributesDataBlockToXML(XmlWriter xmlWriter, List<List<string>> subObjectTableReference, List<List<string>> subObjectTableAttributes, ReportStyle rStyle, LayoutStyle lStyle)
        {
            CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.BlockReference);

            // The reference data row is written only when exactly one row exists. With zero or
            // several rows the element holds only the attribute table.
            if (subObjectTableReference.Count == 1)
            {
                CvxXmlTools.WriteXmlDataRow(xmlWriter, lStyle.BlockReferenceDataColumns, subObjectTableReference[0].ToArray(), rStyle, lStyle);
            }

            var subObjectRows = new List<string[]> { };
            // Each attribute row is converted from List<string> to an array because the sub-object
            // writer takes string arrays; an empty attribute list passes an empty table.
            foreach(var attribute in subObjectTableAttributes)
            {
                subObjectRows.Add(attribute.ToArray());
            }
            // Attribute rows use the No flag, unlike the flat reference table.
            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.BlockAttributeDataColumns, CvxUsingPreFilteredData.No, CvxXmlKey.BlockAttributes, CvxXmlKey.BlockAttribute, subObjectRows, rStyle, lStyle);

            // Closes the BlockReference element opened at the start of this method.
            CvxXmlTools.WriteEndElement(xmlWriter);
        }
    }
}
