/*
 * Writes a chosen set of Civil 3D objects into an XML report. WriteCivil3dContentToXML locks the
 * active document and opens one transaction for the whole run. It groups the items by base object
 * type and passes each group to WriteBaseObjectsArrayToXML, which wraps the group in an array
 * element. WriteBaseObjectsByTypeToXML then sends each item to the writer for its type. Each
 * per-type writer opens its object for read and gathers rows through a get…ReportContent helper.
 * It writes the base data block, then at most one sub-object table chosen by SubObjectType, then
 * the notes, and ends with WriteEndElement, which closes the element opened by the base data block
 * call. The Timer is passed by reference only down the alignment, profile and cant curve paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;

using Telerik.WinControls.UI;

using ApplicationServices = Autodesk.AutoCAD.ApplicationServices;
using Timer = System.Windows.Forms.Timer;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Entry point for the XML body. Every object is read inside one document lock and one
        /// transaction. The transaction is never committed, which is harmless because objects are
        /// only opened for read, and disposing it ends it. Output order follows the
        /// CvxBaseObjectType values, not the order of cvxItems, so items of one type always end up
        /// together in a single array.
        /// </summary>
        private static void WriteCivil3dContentToXML(XmlWriter xmlWriter, List<CvxObjectSetItem> cvxItems, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle, ref Timer timerObjectModified)
        {
            // get current database document and its transactionmanager
            ApplicationServices.Document document = ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            // start a read transaction, to see the entities
            using (ApplicationServices.DocumentLock docLock = document.LockDocument())
            {
                // Enum.GetValues returns the members sorted by value, so the type groups are
                // written in ascending numeric order of the enum.
                CvxBaseObjectType[] objectTypeArray = (CvxBaseObjectType[])Enum.GetValues(typeof(CvxBaseObjectType));

                // This one transaction is passed down to every writer, so each GetObject call
                // below runs inside it and the objects it opens are released when it is disposed.
                using (Transaction ts = document.Database.TransactionManager.StartTransaction())
                {
                    foreach (CvxBaseObjectType baseObjectType in objectTypeArray)
                    {
                        // The member whose value is zero is skipped, so no items of that type are
                        // ever written.
                        if (baseObjectType != 0)
                        {
                            // Items are filtered on each pass, so each item is visited once per
                            // matching type. A type with no items produces an empty list, and the
                            // array writer then emits nothing for it.
                            List<CvxObjectSetItem> cvxItemsByObjectType = cvxItems.Where(x => x.BaseObjectType == baseObjectType).ToList();

                            // Every other type maps to exactly one array key. The shared
                            // alignment-or-profile type is split further below.
                            if (baseObjectType != CvxBaseObjectType.AlignmentOrProfile)
                            {
                                CvxXmlKey cvxXmlKey = CvxXmlTools.GetXmlKeyByBaseObjectType(baseObjectType);
                                WriteBaseObjectsArrayToXML(ts, xmlWriter, cvxItemsByObjectType, cvxXmlKey, rStyle, lStyle, ref timerObjectModified);

                            }
                            else // Alignments and or profiles
                            {
                                // Alignments and profiles share one base type but are written as
                                // two separate arrays, alignments first and profiles second.
                                List<CvxObjectSetItem> alignmentItems = new List<CvxObjectSetItem>();
                                List<CvxObjectSetItem> profileItems = new List<CvxObjectSetItem>();

                                foreach (CvxObjectSetItem cvxItem in cvxItemsByObjectType)
                                {
                                    // Items are split by the runtime class of their ObjectId. An
                                    // item in this group that is neither an Alignment nor a
                                    // Profile falls into neither list and is not written.
                                    if (cvxItem.ObjectId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
                                    {
                                        alignmentItems.Add(cvxItem);
                                    }
                                    else if (cvxItem.ObjectId.ObjectClass == RXObject.GetClass(typeof(Profile)))
                                    {
                                        profileItems.Add(cvxItem);
                                    }
                                }

                                WriteBaseObjectsArrayToXML(ts, xmlWriter, alignmentItems, CvxXmlKey.Alignments, rStyle, lStyle, ref timerObjectModified);
                                WriteBaseObjectsArrayToXML(ts, xmlWriter, profileItems, CvxXmlKey.Profiles, rStyle, lStyle, ref timerObjectModified);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wraps one list of items in an array element named by xmlArrayKey. An empty list returns
        /// before anything is written, so no empty array element appears. The count is checked
        /// before ids are validated, so a list whose items are all rejected later still yields an
        /// empty array element.
        /// </summary>
        private static void WriteBaseObjectsArrayToXML(Transaction ts, XmlWriter xmlWriter, List<CvxObjectSetItem> cvxItems, CvxXmlKey xmlArrayKey, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle, ref Timer timerObjectModified)
        {
            if (cvxItems.Count == 0)
            {
                return;
            }

            CvxXmlTools.WriteArrayStartElement(xmlWriter, xmlArrayKey);

            WriteBaseObjectsByTypeToXML(ts, xmlWriter, cvxItems, rStyle, lStyle, ref timerObjectModified);

            CvxXmlTools.WriteArrayEndElement(xmlWriter);
        }
        /// <summary>
        /// Sends each item to the writer for its BaseObjectType. Items whose ObjectId fails
        /// NetApi.IsValidObjectId are skipped silently. A type with no case in the switch writes
        /// nothing for that item. Only the alignment-or-profile writer receives the Timer
        /// reference.
        /// </summary>
        private static void WriteBaseObjectsByTypeToXML(Transaction ts, XmlWriter xmlWriter, List<CvxObjectSetItem> cvxItems, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle, ref Timer timerObjectModified)
        {
            foreach (CvxObjectSetItem cvxItem in cvxItems)
            {
                if (!NetApi.IsValidObjectId(cvxItem.ObjectId))
                {
                    continue;
                }
                switch (cvxItem.BaseObjectType)
                {
                    // Items of this type arrive here already split into separate alignment and
                    // profile lists by the caller. The writer below checks the class again to
                    // decide between the two element keys.
                    case CvxBaseObjectType.AlignmentOrProfile:
                        WriteAlignmentOrProfileToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle, ref timerObjectModified);
                        break;
                    case CvxBaseObjectType.Assembly:
                        WriteAssemblyToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.Subassembly:
                        WriteSubassemblyToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.Corridor:
                        WriteCorridorBaselineToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.PointGroup:
                        WritePointGroupToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.Surface:
                        WriteSurfaceToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.SiteFeatureLine:
                        WriteFeaturelineToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.SiteParcel:
                        WriteParcelToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.Catchment:
                        WriteCatchmentToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.PipeNetwork:
                        WritePipeNetworkToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.PressureNetwork:
                        WritePressureNetworkToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.SampleLineGroup:
                        WriteSampleLineGroupToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.BlockTableRecord:
                        WriteBlockTableRecordToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.PropertySetDefinition:
                        WritePropertySetDefinitionToXMLFile(ts, xmlWriter, cvxItem, rStyle, lStyle);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes one Alignment or Profile element. Both branches fill alignmentRows through
        /// getAlignmentReportContent and use the AlignmentDataColumns. A profile is reported
        /// through its parent alignment, with the profile passed as an extra argument. The optional
        /// sub-object table is chosen by SubObjectType, and its rows come from the same content
        /// call.
        /// </summary>
        private static void WriteAlignmentOrProfileToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle, ref Timer timerObjectModified)
        {
            List<List<string>> alignmentRows = new List<List<string>>();
            List<string[]> subObjectRows = new List<string[]>();
            // Centerline is the default, used when no alignment could be opened. It decides which
            // station column set is used for the station samples table further down.
            AlignmentType cvxAlignmentType = AlignmentType.Centerline;

            if (cvxItem.ObjectId.ObjectClass == RXObject.GetClass(typeof(Alignment)))
            {
                using (Alignment alignment = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Alignment)
                {
                    if (alignment != null)
                    {
                        cvxAlignmentType = alignment.AlignmentType;
                        // alignmentRows is appended to by reference, while subObjectRows is
                        // replaced through the out parameter with the rows for the chosen
                        // sub-object table.
                        getAlignmentReportContent(cvxItem, lStyle, ts, alignment, null, ref alignmentRows, out subObjectRows, ref timerObjectModified);
                    }

                    // This call sits outside the null check, so when the cast fails the Alignment
                    // element is still written, with no rows.
                    WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.AlignmentDataColumns, CvxUsingPreFilteredData.No, alignmentRows, rStyle, lStyle, CvxXmlKey.Alignment, new List<KeyValuePair<CvxXmlKey, string>>()); 
                }
            }
            else if (cvxItem.ObjectId.ObjectClass == RXObject.GetClass(typeof(Profile)))
            {
                // Holds the extra attributes that link a Profile element back to its parent
                // alignment. It stays empty if the profile cannot be opened.
                List<KeyValuePair<CvxXmlKey, string>> alignmentAttributes = new List<KeyValuePair<CvxXmlKey, string>>();
                using (Profile profile = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Profile)
                {
                    if (profile != null)
                    {
                        // The parent alignment is opened by the profile's AlignmentId, so its
                        // alignment type and content are reported alongside the profile.
                        using (Alignment alignment = ts.GetObject(profile.AlignmentId, OpenMode.ForRead) as Alignment)
                        {
                            cvxAlignmentType = alignment.AlignmentType;
                            getAlignmentReportContent(cvxItem, lStyle, ts, alignment, profile, ref alignmentRows, out subObjectRows, ref timerObjectModified);

                            // The parent alignment's handle and name are written as attributes of
                            // the Profile element, so a reader can tie each profile to its
                            // alignment.
                            alignmentAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeAlignmentHandle, alignment.Handle.ToString()));
                            alignmentAttributes.Add(new KeyValuePair<CvxXmlKey, string>(CvxXmlKey.AttributeAlignmentName, alignment.Name));
                        }
                    }

                    WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.AlignmentDataColumns, CvxUsingPreFilteredData.No, alignmentRows, rStyle, lStyle, CvxXmlKey.Profile, alignmentAttributes);
                }
            }
            // Only one sub-object table is written per item. The SubObjectType number is read
            // through the alignment-and-profile enum, so a given value means something different
            // for other base types.
            if (cvxItem.UseSubObjectTable)
            {
                switch ((CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)cvxItem.SubObjectType)
                {
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples:
                        // The station sample columns depend on the alignment type read above. For
                        // example, a type other than Centerline can produce a different column set
                        // for the same item.
                        WriteSubObjectDataBlockToXML(xmlWriter, lStyle.GetAlignmentStationDataColumns(cvxAlignmentType), CvxUsingPreFilteredData.Yes, CvxXmlKey.AlignmentStationSamples, CvxXmlKey.AlignmentStationSample, subObjectRows, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities:
                        WriteSubObjectDataBlockToXML(xmlWriter, lStyle.AlignmentEntityDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.AlignmentDesignEntities, CvxXmlKey.AlignmentDesignEntity, subObjectRows, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs:
                        WriteSubObjectDataBlockToXML(xmlWriter, lStyle.AlignmentPiDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.AlignmentDesignPIs, CvxXmlKey.AlignmentDesignPI, subObjectRows, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities:
                        WriteSubObjectDataBlockToXML(xmlWriter, lStyle.ProfileEntityDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.ProfileDesignEntities, CvxXmlKey.ProfileDesignEntity, subObjectRows, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs:
                        WriteSubObjectDataBlockToXML(xmlWriter, lStyle.ProfilePviDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.ProfileDesignPVIs, CvxXmlKey.ProfileDesignPVI, subObjectRows, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations:
                        WriteSubObjectDataBlockToXML(xmlWriter, lStyle.SuperelevationStationDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.SuperelevationStations, CvxXmlKey.SuperelevationStation, subObjectRows, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves:
                        // Cant curves are not taken from subObjectRows. They are queried again
                        // from the alignment using the item's own filter string.
                        WriteCantCurvesDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle, ref timerObjectModified);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets:
                        WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                        break;
                }
            }

            // Notes come after the sub-object table and just before the element is closed.
            WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

            // Closes the Alignment or Profile element that the base data block call opened.
            CvxXmlTools.WriteEndElement(xmlWriter);
        }
        /// <summary>
        /// Writes the cant curves of the alignment as an array. The station range filter comes from
        /// the item's RawFilterString, and the remaining filter outputs are discarded. The curves
        /// are fetched even when no cant curve column is checked. In that case an empty CantCurves
        /// array element is still written.
        /// </summary>
        private static void WriteCantCurvesDataBlockToXML(Transaction ts, CvxObjectSetItem cvxItem, XmlWriter xmlWriter, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle, ref Timer timerObjectModified)
        {
            CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, cvxItem.RawFilterString, out bool filterStationsByRange, out double startStation, out double endStation, out _, out CvxAlignmentPiFilter alignmentPiFilter, out ObjectId _);
            List<CvxCantCurve> cantCurves = NetApi.GetCantCurvesListByAlignmentId(ts, cvxItem.ObjectId, filterStationsByRange, startStation, endStation, lStyle, ref timerObjectModified);

            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.CantCurves);

            // Each curve serializes itself. With no checked columns the loop is skipped, so the
            // array element stays empty.
            if (lStyle.CantCurveDataColumns.HasCheckedColumns)
            {
                foreach (CvxCantCurve cantCurve in cantCurves)
                {
                    cantCurve.ToXml(xmlWriter, lStyle, rStyle);
                }
            }
            CvxXmlTools.WriteArrayEndElement(xmlWriter);
        }

        /// <summary>
        /// Writes one Assembly element. The content helper returns the base rows together with
        /// subassembly and corridor region data, and SubObjectType decides which of these, if any,
        /// becomes the sub-object table.
        /// </summary>
        private static void WriteAssemblyToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Assembly assembly = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Assembly)
            {
                // verify object is not null
                if (assembly == null)
                {
                    return;
                }

                List<List<string>> assemblyRows = new List<List<string>>();
                // One content call returns every kind of sub-object data at once, and the switch
                // below picks which of it to write.
                getAssemblyReportContent(cvxItem, lStyle, ts, assembly, ref assemblyRows, out List<string[]> pointCodeRegionBufferValues, out List<List<string[]>> baselineOffsetBufferValues, out List<CvxSubassembly> subassemblies);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.AssemblyDataColumns, CvxUsingPreFilteredData.No, assemblyRows, rStyle, lStyle, CvxXmlKey.Assembly, new List<KeyValuePair<CvxXmlKey, string>>());
                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForAssemblies)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies:
                            // The subassemblies are serialized from the objects the content helper
                            // built, not from string rows.
                            WriteSubassembliesDataBlockToXML(xmlWriter, cvxItem, subassemblies, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.AssemblyCorridorReferenceDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.AssemblyCorridorRegions, CvxXmlKey.AssemblyCorridorRegion, pointCodeRegionBufferValues, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets:
                            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Writes the given subassemblies as one array. Each one serializes itself and is passed
        /// the parent's base object type. An empty list still produces an empty Subassemblies
        /// element.
        /// </summary>
        private static void WriteSubassembliesDataBlockToXML(XmlWriter xmlWriter, CvxObjectSetItem cvxItem, List<CvxSubassembly> subassemblies, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle)
        {
            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.Subassemblies);

            foreach (CvxSubassembly subassembly in subassemblies)
            {
                subassembly.ToXml(xmlWriter, cvxItem.BaseObjectType, lStyle, rStyle);
            }

            CvxXmlTools.WriteArrayEndElement(xmlWriter);
        }

        /// <summary>
        /// Writes one standalone Subassembly element. The content helper fills the rows and also
        /// returns a CvxSubassembly, and that object is used for the parameters table. Unlike the
        /// other base blocks in this class, these base rows are passed as already pre-filtered.
        /// </summary>
        private static void WriteSubassemblyToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Autodesk.Civil.DatabaseServices.Subassembly subAssembly = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Subassembly)
            {
                // verify object is not null
                if (subAssembly == null)
                {
                    return;
                }

                List<List<string>> subassemblyRows = new List<List<string>>();
                CvxSubassembly subassembly = getBaseSubassemblyReportContent(ts, cvxItem, subAssembly, ref subassemblyRows, out List<string[]> pointCodeRegionBufferValues, lStyle);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.BaseSubassemblyDataColumns, CvxUsingPreFilteredData.Yes, subassemblyRows, rStyle, lStyle, CvxXmlKey.Subassembly, new List<KeyValuePair<CvxXmlKey, string>>());
                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForBaseSubassemblies)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams:
                            // Parameters are serialized by the CvxSubassembly returned from the
                            // content helper, not from subassemblyRows.
                            subassembly.ParametersToXml(xmlWriter, cvxItem.BaseObjectType, lStyle, rStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.BaseSubassemblyCorridorReferenceDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.SubassemblyCorridorRegions, CvxXmlKey.SubassemblyCorridorRegion, pointCodeRegionBufferValues, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets:
                            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }

        /// <summary>
        /// Writes one corridor baseline element. The corridor row, region rows, offset baseline
        /// rows and feature line data all come from a single content call. Regions are always
        /// considered, subject to their own checks, while feature lines and property sets depend on
        /// UseSubObjectTable.
        /// </summary>
        private static void WriteCorridorBaselineToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (Corridor corridor = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Corridor)
            {
                // verify object is not null
                if (corridor == null)
                {
                    return;
                }

                getCorridorBaselineReportContent(cvxItem, lStyle, ts, corridor, out string[] corridorRow, out List<string[]> regionRows, out List<List<string[]>> offsetBaselineRows, out List<string[]> featurelineRows, out List<List<string[]>> featurelinePoints);
                // The single corridor row is wrapped as a one-row table. For example, an array of
                // five cells becomes a list holding one five-cell list. It is written with the
                // corridor region column set.
                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.CorridorRegionDataColumns, CvxUsingPreFilteredData.No, new List<List<string>>(new List<string>[1] {new List<string>(corridorRow) }), rStyle, lStyle, CvxXmlKey.CorridorBaseline, new List<KeyValuePair<CvxXmlKey, string>>());

                // Regions are written whether or not a sub-object table is chosen, and before it.
                WriteCorridorBaselineRegionsDataBlockToXML(xmlWriter, cvxItem, regionRows, offsetBaselineRows, rStyle, lStyle);

                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForCorridors)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines:
                            WriteCorridorFeaturelinesBlocktoXML(xmlWriter, featurelineRows, featurelinePoints, rStyle, lStyle); 
                            break;
                        case CvxObjectSetItemSubObjectTypeForCorridors.PropertySets:
                            WritePropertySetDataBlockToXML(ts, cvxItem, xmlWriter, rStyle, lStyle);
                            break;
                    }
                }

                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }
        /// <summary>
        /// Writes the regions of a baseline, each with any nested offset baselines. Nothing is
        /// written unless the object table is enabled and at least one region column is checked.
        /// offsetBaselineRows is matched to the filtered regions by index, so the filtering must
        /// keep one row per region in the same order.
        /// </summary>
        private static void WriteCorridorBaselineRegionsDataBlockToXML(XmlWriter xmlWriter, CvxObjectSetItem cvxItem, List<string[]> regionsRows, List<List<string[]>> offsetBaselineRows, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle)
        {
            if (!(cvxItem.UseObjectTable && lStyle.CorridorRegionDataColumns.HasCheckedColumns))
            {
                return;
            }

            // The string arrays are turned into lists because the column filter works on
            // List<List<string>> tables.
            List<List<string>> filteredRegionsRows = new List<List<string>>();
            foreach (string[] regionArray in regionsRows)
            {
                filteredRegionsRows.Add(new List<string>(regionArray));
            }

            filteredRegionsRows = CvxListViewTools.ApplyColumnFilteringToTable(filteredRegionsRows, lStyle.CorridorRegionDataColumns);

            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.CorridorRegions);

            for (int i = 0; i < filteredRegionsRows.Count; i++)
            {
                CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.CorridorRegion);
                CvxXmlTools.WriteXmlDataRow(xmlWriter, lStyle.CorridorRegionDataColumns, filteredRegionsRows[i].ToArray(), rStyle, lStyle);

                // Only regions that have offset baseline rows get a nested array. Those rows use
                // the region column set and are marked as not pre-filtered.
                if (offsetBaselineRows[i].Count > 0)
                {
                    WriteSubObjectDataBlockToXML(xmlWriter, lStyle.CorridorRegionDataColumns, CvxUsingPreFilteredData.No, CvxXmlKey.CorridorOffsetBaselines, CvxXmlKey.CorridorOffsetBaseline, offsetBaselineRows[i], rStyle, lStyle);
                }

                // Closes the CorridorRegion element opened at the start of this pass.
                CvxXmlTools.WriteEndElement(xmlWriter);
            }

            CvxXmlTools.WriteArrayEndElement(xmlWriter);
        }
        /// <summary>
        /// Writes corridor feature lines in one of three ways. With no point lists, only the line
        /// rows are written as a flat table. When line rows exist and their count differs from the
        /// count of point lists, nothing is written. Otherwise each point list becomes one feature
        /// line element, with its matching line row when line rows exist. For example, 3 rows and 3
        /// point lists give 3 elements, each holding a row and its points, while 0 rows and 2 point
        /// lists give 2 elements holding points only.
        /// </summary>
        private static void WriteCorridorFeaturelinesBlocktoXML(XmlWriter xmlWriter, List<string[]> subObjectRows, List<List<string[]>> subObjectPointRows, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle)
        {
            if (subObjectPointRows.Count == 0)
            {
                WriteSubObjectDataBlockToXML(xmlWriter, lStyle.CorridorLineDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.CorridorFeaturelines, CvxXmlKey.CorridorFeatureline, subObjectRows, rStyle, lStyle); 
                return;
            }
            if (subObjectRows.Count != subObjectPointRows.Count && subObjectRows.Count != 0)
            {
                return;
            }

            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.CorridorFeaturelines);

            for (int i = 0; i < subObjectPointRows.Count; i++)
            {
                CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.CorridorFeatureline);

                // Without line rows, the element holds only its nested points. Indexing by i is
                // safe here because the check above guarantees equal counts whenever line rows
                // exist.
                if (subObjectRows.Count != 0)
                {
                    CvxXmlTools.WriteXmlDataRow(xmlWriter, lStyle.CorridorLineDataColumns, subObjectRows[i], rStyle, lStyle);
                }

                WriteSubObjectDataBlockToXML(xmlWriter, lStyle.CorridorPointDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.CorridorFeaturelinePoints, CvxXmlKey.CorridorFeaturelinePoint, subObjectPointRows[i], rStyle, lStyle);

                CvxXmlTools.WriteEndElement(xmlWriter);
            }

            CvxXmlTools.WriteArrayEndElement(xmlWriter);
        }

        /// <summary>
        /// Writes one point group element. The property set filter is parsed once from
        /// RawFilterString. It narrows the content gathered, and it names the base object when
        /// property sets are written. ComparedId is passed on to the content helper.
        /// </summary>
        private static void WritePointGroupToXMLFile(Transaction ts, XmlWriter xmlWriter, CvxObjectSetItem cvxItem, ObreRel.C3D.ProjectExplorer.ReportStyle rStyle, LayoutStyle lStyle)
        {
            using (PointGroup pointGroup = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as PointGroup)
            {
                // verify object is not null
                if (pointGroup == null)
                {
                    return;
                }

                CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out CvxPropertySetFilter pointPropertySetFilter);

                List<List<string>> pointGroupRows = new List<List<string>>();
                // pointRows receives the COGO point rows used if the CogoPoints table is chosen.
                getPointGroupReportContent(cvxItem, lStyle, ts, cvxItem.ComparedId, pointGroup, ref pointGroupRows, out List<string[]> pointRows, pointPropertySetFilter);

                WriteBaseObjectDataBlockToXML(cvxItem, xmlWriter, lStyle.PointGroupDataColumns, CvxUsingPreFilteredData.No, pointGroupRows, rStyle, lStyle, CvxXmlKey.PointGroup, new List<KeyValuePair<CvxXmlKey, string>>());
                if (cvxItem.UseSubObjectTable)
                {
                    switch ((CvxObjectSetItemSubObjectTypeForPointGroups)cvxItem.SubObjectType)
                    {
                        case CvxObjectSetItemSubObjectTypeForPointGroups.CogoPoints:
                            WriteSubObjectDataBlockToXML(xmlWriter, lStyle.CogoPointDataColumns, CvxUsingPreFilteredData.Yes, CvxXmlKey.CogoPoints, CvxXmlKey.CogoPoint, pointRows, rStyle, lStyle);
                            break;
                        case CvxObjectSetItemSubObjectTypeForPointGroups.PropertySets:
                            // When the filter gives no single sub-object name, the localized text
                            // for EUI_MultipleObjects is used instead.
                            string baseObjectName = pointPropertySetFilter.GetSubObjectName(CvxBaseObjectType.PointGroup, Localizer.GetString("EUI_MultipleObjects"));
                            // Property sets are written per COGO point under the CogoPoint key,
                            // not as one set for the point group itself.
                            WriteSubObjectPropertySetDataBlockToXML(ts, cvxItem, xmlWriter, baseObjectName, CvxXmlKey.CogoPoint, rStyle, lStyle);
                            break;
                    }
                }

                // Notes follow the sub-object table, and then the PointGroup element is closed.
                WriteNotesDataBlockToXML(cvxItem.Notes, xmlWriter, rStyle, lStyle);

                CvxXmlTools.WriteEndElement(xmlWriter);
            }
        }
    }
}
