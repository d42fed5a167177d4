/*
 * Supports object set actions: it sends a usage waypoint with per-type item counts, picks each
 * set's own report, table or layout style or falls back to the global one, and validates a set
 * before it runs. It also reshapes report table content and drives the DWG export.
 * GenerateDwgToFile calls GenerateDwgFromCivil3DContent, which locks the active document and,
 * inside one transaction, fills a DwgExportContainer with drawing tables and per-item ids through
 * GetDwgExportFromKnownCivil3dObjects. After the lock is released it explodes the collected Civil
 * 3D objects, writes the file and restores the working database. GenerateDwgToFile then adds a
 * version entry and reports success by whether the output file exists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using Autodesk.Civil.Internal;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using DataTable = System.Data.DataTable;
using Exception = System.Exception;
using Telerik.WinControls.UI;

namespace ObreRel.C3D.ProjectExplorer
{
    internal partial class CvxOutputTools
    {
        /// <summary>
        /// Counts the items per base object type and sends one waypoint holding those counts, the
        /// set's action flags and the time read from swItem. The stopwatch is only read here, so
        /// the caller starts and stops it. Item types without a case, such as the default branch,
        /// add to no counter.
        /// </summary>
        internal static void CollectObjectSetItemADP(List<CvxObjectSetItem> objectSetItems, CvxObjectSet objectSet, Stopwatch swItem)
        {
            // The waypoint attribute is an int while ElapsedMilliseconds is a long, and
            // Convert.ToInt32 would throw OverflowException above int.MaxValue. For example,
            // 3,000,000,000 ms is stored as int.MaxValue (2,147,483,647) instead.
            int ms;
            if (swItem.ElapsedMilliseconds > int.MaxValue)
            {
                ms = int.MaxValue;
            }
            else
            {
                ms = System.Convert.ToInt32(swItem.ElapsedMilliseconds);
            }

            // One counter per count attribute sent below; each starts at zero, so a type with no
            // items is still reported, as 0.
            int numAlignments = 0;
            int numAssemblies = 0;
            int numSubassemblies = 0;
            int numCorridors = 0;
            int numPointGroups = 0;
            int numSurfaces = 0;
            int numFeatureLines = 0;
            int numParcels = 0;
            int numCatchments = 0;
            int numGravityPipeNetworks = 0;
            int numPressurePipeNetworks = 0;
            int numSampleLineGroups = 0;
            int numBlockTableRecords = 0;
            int numPropertySetDefinitions = 0;

            foreach (var item in objectSetItems)
            {
                switch (item.BaseObjectType)
                {
                    case CvxBaseObjectType.AlignmentOrProfile:
                        numAlignments++;
                        break;
                    case CvxBaseObjectType.Assembly:
                        numAssemblies++;
                        break;
                    case CvxBaseObjectType.Subassembly:
                        numSubassemblies++;
                        break;
                    case CvxBaseObjectType.Corridor:
                        numCorridors++;
                        break;
                    case CvxBaseObjectType.PointGroup:
                        numPointGroups++;
                        break;
                    case CvxBaseObjectType.Surface:
                        numSurfaces++;
                        break;
                    case CvxBaseObjectType.SiteFeatureLine:
                        numFeatureLines++;
                        break;
                    case CvxBaseObjectType.SiteParcel:
                        numParcels++;
                        break;
                    case CvxBaseObjectType.Catchment:
                        numCatchments++;
                        break;
                    case CvxBaseObjectType.PipeNetwork:
                        // PipeNetwork items are counted as gravity networks and reported as
                        // PipeNetworksCount, separate from pressure networks.
                        numGravityPipeNetworks++;
                        break;
                    case CvxBaseObjectType.PressureNetwork:
                        numPressurePipeNetworks++;
                        break;
                    case CvxBaseObjectType.SampleLineGroup:
                        numSampleLineGroups++;
                        break;
                    case CvxBaseObjectType.BlockTableRecord:
                        numBlockTableRecords++;
                        break;
                    case CvxBaseObjectType.PropertySetDefinition:
                        numPropertySetDefinitions++;
                        break;
                    default:
                        break;
                }
            }

            // Create an ADP waypoint
            using (var wp = new AdpWaypoint("CIV3D.PE.ObjectSets.RunAction"))
            {
                // Add attributes to the waypoint
                wp.addAttribute("ActionType", Enum.GetName(typeof(ObjectSetAction), objectSet.Action), false);
                // The action name is added first, then the boolean action flags. IsDynamic is true
                // only when ActionType is Dynamic.
                wp.addAttribute("IsTableGeneratingAction", objectSet.IsTableGeneratingAction);
                wp.addAttribute("IsExportingAction", objectSet.IsExportingAction);
                wp.addAttribute("IsReportingAction", objectSet.IsReportingAction);
                wp.addAttribute("IsDynamic", objectSet.ActionType == ObjectSetActionType.Dynamic);
                wp.addAttribute("AlignmentsCount", numAlignments);
                wp.addAttribute("AssembliesCount", numAssemblies);
                wp.addAttribute("SubassembliesCount", numSubassemblies);
                wp.addAttribute("CorridorsCount", numCorridors);
                wp.addAttribute("PointGroupsCount", numPointGroups);
                wp.addAttribute("SurfacesCount", numSurfaces);
                wp.addAttribute("FeatureLinesCount", numFeatureLines);
                wp.addAttribute("ParcelsCount", numParcels);
                wp.addAttribute("CatchmentsCount", numCatchments);
                wp.addAttribute("PipeNetworksCount", numGravityPipeNetworks);
                wp.addAttribute("PressurePipeNetworksCount", numPressurePipeNetworks);
                wp.addAttribute("SampleLineGroupsCount", numSampleLineGroups);
                wp.addAttribute("AutoCADBlocksCount", numBlockTableRecords);
                wp.addAttribute("PropertySetDefinitionsCount", numPropertySetDefinitions);
                wp.addAttribute("ElapsedMilliseconds", ms);
                // reached is called only after every attribute has been added, and still inside
                // the using block.
                wp.reached();
            }
        }

        /// <summary>
        /// When the set has its own report style, a new style is initialised and filled from the
        /// set's file. Otherwise the global style passed in is returned. The result of the file
        /// read is not checked here; a missing or unreadable file is reported earlier by
        /// checkObjectSetIsValid through GetObjectSetActionsStatus.
        /// </summary>
        internal static ReportStyle GetObjectSetReportStyle(CvxObjectSet objectSet, ReportStyle globalReportStyle)
        {
            ReportStyle oSetReportStyle = new ReportStyle();
            // List variables are initialised before reading, the same way checkObjectSetIsValid
            // prepares its test report style.
            oSetReportStyle.InitializeListVariables();

            if (objectSet.UseSpecificReportStyle)
            {
                oSetReportStyle.ReadReportStyleFromFile(objectSet.ReportStyleFile, ref oSetReportStyle);
            }
            else
            {
                // The newly constructed style is dropped, and the caller gets the global style
                // argument.
                oSetReportStyle = globalReportStyle;
            }

            return oSetReportStyle;
        }

        /// <summary>
        /// Same pattern as the report style: the set's own table style file is read when
        /// UseSpecificTableStyle is set, otherwise the global table style is returned. No list
        /// initialisation is needed here.
        /// </summary>
        internal static TableStyle GetObjectSetTableStyle(CvxObjectSet objectSet, TableStyle globalTableStyle)
        {
            TableStyle oSetTableStyle = new TableStyle();

            if (objectSet.UseSpecificTableStyle)
            {
                oSetTableStyle.ReadTableStyleFromFile(objectSet.TableStyleFile, ref oSetTableStyle);
            }
            else
            {
                oSetTableStyle = globalTableStyle;
            }

            return oSetTableStyle;
        }

        /// <summary>
        /// Same pattern for layout styles. The false argument matches the one checkObjectSetIsValid
        /// passes when it test-reads the same file.
        /// </summary>
        internal static LayoutStyle GetObjectSetLayoutStyle(CvxObjectSet objectSet, LayoutStyle globalLayoutStyle)
        {
            LayoutStyle outLayoutStyle = new LayoutStyle();

            if (objectSet.UseSpecificLayoutStyle)
            {
                outLayoutStyle.ReadLayoutStyleFromFile(objectSet.LayoutStyleFile, ref outLayoutStyle, false);
            }
            else
            {
                outLayoutStyle = globalLayoutStyle;
            }

            return outLayoutStyle;
        }

        /// <summary>
        /// Turns each table ObjectId into its handle string, appends every handle to tablesList,
        /// and stores all of them on the set joined by "|". For example, two tables with handles
        /// 1A3 and 1A4 give "1A3|1A4".
        /// </summary>
        internal static void GetCreatedTableHandles(List<ObjectId> tableIds, ref List<string> tablesList, ref CvxObjectSet objectSet)
        {
            string[] thisTableHandels = new string[tableIds.Count];
            for (int tableIdIdx = 0; tableIdIdx < tableIds.Count; tableIdIdx++)
            {
                thisTableHandels[tableIdIdx] = tableIds[tableIdIdx].Handle.ToString();
                tablesList.Add(thisTableHandels[tableIdIdx].ToString());
            }

            // With no table ids, the method returns before the assignment, so InsertedTableHandles
            // keeps its previous value instead of being set to an empty string.
            if (thisTableHandels.Length == 0)
            {
                return;
            }

            objectSet.InsertedTableHandles = string.Join("|", thisTableHandels);
        }

        /// <summary>
        /// A negative objectSetIndex means validate every set. Otherwise only the set at that index
        /// is checked, so the index must lie within the list. On failure, strMessage gets a general
        /// localized message and errorReason gets the specific cause from checkObjectSetIsValid. An
        /// empty list with a negative index returns true.
        /// </summary>
        internal static bool GetObjectSetActionsStatus(List<CvxObjectSet> cvxObjectSets, int objectSetIndex, out string strMessage, out string errorReason)
        {
            strMessage = string.Empty;
            errorReason = string.Empty;

            if (objectSetIndex < 0)
            {
                // Sets are checked in list order, and the first invalid one stops the loop. Its
                // name is added to the message, so later sets are never checked.
                for (int i = 0; i < cvxObjectSets.Count; i++)
                {
                    CvxObjectSet currentSet = cvxObjectSets[i];
                    if (checkObjectSetIsValid(currentSet, ref errorReason) == false)
                    {
                        strMessage = Localizer.GetString("ERR_ObjectSetNotProcessed") + "\n\n" + Localizer.GetString("WARN_ObjectSet") + ": " + currentSet.Name;
                        return false;
                    }
                }
            }
            else
            {
                if (!checkObjectSetIsValid(cvxObjectSets[objectSetIndex], ref errorReason))
                {
                    strMessage = Localizer.GetString("ERR_SelectedObjectSetNotProcessed");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the checks in a fixed order: layout style, report style, table style, output
        /// folder, then text styles for DWG exports. It returns false at the first failure, with a
        /// localized reason in messageString, and leaves messageString unchanged on success. The
        /// layout style is checked whenever the set uses its own layout. Report and table styles
        /// are checked only when the action also requires them.
        /// </summary>
        private static bool checkObjectSetIsValid(CvxObjectSet objectSet, ref string messageString)
        {
            // check if the object set has a valid layout style
            if (objectSet.UseSpecificLayoutStyle)
            {
                // A missing file and a file that exists but cannot be read give different
                // messages, so the user can tell which case applies.
                if (!File.Exists(objectSet.LayoutStyleFile) || string.IsNullOrEmpty(objectSet.LayoutStyleFile))
                {
                    messageString = Localizer.GetString("ERR_MissingObjectSetLayoutStyle");
                    return false;
                }

                LayoutStyle testLayoutStyle = new LayoutStyle();
                // The file is actually parsed into a throwaway style, so an existing but malformed
                // file also fails validation.
                if (!testLayoutStyle.ReadLayoutStyleFromFile(objectSet.LayoutStyleFile, ref testLayoutStyle, false))
                {
                    messageString = Localizer.GetString("ERR_InvalidObjectSetLayoutStyle");
                    return false;
                }
            }

            // check if the object set has a valid report style
            if (objectSet.RequiresReportStyle && objectSet.UseSpecificReportStyle)
            {
                if (!File.Exists(objectSet.ReportStyleFile) || string.IsNullOrEmpty(objectSet.ReportStyleFile))
                {
                    messageString = Localizer.GetString("ERR_MissingObjectSetReportStyle");
                    return false;
                }

                ReportStyle testReportStyle = new ReportStyle();
                testReportStyle.InitializeListVariables();
                if (!testReportStyle.ReadReportStyleFromFile(objectSet.ReportStyleFile, ref testReportStyle))
                {
                    messageString = Localizer.GetString("ERR_InvalidObjectSetReportStyle");
                    return false;
                }
            }

            // check if the object set has a valid table style
            if (objectSet.RequiresTableStyle && objectSet.UseSpecificTableStyle)
            {
                if (!File.Exists(objectSet.TableStyleFile) || string.IsNullOrEmpty(objectSet.TableStyleFile))
                {
                    messageString = Localizer.GetString("ERR_MissingObjectSetTableStyle");
                    return false;
                }

                TableStyle testTableStyle = new TableStyle();
                if (!testTableStyle.ReadTableStyleFromFile(objectSet.TableStyleFile, ref testTableStyle))
                {
                    messageString = Localizer.GetString("ERR_InvalidObjectSetTableStyle");
                    return false;
                }
            }

            // check if the object set has a valid output path and write rights to it
            if (objectSet.CreatesOutputFileAndPath)
            {
                // A missing folder is reported separately from a folder the user cannot write to.
                // IsOutputPathWritable checks the folder again and then writes a probe file.
                if (!Directory.Exists(objectSet.OutputPath) || string.IsNullOrEmpty(objectSet.OutputPath))
                {
                    messageString = Localizer.GetString("ERR_InvalidObjectSetOutputPath");
                    return false;
                }

                if (!IsOutputPathWritable(objectSet))
                {
                    messageString = Localizer.GetString("ERR_InsufficientRightsToOutputPath");
                    return false;
                }
            }

            // check the missing default SHX files count
            if (objectSet.Action == ObjectSetAction.ExportTo2dDWGFile ||
                objectSet.Action == ObjectSetAction.ExportTo3dDWGFile)
            {
                // Only the 2D and 3D DWG export actions check text styles. Any nonzero count of
                // invalid text style records blocks the action, and the count is put into the
                // message.
                int numInvalidTextStyleTableRecords = NetApi.GetInvalidTextStyleTableRecordCount();
                if (numInvalidTextStyleTableRecords > 0)
                {
                    messageString = string.Format(Localizer.GetString("ERR_MissingObjectSetSHXfiles"), numInvalidTextStyleTableRecords.ToString());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reports whether the output DWG can be written. An existing read-only file is rejected
        /// first; after that, a lock check through CvxFileHandlingExtensions.IsFileLocked rejects a
        /// file in use. Each case sets its own localized message, and errorMessage is empty when
        /// the method returns true.
        /// </summary>
        internal static bool IsOutputFileWritable(string dwgFileAndPath, out string errorMessage)
        {
            errorMessage = string.Empty;
            var fileInfo = new FileInfo(dwgFileAndPath);
            if (File.Exists(dwgFileAndPath) && fileInfo.IsReadOnly)
            {
                errorMessage = Localizer.GetString("EXUI_output_file_is_read_only");
                return false;
            }

            if (CvxFileHandlingExtensions.IsFileLocked(fileInfo))
            {
                errorMessage = Localizer.GetString("EXUI_output_file_is_in_use");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tests write access by creating a file in OutputPath, writing one byte to it and deleting
        /// it. Any exception, such as access denied or an invalid path, makes the result false.
        /// </summary>
        internal static bool IsOutputPathWritable(CvxObjectSet objectSet)
        {
            // make sure there is already an existing output path string
            if (!Directory.Exists(objectSet.OutputPath) ||
                string.IsNullOrEmpty(objectSet.OutputPath))
            {
                return false;
            }

            // Test write a file in the existing output path
            try
            {
                // The GUID-based name makes a clash with an existing file unlikely, which matters
                // because FileMode.CreateNew throws if the file already exists.
                string testFileName = string.Format("{0}.tmp", Guid.NewGuid().ToString());
                // The name is appended without adding a separator, so OutputPath must end with
                // one. For example, "C:\Out\" gives "C:\Out\<guid>.tmp", while "C:\Out" would give
                // "C:\Out<guid>.tmp" in C:\.
                string fullTestFilePath = objectSet.OutputPath + testFileName;
                using (FileStream fs = new FileStream(fullTestFilePath, FileMode.CreateNew, FileAccess.Write))
                {
                    fs.WriteByte(0xff);
                }

                if (File.Exists(fullTestFilePath))
                {
                    File.Delete(fullTestFilePath);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Treats each inner list as one column and returns rows, one per index up to the longest
        /// column. Short or null columns are padded with empty strings. For example, [[a,b,c],[d]]
        /// becomes [[a,d],[b,""],[c,""]]. Null or empty input gives an empty list.
        /// </summary>
        internal static List<List<string>> TransposeTable(List<List<string>> tableContent)
        {
            if (tableContent == null || tableContent.Count == 0)
            {
                return new List<List<string>>();
            }

            int numberOfColumns = tableContent.Count;
            int numberOfRows = 0;

            // Transpose the table
            List<List<string>> transposedTable = new List<List<string>>();

            // The longest inner list sets the row count. Null entries are skipped here and become
            // empty cells below.
            foreach (List<string> row in tableContent)
            {
                if (row != null && row.Count > numberOfRows)
                {
                    numberOfRows = row.Count;
                }
            }

            for (int rowIdx = 0; rowIdx < numberOfRows; rowIdx++)
            {
                List<string> newRow = new List<string>();
                for (int columnIdx = 0; columnIdx < numberOfColumns; columnIdx++)
                {
                    if (tableContent[columnIdx] != null && rowIdx < tableContent[columnIdx].Count)
                    {
                        newRow.Add(tableContent[columnIdx][rowIdx]);
                    }
                    else
                    {
                        newRow.Add("");
                    }
                }
                transposedTable.Add(newRow);
            }

            return transposedTable;
        }

        /// <summary>
        /// Changes the transposed rows in place. When hasHeader is set, the filtered label name
        /// with the same index is put at the start of each row, so FilteredLabelNames needs at
        /// least as many entries as there are rows. When the collection has a totals row, an empty
        /// cell is added to the end of each row.
        /// </summary>
        internal static void AddHeaderAndTotalsColumnsToTransposedTable(ref List<List<string>> tableContent, bool hasHeader, DataColumnCollection dataColumns)
        {
            // add the dataColumn names right one tableHeader each row
            if (hasHeader)
            {
                int tableContentRowIndex = 0;
                foreach (List<string> tableRow in tableContent)
                {
                    // add the data column to the first position - header on each row (this will serve as tableheader)
                    tableRow.Insert(0, dataColumns.FilteredLabelNames[tableContentRowIndex]);
                    tableContentRowIndex++;
                }
            }

            // add an empty totals column at the end of each row
            if (dataColumns.HasTotalsRow)
            {
                foreach (List<string> tableRow in tableContent)
                {
                    tableRow.Add(string.Empty);
                }
            }
        }

        /// <summary>
        /// Without transposing, the column count is the number of filtered data columns. With
        /// transposing it is the number of rows in tableContent, plus one for the header and one
        /// for totals. These match the cells AddHeaderAndTotalsColumnsToTransposedTable adds, so 5
        /// rows with both options give 7 columns.
        /// </summary>
        internal static int GetColumnCountForReportTable(bool doTranspose, List<List<string>> tableContent, DataColumnCollection dataColumns, bool showHeaderRows)
        {
            int nColumnsInReports = dataColumns.FilteredDataColumns.Count;
            if (doTranspose)
            {
                nColumnsInReports = tableContent.Count;

                if (showHeaderRows)
                {
                    nColumnsInReports = nColumnsInReports + 1;
                }

                if (dataColumns.HasTotalsRow)
                {
                    nColumnsInReports = nColumnsInReports + 1;
                }
            }
            return nColumnsInReports;
        }

        /// <summary>
        /// Builds the DWG, then passes the dictionary returned by ReadVersionDictionaryFromNOD to
        /// AddVersionDictionaryItemToNOD, together with the output path, set name, number of
        /// history entries, revision and user name. This happens whether or not a file was written,
        /// and the result is only whether the file now exists.
        /// </summary>
        internal static bool GenerateDwgToFile(List<CvxObjectSetItem> objectSetItems, string dwgOutputFileAndPath, string objectSetName, int thisRevision, bool includeNoteLabels, List<int[]> objectSetsOutputHistory, DwgOutputMode outputMode)
        {
            GenerateDwgFromCivil3DContent(objectSetItems, dwgOutputFileAndPath, includeNoteLabels, outputMode);
            NetApi.AddVersionDictionaryItemToNOD(NetApi.ReadVersionDictionaryFromNOD(), dwgOutputFileAndPath, objectSetName, objectSetsOutputHistory.Count, thisRevision, CvxUtilities.GetUserNameVariable());

            return File.Exists(dwgOutputFileAndPath);
        }

        /// <summary>
        /// Returns without writing anything when there is no active Civil 3D document. Reading and
        /// collecting ids happen under the document lock inside one transaction. Exploding and
        /// writing the file happen after the lock is released, and all of them use the same
        /// exportContainer.
        /// </summary>
        private static void GenerateDwgFromCivil3DContent(List<CvxObjectSetItem> objectSetItems, string validatedOutputFileAndPath, bool includeNoteLabels, DwgOutputMode outputMode)
        {
            Document curDoc = Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database curDb = curDoc.Database;
            CivilDocument civilDoc = CivilApplication.ActiveDocument;
            if (civilDoc == null)
            {
                return;
            }

            using (var exportContainer = new DwgExportContainer(outputMode))
            {
                // prepare containers for exploded entities and remove their references to the objectSetItems
                ObjectIdCollection dbObjectsToExplode = new ObjectIdCollection();
                ObjectIdCollection exportEntityIds = new ObjectIdCollection();
                List<KeyValuePair<string, ObjectId>> civilObjectBlocksAndIdsToBeExploded = new List<KeyValuePair<string, ObjectId>>();

                List<KeyValuePair<string, ObjectId>> propertySetSourceHandles = new List<KeyValuePair<string, ObjectId>>();

                // The stopwatch covers collecting, exploding and writing, and the total is printed
                // at the end in seconds.
                Stopwatch sw = new Stopwatch();
                sw.Start();

                using (curDoc.LockDocument())
                {
                    using (Transaction curTransaction = curDb.TransactionManager.StartTransaction())
                    {
                        // Read and constructs table for DBStyle, Layers, Linetypes, BlockTableRecords, TextSTyles, DrawOrderTables to use in exporter
                        exportContainer.DbStyle = GetDbStyle(curDb);
                        exportContainer.Layers = GetLayers(curTransaction, curDb);
                        exportContainer.LineTypes = GetLinetypesTable(curTransaction, curDb);
                        exportContainer.BlockTableList = GetBlockTableRecords(curTransaction, curDb);
                        exportContainer.TextStyles = GetTextStylesTable(curTransaction, curDb);
                        exportContainer.DrawOrderHandles = GetDrawOrderTable(curTransaction, curDb);

                        // collect all civil 3d objects on the dwgExportList by their ObjectId
                        GetDwgExportFromKnownCivil3dObjects(curTransaction, objectSetItems, civilDoc, exportContainer, ref exportEntityIds);

                        //collect notes and labels and related objects by their classnames and add them to a single ObjectIdCollection
                        if (includeNoteLabels)
                        {
                            // Note labels are added only when requested. Their ids are merged into
                            // exportEntityIds with this label text, and the temporary collection
                            // is disposed once the using block ends.
                            string noteLabelDwgFileHandle = "Note Label:";
                            using (ObjectIdCollection noteLabelIds = NoteLabel.GetAvailableLabelIds(curDoc.Database))
                            {
                                NetApi.GetIdsToDwgExportObjectIdCollection(noteLabelIds, ref exportEntityIds, noteLabelDwgFileHandle);
                            }
                        }

                        // collect complex civil3d objects that we need to define and explode and count the number explosions needed
                        GetDwgExportObjectsToExplode(curTransaction, curDoc, ref dbObjectsToExplode, ref exportEntityIds, ref civilObjectBlocksAndIdsToBeExploded, ref propertySetSourceHandles);
                    }
                }

                // explode the civil 3d objects and generate additional instances while doing so
                ExplodeCivilEntities(curDoc, exportContainer, civilObjectBlocksAndIdsToBeExploded);

                // create a DWG file in the target output location
                GenerateDwg(validatedOutputFileAndPath, curDoc, exportContainer);

                // set back the working database after export
                Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase = curDb;
                // dispose of large and memory consuming objects to clean up memory
                dbObjectsToExplode.Dispose();
                // The id collections are disposable and the lists may be large, so they are
                // released before the message is printed.
                exportEntityIds.Dispose();
                civilObjectBlocksAndIdsToBeExploded.Clear();
                propertySetSourceHandles.Clear();

                sw.Stop();
                // The elapsed time is passed to the localized message in seconds, for example 2500
                // ms gives "2.5".
                Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n\n" + Localizer.GetString("EXUI_DWG_Export_complete") + "\n", (sw.ElapsedMilliseconds / 1000d).ToString());
            }
        }

        /// <summary>
        /// Sends each item with a valid ObjectId to the exporter for its base object type. Property
        /// set definitions are skipped, and corridors and block table records are added only to
        /// exportContainer. Most other types also add ids to explosionIds. Items that fail
        /// NetApi.IsValidObjectId are skipped silently.
        /// </summary>
        private static void GetDwgExportFromKnownCivil3dObjects(Transaction ts, List<CvxObjectSetItem> objectSetItems, CivilDocument civilDoc, DwgExportContainer exportContainer, ref ObjectIdCollection explosionIds)
        {
            foreach (CvxObjectSetItem item in objectSetItems)
            {
                if (!NetApi.IsValidObjectId(item.ObjectId))
                {
                    continue;
                }

                switch (item.BaseObjectType)
                {
                    case CvxBaseObjectType.PropertySetDefinition:
                        continue;
                    case CvxBaseObjectType.AlignmentOrProfile:
                        // The runtime class must match Profile or Alignment exactly. An
                        // AlignmentOrProfile item of any other class falls through both tests and
                        // is not exported.
                        if (item.ObjectId.ObjectClass == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Profile)))
                        {
                            ExportProfileToDwg(ts, civilDoc, item, exportContainer, ref explosionIds);
                        }
                        else if (item.ObjectId.ObjectClass == Autodesk.AutoCAD.Runtime.RXObject.GetClass(typeof(Autodesk.Civil.DatabaseServices.Alignment)))
                        {
                            ExportAlignmentToDwg(ts, item, exportContainer, ref explosionIds);
                        }
                        break;
                    case CvxBaseObjectType.Assembly:
                        ExportAssemblytoDwg(ts, item, ref explosionIds);
                        break;
                    case CvxBaseObjectType.Subassembly:
                        ExportSubassemblyToDwg(ts, item, ref explosionIds);
                        break;
                    case CvxBaseObjectType.Corridor:
                        ExportCorridorToDwg(ts, item, exportContainer);
                        break;
                    case CvxBaseObjectType.PointGroup:
                        ExportPointGroupToDwg(ts, civilDoc, item, ref explosionIds);
                        break;
                    case CvxBaseObjectType.Surface:
                        ExportSurfaceToDwg(ts, item, ref explosionIds);
                        break;
                    case CvxBaseObjectType.SiteFeatureLine:
                        ExportSiteFeaturelineToDwg(ts, item, exportContainer, ref explosionIds);
                        break;
                    case CvxBaseObjectType.SiteParcel:
                        ExportParcelToDwg(ts, item, exportContainer, ref explosionIds);
                        break;
                    case CvxBaseObjectType.Catchment:
                        ExportCatchmentToDwg(ts, item, ref explosionIds);
                        break;
                    case CvxBaseObjectType.PipeNetwork:
                        ExportPipeNetworkToDwg(ts, item, exportContainer, ref explosionIds);
                        break;
                    case CvxBaseObjectType.PressureNetwork:
                        ExportPressureNetworkToDwg(ts, item, exportContainer, ref explosionIds);
                        break;
                    case CvxBaseObjectType.SampleLineGroup:
                        ExportSampleLineGroupToDwg(ts, item, exportContainer, ref explosionIds);
                        break;
                    case CvxBaseObjectType.BlockTableRecord:
                        ExportBlockTableRecordToDwg(ts, item, exportContainer);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
