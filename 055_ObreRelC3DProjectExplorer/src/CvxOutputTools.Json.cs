using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        private static void applyContentToHtmlPageHeaderOrFooter(string myOutputFile, System.Web.UI.HtmlTextWriter htmlWriter, string strText, bool isHeader, string objectSetName, int thisRevision, bool forceUpperCase, List<int[]> objectSetsOutputHistory)
        {
            // Variables are expanded first, so the page tokens below are only matched after the
            // rest of the text has been substituted.
            string str = CvxUtilities.ConvertPageHeaderAndFooterVariables(strText, myOutputFile, objectSetName, thisRevision, objectSetsOutputHistory);
            htmlWriter.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, isHeader ? "pageheader" : "pagefooter");
            htmlWriter.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.P);
            var s = string.Empty;
            // Splitting on a single space means a page token is replaced only when it stands alone
            // as a whole word. A token touching punctuation, such as "{Page_Number}.", passes
            // through unchanged.
            foreach (var p in str.Split(' '))
            {
                if (p == "{Page_Number}")
                {
                    s += "1";
                }
                else if (p == "{Page_Count}")
                {
                    s += "1";
                }
                else
                {
                    s += p;
                }
                // A space follows every word, including the last, so the written text always ends
                // with one trailing space.
                s += " ";
            }
            htmlWriter.Write(CvxUtilities.SetCellTextCase(s, forceUpperCase));
            htmlWriter.RenderEndTag();
        }

        /// <summary>
        /// Export a bunch of CvxObjectSetItem items to a JSON file.
        /// </summary>
        internal static void GenerateReportToJSONFile(
            LayoutStyle lStyle,
            ReportStyle rStyle,
            List<CvxObjectSetItem> cvxItems,
            string objectSetName,
            int thisRevision,
            string exportFilePath,
            List<int[]> objectSetsOutputHistory,
            ref System.Windows.Forms.Timer timerObjectModified)
        {
            var options = new JsonWriterOptions
            {
                Indented = true
            };
            if (rStyle.JsonEncodingType == CvxJsonEncodingType.Relaxed)
            {
                options.Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping;
            }

            // The whole document is built in memory first. The export file is created or truncated
            // only after all content has been written without an exception.
            using var stream = new MemoryStream();
            using var writer = new Utf8JsonWriter(stream, options);

            // The root object must be closed at the end. Header, content arrays and footer all
            // become properties of this single object, in that order.
            writer.WriteStartObject();

            // ADD REPORT HEADER DATA
            if (rStyle.ShowReportHeader)
            {
                WriteFileHeaderOrFooterDataBlockToJSON(writer, exportFilePath, objectSetName, thisRevision, rStyle.ReportHeaderFields, CvxJsonTools.GetJsonKeyString(CvxJsonKey.ReportHeader), rStyle, lStyle, objectSetsOutputHistory);
            }

            // ADD CIVIL 3D CONTENT DATA
            WriteCivil3dContentToJSON(writer, cvxItems, rStyle, lStyle, ref timerObjectModified);

            // ADD REPORT FOOTER DATA
            if (rStyle.ShowReportFooter)
            {
                WriteFileHeaderOrFooterDataBlockToJSON(writer, exportFilePath, objectSetName, thisRevision, rStyle.ReportFooterFields, CvxJsonTools.GetJsonKeyString(CvxJsonKey.ReportFooter), rStyle, lStyle, objectSetsOutputHistory);
            }

            writer.WriteEndObject();
            // Flush pushes the writer's buffered bytes into the stream. Without it, the file would
            // receive an incomplete document.
            writer.Flush();

            // Write to File
            using FileStream file = new(exportFilePath, FileMode.Create, FileAccess.Write);
            stream.Position = 0;
            // WriteTo copies the whole buffer into the file. FileMode.Create replaces any existing
            // file at exportFilePath.
            stream.WriteTo(file);
        }

        private static void WriteFileHeaderOrFooterDataBlockToJSON(Utf8JsonWriter jsonWriter, string exportFilePath, string objectSetName, int thisRevision, System.Collections.ObjectModel.Collection<string> fields, string jsonKey, ReportStyle rStyle, LayoutStyle lStyle, List<int[]> objectSetsOutputHistory)
        {
            // Format header/footer content
            List<List<string>> headerOrFooterDataContent = FormatReportHeaderOrFooterContent(fields, exportFilePath, objectSetName, thisRevision, objectSetsOutputHistory);

            // ADD HEADER/FOOTER DATA; Every row will encompass a pair of column label and value
            jsonWriter.WritePropertyName(jsonKey);
            jsonWriter.WriteStartObject();
            foreach (var pair in headerOrFooterDataContent)
            {
                // Each header/footer row holds two cells: the label at index 0 and the value at
                // index 1. They are written as a string property of the block object.
                CvxJsonTools.WriteJsonPropertyPair(jsonWriter, pair[0], pair[1], DataColumnValueType.StringValue, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase);
            }
            jsonWriter.WriteEndObject();
        }

        private static void WriteBaseObjectDataBlockToJSON(CvxObjectSetItem cvxItem, Utf8JsonWriter jsonWriter, DataColumnCollection dataColumns, CvxUsingPreFilteredData isDataPreFiltered, List<List<string>> tableContent, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Opens the per-object JSON object but never closes it. Each Write...ToJSONFile caller
            // must call WriteEndObject after adding sub-tables and notes, or the writer's nesting
            // goes out of balance.
            jsonWriter.WriteStartObject();

            // The object stays empty ("{}") when the item has no object table, no checked columns,
            // or no rows. The caller still closes it, so the array entry exists either way.
            if (cvxItem.UseObjectTable && dataColumns.HasCheckedColumns && tableContent.Count > 0)
            {
                // Apply any column filtering that was defined by the user
                if (isDataPreFiltered == CvxUsingPreFilteredData.No)
                {
                    // Filtering runs only when the caller passes raw, unfiltered rows. Running it
                    // on data already reduced to the checked columns would drop or shift the wrong
                    // cells.
                    tableContent = CvxListViewTools.ApplyColumnFilteringToTable(tableContent, dataColumns);
                }

                // Only the first row is written. Base-object content is expected to hold one row
                // per object.
                CvxJsonTools.WriteJsonDataRow(jsonWriter, dataColumns, tableContent[0].ToArray(), rStyle, lStyle);
            }
        }

        private static void WriteSubObjectDataBlockToJSON(Utf8JsonWriter jsonWriter, DataColumnCollection dataColumns, CvxUsingPreFilteredData isDataPreFiltered, string jsonKey, List<string[]> tableContentIn, ReportStyle rStyle, LayoutStyle lStyle)
        {
            List<List<string>> tableContent = new();
            // Copies the string arrays into lists so the column filter can work on the same
            // List<List<string>> shape that base tables use.
            tableContentIn.ForEach(row => tableContent.Add(new List<string>(row)));

            // Apply any column filtering that was defined by the user
            if (isDataPreFiltered == CvxUsingPreFilteredData.No)
            {
                tableContent = CvxListViewTools.ApplyColumnFilteringToTable(tableContent, dataColumns);
            }

            // Add a sub object data row grouping...
            jsonWriter.WritePropertyName(jsonKey);
            // The key and array are written even when there are no rows, which gives an empty
            // array rather than a missing key.
            jsonWriter.WriteStartArray();
            for (int i = 0; i < tableContent.Count; i++)
            {
                jsonWriter.WriteStartObject();
                CvxJsonTools.WriteJsonDataRow(jsonWriter, dataColumns, tableContent[i].ToArray(), rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
            jsonWriter.WriteEndArray();
        }

        private static void WriteNotesDataBlockToJSON(string notes, Utf8JsonWriter jsonWriter, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // Null or empty notes write nothing, so the "notes" key appears only for items that
            // have text.
            if (!string.IsNullOrEmpty(notes))
            {
                // Add notes...
                string jsonKey = CvxJsonTools.GetJsonKeyString(CvxJsonKey.Notes);
                string notesContent = CvxUtilities.SetCellTextCase(notes, rStyle.ForceUpperCaseNotesRow);
                jsonWriter.WritePropertyName(jsonKey);
                jsonWriter.WriteStartObject();
                // The same notes key names both the outer property and the single pair inside it.
                CvxJsonTools.WriteJsonPropertyPair(jsonWriter, jsonKey, notesContent, DataColumnValueType.StringValue, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCaseNotesRow);
                jsonWriter.WriteEndObject();
            }
        }

        /// <summary>
        /// Export all of the Civil 3d CvxObjectSetItem data to the JSON file.
        ///     Each item in the list has the following properties of interest:
        ///         Handle        = autodesk database handle id. This value is exported to the persistent set file for information-keeping purposes.
        ///         BaseObjectType= kind of object - alignment, profile, pipe network, press pipe network, pressure part reducer, assembly, etc...
        ///         ObjName       = user-defined/specified name for the autodesk database object.
        ///         RawFilterName = if the CvxObjectSetItem object is from the autodesk Object Set, then this string is the raw filter definition.
        ///         UseObjectTable= when true; column data from this object are to be exported to the file.
        ///         UseSubObjectTable= when true; column data from subobject(s) are to be exported to the file.
        ///         SubObjectType  = if greater than 0, defines the kind of sub-object that belongs to the CvxObjectSetItem.
        ///                          StationSamples = 1 // only for alignments/profiles
        ///                          DesignEntities = 2 // only for alignments/profiles
        ///                          DesignPIs      = 3 // only for alignments/profiles
        ///                          DesignPVIs     = 4 // only for profiles
        ///                          SuperelevationCriticalStations = 5 // only for alignments
        ///                          CantCurves     = 6 // only for alignments
        ///                          PropertySets   = 30 // only for alignments/profiles and assemblies
        ///                          SubassemblyParams = 20 // only for subassemblies not attached to an assembly
        /// </summary>
        /// <param name="jsonWriter"></param>
        private static void WriteCivil3dContentToJSON(Utf8JsonWriter jsonWriter, List<CvxObjectSetItem> cvxItems, ReportStyle rStyle, LayoutStyle lStyle, ref System.Windows.Forms.Timer timerObjectModified)
        {
            // The active document is locked because the database is read from a modeless context.
            // The transaction is never committed; it is only disposed, which is enough for
            // read-only access.
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            // A "using" statement forces the transaction to be disposed when done
            using (doc.LockDocument())
            {
                using Transaction ts = doc.Database.TransactionManager.StartTransaction();

                // We'll process all items by grouping them by their Type
                var cvxTypes = Enum.GetValues(typeof(CvxBaseObjectType));
                // Output keys follow the declaration order of CvxBaseObjectType. Reordering the
                // enum changes the order of arrays in the report.
                foreach (CvxBaseObjectType baseObjectType in cvxTypes)
                {
                    List<CvxObjectSetItem> cvxItemsByType = cvxItems.Where(x => x.BaseObjectType == baseObjectType).ToList();
                    // We process all alignments/profiles at once
                    if (baseObjectType != CvxBaseObjectType.AlignmentOrProfile)
                    {
                        string objectTypeKey = CvxJsonTools.GetJsonKeyStringByBaseObjectType(baseObjectType);
                        WriteBaseObjectsArrayToJSON(ts, jsonWriter, cvxItemsByType, objectTypeKey, rStyle, lStyle, ref timerObjectModified);
                    }
                    // ...alignments
                    else
                    {
                        List<CvxObjectSetItem> cvxAlignments = new();
                        List<CvxObjectSetItem> cvxProfiles = new();
                        foreach (var item in cvxItemsByType)
                        {
                            // An item whose class is neither Alignment nor Profile is dropped from
                            // both lists and never reaches the report.
                            if (item.ObjectId.ObjectClass == RXClass.GetClass(typeof(Alignment)))
                            {
                                cvxAlignments.Add(item);
                            }
                            else if (item.ObjectId.ObjectClass == RXClass.GetClass(typeof(Autodesk.Civil.DatabaseServices.Profile)))
                            {
                                cvxProfiles.Add(item);
                            }
                        }

                        // Make sure alignments & profiles are always in the right order.
                        var alignmentsKey = CvxJsonTools.GetJsonKeyString(CvxJsonKey.Alignments);
                        var profilesKey = CvxJsonTools.GetJsonKeyString(CvxJsonKey.Profiles);
                        // Alignments are written before profiles so that key order stays fixed,
                        // whatever order the items were selected in.
                        WriteBaseObjectsArrayToJSON(ts, jsonWriter, cvxAlignments, alignmentsKey, rStyle, lStyle, ref timerObjectModified);
                        WriteBaseObjectsArrayToJSON(ts, jsonWriter, cvxProfiles, profilesKey, rStyle, lStyle, ref timerObjectModified);
                    }
                }
            }
        }

        /// <summary>
        /// Write a collection of data to the JSON file.
        /// First, an Array is opened with the name of the object type (key).
        /// Then, every object is written to the JSON file.
        /// Finally, the array is closed.
        /// </summary>
        private static void WriteBaseObjectsArrayToJSON(Transaction ts, Utf8JsonWriter jsonWriter, List<CvxObjectSetItem> cvxItems, string jsonKey, ReportStyle rStyle, LayoutStyle lStyle, ref System.Windows.Forms.Timer timerObjectModified)
        {
            // An empty group writes no key at all, rather than an empty array. Each key appears
            // only for types that have items.
            if (cvxItems.Count == 0)
            {
                return;
            }

            jsonWriter.WritePropertyName(jsonKey);
            jsonWriter.WriteStartArray();
            // Every writer called from here must add exactly one balanced object per item, or
            // nothing at all, to keep this array valid.
            WriteBaseObjectsByTypeToJSON(ts, jsonWriter, cvxItems, rStyle, lStyle, ref timerObjectModified);
            jsonWriter.WriteEndArray();
        }

        /// <summary>
        /// Write a collection of data to the JSON file.
        /// As data are added to the collection, the names of the fields are captured to create "dataColumns".
        /// This list of fields (field names) are what are used for exporting to organize the export columns and exclude row data as needed.
        /// </summary>
        /// <param name="lStyle"></param>
        /// <param name="jsonWriter"></param>
        /// <param name="rStyle"></param>
        private static void WriteBaseObjectsByTypeToJSON(Transaction ts, Utf8JsonWriter jsonWriter, List<CvxObjectSetItem> cvxItems, ReportStyle rStyle, LayoutStyle lStyle, ref System.Windows.Forms.Timer timerObjectModified)
        {
            // for every Civil 3d object (alignment, profile, corridor, pipe network, assembly, etc...)...
            foreach (CvxObjectSetItem item in cvxItems)
            {
                // ending data sources
                if (!NetApi.IsValidObjectId(item.ObjectId)) continue;

                // what kind of CvxObject is it?
                switch (item.BaseObjectType)
                {
                    case CvxBaseObjectType.AlignmentOrProfile:
                        WriteAlignmentOrProfileToJSONFile(ts, jsonWriter, item, rStyle, lStyle, ref timerObjectModified);
                        break;
                    case CvxBaseObjectType.Assembly:
                        WriteAssemblyToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.Subassembly:
                        WriteSubassemblyToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.Corridor:
                        WriteCorridorBaselineToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.PointGroup:
                        WritePointGroupToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.Surface:
                        WriteSurfaceToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.SiteFeatureLine:
                        WriteFeaturelineToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.SiteParcel:
                        WriteParcelToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.Catchment:
                        WriteCatchmentToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.PipeNetwork:
                        WritePipeNetworkToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.PressureNetwork:
                        WritePressureNetworkToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.SampleLineGroup:
                        WriteSampleLineGroupToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.BlockTableRecord:
                        WriteBlockTableRecordToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    case CvxBaseObjectType.PropertySetDefinition:
                        WritePropertySetDefinitionToJSONFile(ts, jsonWriter, item, rStyle, lStyle);
                        break;
                    // Base types with no writer add nothing, but their key and empty array have
                    // already been written by the caller.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Process one CvxObjectSetItem object, which holds common items like object Id, display name, object filter (if its an object from an object set), and property sets,
        /// plus alignment or profile-specific column data that is only present for alignments and profiles.
        /// </summary>
        /// <param name="jsonWriter"></param>
        /// <param name="cvxItem"></param>
        /// <param name="rStyle"></param>
        private static void WriteAlignmentOrProfileToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle, ref System.Windows.Forms.Timer timerObjectModified)
        {
            List<List<string>> tableContent = new();
            List<string[]> subTableContent = new();
            // Centerline is kept as the default when the object cannot be opened. The
            // station-sample columns are then chosen for a centerline alignment.
            AlignmentType alignmentType = AlignmentType.Centerline;

            if (cvxItem.ObjectId.ObjectClass == RXClass.GetClass(typeof(Alignment)))
            {
                // Retrieve some details about the alignment object in question, and append its data as a row
                // to the tableContent object
                using Alignment alignment = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Alignment;
                // If the alignment cannot be opened, an empty object is still written and closed
                // below, so the array stays well formed.
                if (alignment != null)
                {
                    alignmentType = alignment.AlignmentType;
                    getAlignmentReportContent(cvxItem, lStyle, ts, alignment, null, ref tableContent, out subTableContent, ref timerObjectModified);
                }

                // Always increment the tableContent regardless of if we have checked to export any columns.
                // The decision to export columns will be determined by the tableContent.CheckedColumns property.
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.AlignmentDataColumns, CvxUsingPreFilteredData.No, tableContent, rStyle, lStyle);
            }
            else if (cvxItem.ObjectId.ObjectClass == RXClass.GetClass(typeof(Autodesk.Civil.DatabaseServices.Profile)))
            {
                // Retrieve some details about the profile object in question, and append its data as a row
                // to the tableContent object
                using Autodesk.Civil.DatabaseServices.Profile profile = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Profile;
                if (profile != null)
                {
                    // The profile's alignment might not be in this object set thats okay. we still want some data
                    ObjectId alignmentOid = profile.AlignmentId;
                    // Retrieve the alignment's data also that this profile belongs to
                    using Alignment alignment = ts.GetObject(alignmentOid, OpenMode.ForRead) as Alignment;
                    alignmentType = alignment.AlignmentType;
                    getAlignmentReportContent(cvxItem, lStyle, ts, alignment, profile, ref tableContent, out subTableContent, ref timerObjectModified);
                }

                // Always increment the tableContent regardless of if we have checked to export any columns.
                // The decision to export columns will be determined by the tableContent.CheckedColumns property.
                WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.AlignmentDataColumns, CvxUsingPreFilteredData.No, tableContent, rStyle, lStyle);
            }

            // Check for a Sub-Object Table and create one if necessary
            if (cvxItem.UseSubObjectTable == true)
            {
                // What kind of Sub-Object Table are we looking for?
                var subObjectType = (CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)cvxItem.SubObjectType;

                switch (subObjectType)
                {
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples:
                        // Sub-table rows from getAlignmentReportContent are passed as already
                        // filtered, so column filtering is not applied a second time.
                        WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.GetAlignmentStationDataColumns(alignmentType), CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.AlignmentStationSamples), subTableContent, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities:
                        WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.AlignmentEntityDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.AlignmentDesignEntities), subTableContent, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs:
                        WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.AlignmentPiDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.AlignmentDesignPIs), subTableContent, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities:
                        WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.ProfileEntityDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.ProfileDesignEntities), subTableContent, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs:
                        WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.ProfilePviDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.ProfileDesignPVIs), subTableContent, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations:
                        WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.SuperelevationStationDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.SuperelevationStations), subTableContent, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves:
                        // Cant curves are fetched separately from subTableContent, using the
                        // station range parsed from the item's raw filter string.
                        WriteCantCurvesDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle, ref timerObjectModified);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets:
                        WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                        break;
                    default:
                        break;
                }
            }

            // Add notes to the JSON file, if available
            WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);

            // End Civil3d Data
            jsonWriter.WriteEndObject();
        }

        private static void WriteCantCurvesDataBlockToJSON(Transaction ts, CvxObjectSetItem cvxItem, Utf8JsonWriter jsonWriter, ReportStyle rStyle, LayoutStyle lStyle, ref System.Windows.Forms.Timer timerObjectModified)
        {
            List<CvxCantCurve> cantCurves = new List<CvxCantCurve>();

            bool hasFilter;
            double startStation, endStation;
            CvxPropertySetFilter cvxPropertySetFilter;
            CvxAlignmentPiFilter cvxAlignmentPiFilter;
            ObjectId rotationOid;
            // The filter gives a start and end station. When hasFilter is false, the curve lookup
            // is expected to ignore the range.
            CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, cvxItem.RawFilterString, out hasFilter, out startStation, out endStation, out cvxPropertySetFilter, out cvxAlignmentPiFilter, out rotationOid);

            cantCurves = NetApi.GetCantCurvesListByAlignmentId(
                ts: ts,
                alignmentId: cvxItem.ObjectId,
                isStationRangeFilter: hasFilter,
                startStationRange: startStation,
                endStationRange: endStation,
                lStyle,
                timerObjectModified: ref timerObjectModified);

            // START CURVE ARRAY
            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.CantCurves));
            // The cantCurves array is always written. It stays empty when no cant-curve column is
            // checked, even if curves exist.
            jsonWriter.WriteStartArray();

            // Only retrieve this data if the user has specified at least one column to export
            if (lStyle.CantCurveDataColumns.HasCheckedColumns)
            {
                foreach (var cantCurve in cantCurves)
                {
                    cantCurve.ToJson(jsonWriter, lStyle, rStyle);
                }
            }

            // END CURVE ARRAY
            jsonWriter.WriteEndArray();
        }

        /// <summary>
        /// Process one CvxObjectSetItem object, which holds common items like object Id, display name, object filter (if its an object from an object set), and property sets,
        /// plus assembly-specific column data that is only present for assemblies.
        /// </summary>
        /// <param name="jsonWriter"></param>
        /// <param name="cvxItem"></param>
        /// <param name="rStyle"></param>
        private static void WriteAssemblyToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using Autodesk.Civil.DatabaseServices.Assembly assembly = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Assembly;
            // An object that cannot be opened as an Assembly returns before any JSON is written,
            // so no array entry is added for it.
            if (assembly == null)
            {
                return;
            }

            // Get some assembly content for our writing
            List<List<string>> tableContent = new();
            List<string[]> thisCorridorRegionReferences;
            List<List<string[]>> thisLinks;
            List<CvxSubassembly> cvxSubassemblies;
            getAssemblyReportContent(
                cvxItem,
                lStyle,
                ts,
                assembly,
                ref tableContent,
                out thisCorridorRegionReferences,
                out thisLinks,
                out cvxSubassemblies);

            // Only decipher the table data if we actually want to output this data!
            WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.AssemblyDataColumns, CvxUsingPreFilteredData.No, tableContent, rStyle, lStyle);

            // Check for a Sub-Object Table and create one if necessary
            if (cvxItem.UseSubObjectTable == true)
            {
                // What kind of Sub-Object Table are we looking for?
                var subObjectType = (CvxObjectSetItemSubObjectTypeForAssemblies)cvxItem.SubObjectType;

                switch (subObjectType)
                {
                    case CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies:
                        // Each subassembly writes its own complete object through ToJson, so this
                        // method only opens and closes the array.
                        WriteSubassembliesDataBlockToJSON(jsonWriter, cvxItem, cvxSubassemblies, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences:
                        WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.AssemblyCorridorReferenceDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.AssemblyCorridorRegions), thisCorridorRegionReferences, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets:
                        WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                        break;
                    default:
                        break;
                }
            }

            // Add notes to the JSON file, if available
            WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);

            // Closes the object opened in WriteBaseObjectDataBlockToJSON. Sub-tables and notes
            // must come before it.
            jsonWriter.WriteEndObject();
        }

        /// <summary>
        /// Write out the subassemblies for a given assembly to the JSON file.
        /// The subassemblies are written to the JSON file as an array.
        /// Each subassembly is written to the JSON file as an object containing the subassembly name and its associated parameters.
        /// </summary>
        /// <param name="jsonWriter"></param>
        /// <param name="cvxItem"></param>
        /// <param name="subassemblies"></param>
        /// <param name="rStyle"></param>
        /// <param name="lStyle"></param>
        private static void WriteSubassembliesDataBlockToJSON(Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, List<CvxSubassembly> subassemblies, ReportStyle rStyle, LayoutStyle lStyle)
        {
            // START SUBASSEMBLY ARRAY
            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.Subassemblies));
            jsonWriter.WriteStartArray();

            // A subassembly collection.
            foreach (CvxSubassembly subassembly in subassemblies)
            {
                // Aalways increment the subrow up to the number of subassemblies in the collection.
                subassembly.ToJson(jsonWriter, cvxItem.BaseObjectType, lStyle, rStyle);
            }

            // END SUBASSEMBLY ARRAY
            jsonWriter.WriteEndArray();
        }

        /// <summary>
        /// Process one CvxObjectSetItem object, which holds common items like object Id, display name, object filter (if its an object from an object set), and property sets,
        /// plus subassembly-specific column data that is only present for subassemblies that are NOT attached to an assembly.
        /// eg. Subassemblies can basically either have "Inputs" or "Outputs", but Inputs Subassemblies CANNOT be attached to an assembly.
        /// </summary>
        /// <param name="jsonWriter"></param>
        /// <param name="cvxItem"></param>
        /// <param name="rStyle"></param>
        private static void WriteSubassemblyToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using Autodesk.Civil.DatabaseServices.Subassembly subassembly = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Subassembly;
            // A non-Subassembly object returns before writing anything, which keeps the
            // surrounding array balanced.
            if (subassembly == null)
            {
                return;
            }

            // Get some subassemebly content for specific writing
            List<List<string>> tableContent = new();
            CvxSubassembly cvxSubassembly;
            List<string[]> thisLinks;
            cvxSubassembly = getBaseSubassemblyReportContent(ts, cvxItem, subassembly, ref tableContent, out thisLinks, lStyle);

            // Only decipher the table data if we actually want to output this data!
            WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.BaseSubassemblyDataColumns, CvxUsingPreFilteredData.Yes, tableContent, rStyle, lStyle);

            // Check for a Sub-Object Table and create one if necessary
            if (cvxItem.UseSubObjectTable == true)
            {
                // What kind of Sub-Object Table are we looking for?
                var subObjectType = (CvxObjectSetItemSubObjectTypeForBaseSubassemblies)cvxItem.SubObjectType;

                switch (subObjectType)
                {
                    case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams:
                        // ParametersToJson writes the parameter block directly inside this
                        // subassembly's open object.
                        cvxSubassembly.ParametersToJson(jsonWriter, cvxItem.BaseObjectType, lStyle, rStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences:
                        WriteSubObjectDataBlockToJSON(jsonWriter, lStyle.BaseSubassemblyCorridorReferenceDataColumns, CvxUsingPreFilteredData.Yes, CvxJsonTools.GetJsonKeyString(CvxJsonKey.SubassemblyCorridorRegions), thisLinks, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets:
                        WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                        break;
                    default:
                        break;
                }
            }

            // Add notes to the JSON file, if available
            WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);

            // Closes the per-subassembly object opened in WriteBaseObjectDataBlockToJSON.
            jsonWriter.WriteEndObject();
        }

        /// <summary>
        /// Process one corridor baseline CvxObjectSetItem object, which holds common items like object Id, display name, object filter (if its an object from an object set), and property sets,
        /// plus corridor-specific column data that is only present for corridors and corridor baselines/alignments.
        /// </summary>
        /// <param name="jsonWriter"></param>
        /// <param name="cvxItem"></param>
        /// <param name="rStyle"></param>
        private static void WriteCorridorBaselineToJSONFile(Transaction ts, Utf8JsonWriter jsonWriter, CvxObjectSetItem cvxItem, ReportStyle rStyle, LayoutStyle lStyle)
        {
            using Autodesk.Civil.DatabaseServices.Corridor corridor = ts.GetObject(cvxItem.ObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Corridor;
            // An object that cannot be opened as a Corridor returns without writing, so the
            // corridor array gets no entry for it.
            if (corridor == null)
            {
                return;
            }

            // Get some corridor content for our writing
            string[] fromBaselineTable;
            List<string[]> thisRawRegionStationBreaks;
            List<List<string[]>> thisRegionLinks;
            List<string[]> thisRawFeatureLines;
            List<List<string[]>> thisFlLinks;
            getCorridorBaselineReportContent(
                cvxItem,
                lStyle,
                ts,
                corridor, out fromBaselineTable,
                out thisRawRegionStationBreaks,
                out thisRegionLinks,
                out thisRawFeatureLines,
                out thisFlLinks);

            // ADD CORRIDOR BASELINE DATA
            // Keep in mind we are only printing columns to the JSON file that the user has specified in his setup or checked off in the object selection dialog
            WriteBaseObjectDataBlockToJSON(cvxItem, jsonWriter, lStyle.CorridorRegionDataColumns, CvxUsingPreFilteredData.No, new List<List<string>> { fromBaselineTable.ToList() }, rStyle, lStyle);

            // ADD CORRIDOR BASELINE REGIONS
            WriteCorridorBaselineRegionsDataBlockToJSON(jsonWriter, cvxItem, thisRawRegionStationBreaks, thisRegionLinks, rStyle, lStyle);

            // ADD CORRIDOR FEATURELINES
            if (cvxItem.UseSubObjectTable == true)
            {
                // What kind of Sub-Object Table are we looking for?
                var subObjectType = (CvxObjectSetItemSubObjectTypeForCorridors)cvxItem.SubObjectType;

                switch (subObjectType)
                {
                    case CvxObjectSetItemSubObjectTypeForCorridors.FeatureLines:
                        WriteCorridorFeaturelinesBlocktoJSON(jsonWriter, thisRawFeatureLines, thisFlLinks, rStyle, lStyle);
                        break;
                    case CvxObjectSetItemSubObjectTypeForCorridors.PropertySets:
                        WritePropertySetDataBlockToJSON(ts, cvxItem, jsonWriter, rStyle, lStyle);
                        break;
                    default:
                        break;
                }
            }

            // Add notes to the JSON file, if available
            WriteNotesDataBlockToJSON(cvxItem.Notes, jsonWriter, rStyle, lStyle);

            // Closes the object opened by WriteBaseObjectDataBlockToJSON, after regions,
            // sub-tables and notes have been added.
            jsonWriter.WriteEndObject();
        }
    }
}
