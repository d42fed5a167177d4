/*
 * Writes object-set reports to files and collects the table rows for alignments, profiles,
 * assemblies and subassemblies from a Civil 3D drawing. GenerateReportToFile picks a generator by
 * ReportOutputType. It then may record waypoint events, adds a version entry to the drawing's
 * named objects dictionary, and advances the revision held in the output history. The CSV
 * generator writes header, body and footer in that order through one StreamWriter.
 * WriteCSVReportFile lays out one table as: optional title row, header rows, plain or transposed
 * data rows, inline note rows, totals row, then a blank line. The row-gathering methods fill one
 * object-table row plus a list of sub-object rows chosen by the item's SubObjectType, and leave
 * the sub-rows empty when the matching column set has nothing checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AcCoreDb = Autodesk.AutoCAD.DatabaseServices;
using Ap = Autodesk.AutoCAD.ApplicationServices.Core;
using C3d = Autodesk.Civil.DatabaseServices;
using C3dApp = Autodesk.Civil.ApplicationServices;
using Tel = Telerik.Windows.Documents.Flow.Model;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace ObreRel.C3D.ProjectExplorer
{
    #region Output Creation

    //Reports
    internal partial class CvxOutputTools
    {
        private const double headerColumnFixedWidth = 20.0;

        /// <summary>
        /// Creates or overwrites the target file as UTF-8 and writes header, body and footer in
        /// sequence through the same writer. The HTML-writer and Telerik-document arguments are
        /// passed as null because only the stream writer is used for CSV. Disposal at the end of
        /// the using block flushes and closes the file, so the file is only complete after this
        /// method returns.
        /// </summary>
        internal static void GenerateReportToCSVFile(LayoutStyle lStyle, ReportStyle reportStyle, List<CvxObjectSetItem> cvxItems, string objectSetName, int thisRevision, string titleCellText, string reportOutputFileAndPath, ReportOutputType reportOutputType, List<int[]> objectSetsOutputHistory, ref Timer timerObjectModified)
        {
            using (StreamWriter streamWriter = new StreamWriter(reportOutputFileAndPath, false, System.Text.Encoding.UTF8))
            {
                generateReportHeader(reportStyle, objectSetName, thisRevision, reportOutputFileAndPath,
                    null, streamWriter, null, reportOutputType, lStyle, objectSetsOutputHistory);

                generateReportBodyFromCivil3DContent(lStyle, reportStyle, cvxItems, null, streamWriter, null, reportOutputType, ref timerObjectModified, titleCellText);

                generateReportFooter(lStyle, reportStyle, objectSetName, thisRevision, reportOutputFileAndPath,
                    null, streamWriter, null, reportOutputType, objectSetsOutputHistory);
            }
        }

        /// <summary>
        /// Emits one table. The order is title row, header rows (here only when not transposed),
        /// data rows with their notes and totals, and finally an empty line that separates this
        /// table from whatever is written next. It does nothing when no stream writer is given, so
        /// callers can pass the same arguments for other output types.
        /// </summary>
        private static void WriteCSVReportFile(bool doTranspose, ReportStyle reportStyle, StreamWriter streamWriter, List<List<string>> tableContent, ReportOutputType myFileType,
            DataColumnCollection dataColumns, bool showHeaderRows, System.Web.UI.HtmlTextWriter htmlWriter, Tel.RadFlowDocument telerikDoc,
            bool hasHeaderColumn, LayoutStyle lStyle, List<string> inlineNotes, string titleCellText, bool hasInlineNotes)
        {
            if (streamWriter == null) { return; }

            // The configured delimiter setting is converted to the literal string placed between
            // cells; it is used for joining and for deciding which cells need quoting.
            string formattedDelimiter = CvxUtilities.ConvertDelimiter(reportStyle.CsvDelimitCharacter);

            // The title goes above any header rows; addTitleRowToCsvFile decides itself whether
            // anything is written.
            addTitleRowToCsvFile(streamWriter, reportStyle, hasHeaderColumn, titleCellText, formattedDelimiter);

            //HEADER ROWS NOT TRANSPOSED HERE (TRANSPOSE IS BELOW)
            if (showHeaderRows && !doTranspose)
            {
                // Grouped headers add an extra row above the label row. Only a column that starts
                // a new group carries the group name, and every other cell is empty, so each name
                // sits over the first column of its group. Example: columns A (starts "Geometry"),
                // B (continues), C (starts "Elevation") with "," give the line
                // "Geometry,,Elevation".
                if (dataColumns.HasGroupedHeaders)
                {
                    string[] firstHeaderCells = new string[dataColumns.FilteredDataColumns.Count];

                    for (int j = 0; j < dataColumns.FilteredDataColumns.Count; j++)
                    { 
                        if (dataColumns.FilteredDataColumns[j].GroupMode == DataColumnGroupMode.StartNewHeaderGroup)
                        {
                            firstHeaderCells[j] = dataColumns.FilteredDataColumns[j].GroupName;
                        }
                        else
                        {
                            firstHeaderCells[j] = string.Empty;
                        }
                        
                    } 
                    // Applies upper case and quotes multi-line names in place before the cells are
                    // joined.
                    formatHeaderCellsforCsvFiles(firstHeaderCells, reportStyle.ForceUpperCaseHeaderRows);
                    streamWriter.WriteLine(string.Join(formattedDelimiter, firstHeaderCells));
                }
                // The label array is changed in place by the formatter before it is joined into
                // the second header line.
                string[] headerCells = dataColumns.FilteredLabelNames;
                formatHeaderCellsforCsvFiles(headerCells, reportStyle.ForceUpperCaseHeaderRows);
                streamWriter.WriteLine(string.Join(formattedDelimiter, headerCells));
            }

            // In transposed mode the header labels become the first column of each output row,
            // which is why the header block above is skipped.
            if (doTranspose)
            {
                AddTransposedCsvDataContent(reportStyle, streamWriter, tableContent, dataColumns, telerikDoc,
                                            showHeaderRows, lStyle, inlineNotes, hasInlineNotes, formattedDelimiter);
            }
            else
            {
                AddCsvDataContent(reportStyle, streamWriter, tableContent, myFileType, dataColumns, htmlWriter,
                  telerikDoc, hasHeaderColumn, lStyle, inlineNotes, hasInlineNotes, formattedDelimiter);
            }

            // The trailing empty line keeps consecutive tables and the footer visually separate in
            // the CSV.
            streamWriter.WriteLine("");
        }

        /// <summary>
        /// Turns the table sideways so that each output row holds one filtered data column, with
        /// optional header and totals cells added as columns. Row i of the transposed table is
        /// matched to FilteredDataColumns[i], so the totals for row i are computed from column i of
        /// the original tableContent. All inline notes are written afterwards as one extra row.
        /// </summary>
        private static void AddTransposedCsvDataContent(ReportStyle rStyle, StreamWriter streamWriter, List<List<string>> tableContent, DataColumnCollection dataColumns,
            Tel.RadFlowDocument telerikDoc, bool showHeaderRows, LayoutStyle lStyle, List<string> inlineNotes, bool hasInlineNotes, string csvDelimiter)
        {
            //transposing data
            List<List<string>> transposedTableContent = TransposeTable(tableContent);
            // After this call, cell 0 of each row is treated as the header label when header rows
            // are shown, and the last cell is treated as the totals slot when a totals row exists.
            AddHeaderAndTotalsColumnsToTransposedTable(ref transposedTableContent, showHeaderRows, dataColumns);
            //go through the cells and do grouping or space driven width
            for (int i = 0; i < transposedTableContent.Count; i++)
            {
                List<string> row = transposedTableContent[i];
                for (int j = 0; j < row.Count; j++)
                {
                    //transposed header
                    if (j == 0 &
                        showHeaderRows)
                    {
                        // The first cell is the column label, so it follows the header-row case
                        // setting rather than the data case setting.
                        row[j] = CvxUtilities.SetCellTextCase(row[j], rStyle.ForceUpperCaseHeaderRows);
                    }
                    //transposed totals column
                    else if (j == row.Count - 1 &&
                        dataColumns.HasTotalsRow)
                    {
                        HorizontalAlignment alignment;
                        // The totals cell is recomputed from the untransposed content for data
                        // column i. The alignment output is discarded because CSV carries no
                        // alignment.
                        row[j] = getFormattedTotalsCellValue(
                            tableContent, dataColumns.FilteredDataColumns[i], i, rStyle.ForceUpperCaseTotalsRow, lStyle, out alignment);
                    }
                    else
                    {
                        // Every other cell is a data value and uses the general upper-case
                        // setting.
                        row[j] = CvxUtilities.SetCellTextCase(row[j], rStyle.ForceUpperCase);
                    }
                }

                // Cells containing the delimiter or a line break are wrapped in quotes so they
                // stay one field.
                streamWriter.WriteLine(string.Join(csvDelimiter, row.Select(cell => quoteCsvCell(cell, csvDelimiter))));
            }

            //inline notes row
            if (hasInlineNotes)
            {
                // The notes row is skipped when every note is null, empty or whitespace. Otherwise
                // one line is built: a leading empty cell under the header column, each note
                // followed by the delimiter, and one more delimiter for the totals column. Example
                // with header and totals, notes "a","","b" and ",": ",a,,b,,".
                if (!inlineNotes.All(string.IsNullOrWhiteSpace))
                {
                    System.Text.StringBuilder str = new System.Text.StringBuilder();
                    if (showHeaderRows)
                    {
                        str.Append(csvDelimiter);
                    }
                    //notes
                    foreach (string note in inlineNotes)
                    {
                        str.Append(CvxUtilities.SetCellTextCase(note, rStyle.ForceUpperCaseNotesRow) + csvDelimiter);
                    }
                    if (dataColumns.HasTotalsRow)
                    {
                        str.Append(csvDelimiter);
                    }
                    streamWriter.WriteLine(str.ToString());
                }

            }
        }

        /// <summary>
        /// Writes each data row and, directly beneath it, that row's inline note through
        /// addNotesRowToReport, then a single totals row at the end. The case changes are written
        /// back into the row lists of tableContent, so the totals computation that follows reads
        /// the already-cased text. inlineNotes is indexed by row, so it must have at least one
        /// entry per data row when notes are enabled.
        /// </summary>
        private static void AddCsvDataContent(ReportStyle reportStyle, StreamWriter streamWriter, List<List<string>> tableContent, ReportOutputType myFileType,
            DataColumnCollection dataColumns, System.Web.UI.HtmlTextWriter htmlWriter, Tel.RadFlowDocument telerikDoc, bool hasHeaderColumn, 
            LayoutStyle lStyle, List<string> inlineNotes, bool hasInlineNotes, string csvDelimiter)
        {
            //loop through rows in content
            for (int i = 0; i < tableContent.Count; i++)
            {
                List<string> row = tableContent[i];
                for (int j = 0; j < row.Count; j++)
                {
                    //set the appropriate text case
                    if (j == 0 &
                        hasHeaderColumn)
                    {
                        // With a header column, the first cell of every row is a label and takes
                        // the header-row case setting.
                        row[j] = CvxUtilities.SetCellTextCase(row[j], reportStyle.ForceUpperCaseHeaderRows);
                    }
                    else
                    {
                        row[j] = CvxUtilities.SetCellTextCase(row[j], reportStyle.ForceUpperCase);
                    }
                }
                // Each cell is quoted as needed and the row is joined with the delimiter.
                streamWriter.WriteLine(string.Join(csvDelimiter, row.Select(cell => quoteCsvCell(cell, csvDelimiter))));

                //inline notes row (below the data row)
                if (hasInlineNotes)
                {
                    // The note for row i is written immediately after that row; the column count
                    // is passed so the notes row can be sized against the filtered columns.
                    addNotesRowToReport(inlineNotes[i], reportStyle, myFileType, streamWriter, htmlWriter, telerikDoc, true, dataColumns.FilteredDataColumns.Count);
                }
            }

            //total row
            addTotalsRowToCsvFile(streamWriter, tableContent, dataColumns, reportStyle, lStyle, csvDelimiter);
        }

        /// <summary>
        /// Returns null or empty cells unchanged. A cell is quoted only when it contains the
        /// delimiter (checked only if a delimiter is set) or a carriage return or line feed;
        /// embedded double quotes are then doubled. Example with ",": 5,2 m becomes "5,2 m", and a
        /// "b", c becomes "a ""b"", c". A cell with quotes but no delimiter or break is left as is.
        /// </summary>
        private static string quoteCsvCell(string cell, string csvDelimiter)
        {
            if (string.IsNullOrEmpty(cell)) { return cell; }
            bool hasDelimiter = !string.IsNullOrEmpty(csvDelimiter) && cell.Contains(csvDelimiter);
            if (hasDelimiter || cell.IndexOfAny(new[] { '\r', '\n' }) >= 0)
            {
                return "\"" + cell.Replace("\"", "\"\"") + "\"";
            }
            return cell;
        }

        /// <summary>
        /// Changes the array passed in place. Upper case is applied first when requested. Any name
        /// that splits into more than one line is then passed through InsertNewLineCharacters with
        /// Environment.NewLine and wrapped in double quotes, so its line breaks stay inside one CSV
        /// field instead of starting new records.
        /// </summary>
        private static void formatHeaderCellsforCsvFiles(string[] headerCells, bool isUpperCase)
        {
            //handle text case
            if (isUpperCase)
            {
                for (int i = 0; i < headerCells.Length; i++)
                {
                    headerCells[i] = CvxUtilities.SetCellTextCase(headerCells[i], true);
                }
            }
            //encapsulate any headers containing newline characters
            for (int i = 0; i < headerCells.Length; i++)
            {
                if (CvxUtilities.SplitStringByNewLineCharacter(headerCells[i]).Length > 1)
                {
                    headerCells[i] = string.Format("\"{0}\"", CvxUtilities.InsertNewLineCharacters(headerCells[i], Environment.NewLine));
                }
            }
        }

        /// <summary>
        /// No title row is written when the style hides it or when the table has a header column.
        /// The title is formatted like a header cell, so a multi-line title is quoted.
        /// </summary>
        private static void addTitleRowToCsvFile(StreamWriter streamWriter, ReportStyle rStyle, bool hasHeaderColumn, string titleCellText, string csvDelimiter)
        {
            if (!rStyle.TitleRowIsShown | hasHeaderColumn) { return; }

            // A one-element array is used so the shared header formatter can be reused for the
            // title.
            string[] titleRow = [titleCellText];
            formatHeaderCellsforCsvFiles(titleRow, rStyle.TitleRowForceUpperCase);

            streamWriter.WriteLine(string.Join(csvDelimiter, titleRow));
        }

        /// <summary>
        /// Writes a single line with one computed totals cell per filtered column, in column order,
        /// and only when the column collection has a totals row. The column index j is passed so
        /// the totals can be taken from the matching position in each content row.
        /// </summary>
        private static void addTotalsRowToCsvFile(StreamWriter streamWriter, List<List<string>> tableContent, DataColumnCollection dataColumns,
            ReportStyle reportStyle, LayoutStyle lStyle, string csvDelimiter)
        {
            if (!dataColumns.HasTotalsRow) { return; }

            List<string> totalsRow = new List<string>();
            for (int j = 0; j < dataColumns.FilteredDataColumns.Count; j++)
            {
                HorizontalAlignment alignment;
                // The alignment is an out value required by the shared totals formatter and is
                // ignored for CSV.
                totalsRow.Add(getFormattedTotalsCellValue(tableContent, dataColumns.FilteredDataColumns[j], j, reportStyle.ForceUpperCaseTotalsRow, lStyle, out alignment));
            }

            streamWriter.WriteLine(string.Join(csvDelimiter, totalsRow));
        }
        #endregion

        /// <summary>
        /// Dispatches to the generator for the requested output type. PDF, DOCX and RTF share one
        /// Telerik generator, and JSON and XML receive no title text; a type without a case writes
        /// nothing. Afterwards it adds a version entry for the output to the drawing and advances
        /// the revision in the history. The return value reports only whether a file exists at the
        /// path once all of this is done.
        /// </summary>
        internal static bool GenerateReportToFile(LayoutStyle lStyle, ReportStyle rStyle, List<CvxObjectSetItem> cvxItems, string outputFileAndPath,
            string objectSetName, int thisRevision, string titleCellText, ReportOutputType reportOutputType, ref List<int[]> objectSetsOutputHistory, ref Timer timerObjectModified)
        {
            switch (reportOutputType)
            {
                case ReportOutputType.HtmlFile:
                    GenerateReportToHTMLFile(lStyle, rStyle, cvxItems, objectSetName, thisRevision, titleCellText, outputFileAndPath,
                        reportOutputType, objectSetsOutputHistory, ref timerObjectModified); break;
                case ReportOutputType.TxtFile:
                    GenerateReportToTextFile(lStyle, rStyle, cvxItems, objectSetName, thisRevision, titleCellText, outputFileAndPath,
                        reportOutputType, objectSetsOutputHistory, ref timerObjectModified); break;
                case ReportOutputType.CsvFile:
                    GenerateReportToCSVFile(lStyle, rStyle, cvxItems, objectSetName, thisRevision, titleCellText, outputFileAndPath,
                        reportOutputType, objectSetsOutputHistory, ref timerObjectModified); break;
                case ReportOutputType.TelerikPdfFile:
                case ReportOutputType.TelerikDocxFile:
                case ReportOutputType.TelerikRtfFile:
                    GenerateReportToDocxPdfRtfFile(lStyle, rStyle, cvxItems, objectSetName, thisRevision, titleCellText, outputFileAndPath,
                        reportOutputType, objectSetsOutputHistory, ref timerObjectModified); break;
                case ReportOutputType.TelerikXlsxFile:
                    GenerateReportToXLSXFile(lStyle, rStyle, cvxItems, objectSetName, thisRevision, titleCellText, outputFileAndPath,
                        objectSetsOutputHistory, ref timerObjectModified); break;
                case ReportOutputType.JsonFile:
                    GenerateReportToJSONFile(lStyle, rStyle, cvxItems, objectSetName, thisRevision, outputFileAndPath,
                        objectSetsOutputHistory, ref timerObjectModified); break;
                case ReportOutputType.XmlFile:
                    GenerateReportToXMLFile(lStyle, rStyle, cvxItems, objectSetName, thisRevision, outputFileAndPath,
                        objectSetsOutputHistory, ref timerObjectModified); break;
            }

            // At most one cant-data waypoint is raised per report: the loop stops at the first
            // item that uses cant data.
            foreach (CvxObjectSetItem cvxItem in cvxItems)
            {
                if (cvxItem.IsUsingCantData)
                {
                    Autodesk.Civil.Internal.AdpWaypoint wp_cantdata = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.PE.CreateReportContainingCantData");
                    wp_cantdata.addAttribute("FileType", Enum.GetName(typeof(ReportOutputType), reportOutputType), false);
                    wp_cantdata.reached();
                    break;
                }
            }
            // The same applies to sample line group filters, but the filter type attribute comes
            // from the layout style, not from the matching item.
            foreach (CvxObjectSetItem cvxItem in cvxItems)
            {
                if (cvxItem.IsUsingSampleLineGroupFilter)
                {
                    Autodesk.Civil.Internal.AdpWaypoint wp_sampleline = new Autodesk.Civil.Internal.AdpWaypoint("CIV3D.PE.CreateReportContainingSampleLineGroupFilter");
                    wp_sampleline.addAttribute("FilterType", Enum.GetName(typeof(CvxCalculatedStationsFilterType), lStyle.CalculatedStationsFilterType), false);
                    wp_sampleline.addAttribute("FileType", Enum.GetName(typeof(ReportOutputType), reportOutputType), false);
                    wp_sampleline.reached();
                    break;
                }
            }

            // The entry is added using the history count from before the next call changes the
            // history, and it records the path, set name, revision and current user name.
            NetApi.AddVersionDictionaryItemToNOD(NetApi.ReadVersionDictionaryFromNOD(), outputFileAndPath, objectSetName, objectSetsOutputHistory.Count, thisRevision, CvxUtilities.GetUserNameVariable());
            // objectSetsOutputHistory is passed by reference so the caller sees the updated
            // revision for this report version.
            NetApi.SetNewRevisionForCurrentReportVersion(ref objectSetsOutputHistory, thisRevision);

            return File.Exists(outputFileAndPath);
        }

        /// <summary>
        /// The filter settings are parsed from the item's raw filter string first: corridor
        /// reference flag, sample interval, maximum element length, property set filter, PI filter
        /// and profile id. These are fed to whichever sub-object query runs. One object-table row
        /// is added when the object table is on and alignment columns are checked. It describes the
        /// profile when one is given, and the alignment otherwise.
        /// </summary>
        private static void getAlignmentReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Autodesk.AutoCAD.DatabaseServices.Transaction ts, 
            C3d.Alignment c3dAlignment, C3d.Profile c3dProfile, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows, ref Timer timerObjectModified)
        {
            // Assigned first so every early return leaves the out list empty rather than unset.
            subObjectRows = new List<string[]>();

            bool isCorridorReferenced;
            double sampleInterval, elementMaximumLength;
            CvxPropertySetFilter propertySetFilter;
            CvxAlignmentPiFilter piFilter;
            Autodesk.AutoCAD.DatabaseServices.ObjectId profileObjectId;
            CvxObjectSetUtilities.GetObjectSetItemFilterFromAlignment(ts, cvxItem.RawFilterString, out isCorridorReferenced, out sampleInterval, out elementMaximumLength,
                out propertySetFilter, out piFilter, out profileObjectId);

            if (cvxItem.UseObjectTable
                && lStyle.AlignmentDataColumns.HasCheckedColumns)
            {
                // A null profile means the row describes the alignment itself; otherwise profile
                // properties are read for this alignment and profile pair.
                if (c3dProfile == null)
                {
                    objectTableContent.Add(
                    replaceNullStringsInRow(NetApi.GetAlignmentPropertiesByObjectId(ts, c3dAlignment, lStyle)).ToList());
                }
                else
                {
                    objectTableContent.Add(replaceNullStringsInRow(NetApi.GetProfilePropertiesByObjectId(ts, c3dAlignment, c3dProfile, lStyle)).ToList());
                }
            }

            if (!cvxItem.UseSubObjectTable)
            {
                return;
            }
            // SubObjectType is cast to the alignment/profile enum. Any value without its own case
            // falls into the station-sample branch through default.
            switch ((CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles)cvxItem.SubObjectType)
            {
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentStationSamples:
                default:
                    {
                        //alignment and/or profile station samples
                        if (!lStyle.GetAlignmentStationDataColumns(c3dAlignment.AlignmentType).HasCheckedColumns)
                        {
                            return;
                        }
                        // The station-sample columns depend on the alignment type, so the checked
                        // test uses the column set for this alignment's type. The entity lists are
                        // built with the corridor flag false and zero interval and length, and are
                        // then handed to the sampler along with the real filter values.
                        List<CvxAlignmentSubEntity> alignmentSubEntities = NetApi.GetAlignmentSubEntitiesListByAlignment(
                            ts, c3dAlignment, lStyle, false, 0, 0);
                        List<CvxProfileEntity> profileEntities = NetApi.GetProfileEntitiesListByProfile(
                            ts, c3dProfile, lStyle, false, 0, 0);

                        IEnumerable<CvxAlignmentStationSample> alignmentStationSamples =
                            NetApi.GetAlignmentStationSamples(ts, c3dAlignment, c3dProfile, cvxItem.ComparedId, isCorridorReferenced, sampleInterval, elementMaximumLength,
                            lStyle, profileObjectId, alignmentSubEntities, profileEntities);

                        // Each station sample becomes one row shaped by the layout style's
                        // columns.
                        foreach (CvxAlignmentStationSample supplementSample in alignmentStationSamples)
                        {
                            subObjectRows.Add(supplementSample.ToArray(lStyle));
                        }

                        break;
                    }
                // Alignment geometry entities, one row each, queried with the parsed corridor and
                // sampling settings.
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignEntities:
                    {
                        //alignment reference entities (lines, arcs, spirals)
                        if (!lStyle.AlignmentEntityDataColumns.HasCheckedColumns)
                        {
                            return;
                        }
                        IEnumerable<CvxAlignmentSubEntity> alignmentSubEntities = NetApi.GetAlignmentSubEntitiesListByAlignment(
                            ts, c3dAlignment, lStyle, isCorridorReferenced, sampleInterval, elementMaximumLength);
                        foreach (CvxAlignmentSubEntity alignmentSubEntity in alignmentSubEntities)
                        {
                            subObjectRows.Add(alignmentSubEntity.ToArray(lStyle));
                        }
                        break;
                    }
                // PI rows also apply the PI filter parsed from the item's filter string.
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.AlignmentDesignPIs:
                    {
                        //alignment intersection points
                        if (!lStyle.AlignmentPiDataColumns.HasCheckedColumns)
                        {
                            return;
                        }
                        IEnumerable<CvxAlignmentPI> alignmentPIs = NetApi.GetAlignmentPIListByAlignmentId(
                            ts, c3dAlignment.ObjectId, lStyle, isCorridorReferenced, sampleInterval, elementMaximumLength, piFilter);
                        foreach (CvxAlignmentPI alignmentPI in alignmentPIs)
                        {
                            subObjectRows.Add(alignmentPI.ToArray(lStyle));
                        }
                        break;
                    }
                // Profile geometry entity rows use the profile passed in; the object-table row
                // above is built from the same profile.
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignEntities:
                    {
                        //profile geometry entities (lines, arcs)
                        if (!lStyle.ProfileEntityDataColumns.HasCheckedColumns)
                        {
                            return;
                        }
                        IEnumerable<CvxProfileEntity> profileEntities = NetApi.GetProfileEntitiesListByProfile(
                            ts, c3dProfile, lStyle, isCorridorReferenced, sampleInterval, elementMaximumLength);
                        foreach (CvxProfileEntity entity in profileEntities)
                        {
                            subObjectRows.Add(entity.ToArray(lStyle));
                        }
                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.ProfileDesignPVIs:
                    {
                        //profile vertical intersection points
                        if (!lStyle.ProfilePviDataColumns.HasCheckedColumns)
                        {
                            return;
                        }

                        // ObjectId.Null is passed when no profile is given rather than
                        // dereferencing a null profile.
                        Autodesk.AutoCAD.DatabaseServices.ObjectId profileId =
                            (c3dProfile == null ? Autodesk.AutoCAD.DatabaseServices.ObjectId.Null : c3dProfile.ObjectId);

                        IEnumerable<CvxProfilePVI> profilePVIs = NetApi.GetProfilePVIListByProfileID(
                            ts, profileId, lStyle, isCorridorReferenced, sampleInterval, elementMaximumLength);
                        foreach (CvxProfilePVI pvi in profilePVIs)
                        {
                            subObjectRows.Add(pvi.ToArray(lStyle));
                        }
                        break;
                    }
                // One row per superelevation critical station returned for the alignment.
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.SuperelevationCriticalStations:
                    {
                        //alignment superelevation critical stations
                        if (!lStyle.SuperelevationStationDataColumns.HasCheckedColumns)
                        {
                            return;
                        }
                        foreach (CvxSuperelevationCriticalStation csStation in NetApi.GetSuperelevationCriticalStationsListByAlignmentId(
                            ts, c3dAlignment.ObjectId, lStyle, isCorridorReferenced, sampleInterval, elementMaximumLength))
                        {
                            subObjectRows.Add(csStation.ToArray(lStyle));
                        }
                        break;
                    }
                // Each cant curve row is followed by its transition-in region row and that
                // region's critical stations sorted by ascending station, then the same for the
                // transition-out region. A region with no critical stations adds no rows at all.
                // The timer is passed through by reference to the cant query.
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.CantCurves:
                    {
                        //cant curves and their critical stations
                        if (!lStyle.CantCurveDataColumns.HasCheckedColumns)
                        {
                            return;
                        }
                        foreach (CvxCantCurve cantCurve in NetApi.GetCantCurvesListByAlignmentId(
                            ts, c3dAlignment.ObjectId, isCorridorReferenced, sampleInterval, elementMaximumLength, lStyle, ref timerObjectModified))
                        {
                            subObjectRows.Add(cantCurve.ToArray(lStyle));
                            CvxCantTransitionRegion tInRegion = cantCurve.TransitionInRegion;
                            if(tInRegion.CriticalStations.Count > 0)
                            {
                                subObjectRows.Add(tInRegion.ToArray(lStyle,true));
                                foreach (CvxCantCriticalStation csStation in tInRegion.CriticalStations.OrderBy(x => x.Station))
                                {
                                    subObjectRows.Add(csStation.ToArray(lStyle, true));
                                }
                            }
                            CvxCantTransitionRegion tOutRegion = cantCurve.TransitionOutRegion;
                            if(tOutRegion.CriticalStations.Count > 0)
                            {
                                subObjectRows.Add(tOutRegion.ToArray(lStyle, true));
                                foreach (CvxCantCriticalStation csStation in tOutRegion.CriticalStations.OrderBy(x => x.Station))
                                {
                                    subObjectRows.Add(csStation.ToArray(lStyle, true));
                                }
                            }

                        }

                        break;
                    }
                // Property set rows replace the list built so far; the checked-column test used by
                // other cases is not applied here.
                case CvxObjectSetItemSubObjectTypeForAlignmentsAndProfiles.PropertySets:
                    {
                        //Attached Property Sets
                        subObjectRows = getPropertySetReportContent(ts, cvxItem, propertySetFilter, lStyle);
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills three outputs for an assembly: rows for its subassemblies or corridor region
        /// references or property sets, one list of parameter rows per subassembly, and the
        /// subassembly objects themselves. Subassemblies are visited group by group, in each
        /// group's id order. Ones that cannot be read (null) are skipped entirely. The parameter
        /// lists match subassemblies one to one when parameter columns are checked and stay empty
        /// otherwise.
        /// </summary>
        private static void getAssemblyReportContent(CvxObjectSetItem cvxItem, LayoutStyle lStyle, Autodesk.AutoCAD.DatabaseServices.Transaction ts, 
            C3d.Assembly c3dAssembly, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows,
            out List<List<string[]>> subObjectParameterRows, out List<CvxSubassembly> subassemblies)
        {
            subObjectRows = new List<string[]>();
            subObjectParameterRows = new List<List<string[]>>();
            subassemblies = new List<CvxSubassembly>();

            CvxPropertySetFilter propertySetFilter;
            CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out propertySetFilter);

            if (cvxItem.UseObjectTable
                && lStyle.AssemblyDataColumns.HasCheckedColumns)
            {
                int numberOfUsages = 0;
                // The usage count is required by the call and not used here. All assemblies are
                // passed as the filter so this assembly is never filtered out of its own row.
                string[] assemblyDetails = NetApi.GetAssemblyDetailsByAssembly(ts, c3dAssembly, ref numberOfUsages, CvxAssemblyFilter.ShowAllAssemblies, lStyle);
                objectTableContent.Add(replaceNullStringsInRow(assemblyDetails).ToList());
            }

            if (!cvxItem.UseSubObjectTable)
            {
                return;
            }
            // SubObjectType is cast to the assembly enum; a value without a case leaves all
            // outputs empty.
            switch ((CvxObjectSetItemSubObjectTypeForAssemblies)cvxItem.SubObjectType)
            {
                case CvxObjectSetItemSubObjectTypeForAssemblies.SubAssemblies:
                    {
                        //subassembly content
                        foreach (C3d.AssemblyGroup assemblyGroup in c3dAssembly.Groups)
                        {
                            foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId ssmId in assemblyGroup.GetSubassemblyIds())
                            {
                                CvxSubassembly thisSubassembly = NetApi.GetSubassemblyProperties(ts, ssmId, lStyle, assemblyGroup.Name);
                                if (thisSubassembly != null)
                                {
                                    if (lStyle.SubassemblyDataColumns.HasCheckedColumns)
                                    {
                                        // Null strings in the subassembly row are replaced before
                                        // it is stored, so later writers get no null cells.
                                        subObjectRows.Add(replaceNullStringsInRow(thisSubassembly.ToArray(lStyle, CvxBaseObjectType.Assembly)).ToArray());
                                    }
                                    if (lStyle.SubassemblyParameterDataColumns.HasCheckedColumns)
                                    {
                                        // Parameters are taken in the subassembly's own ordering,
                                        // each becoming one row.
                                        List<CvxSubassemblyParameter> orderedParameters = thisSubassembly.GetOrderedParameters();

                                        List<string[]> paramRowList = new List<string[]>();
                                        foreach (CvxSubassemblyParameter param in orderedParameters)
                                        {
                                            paramRowList.Add(param.ToArray(lStyle, CvxBaseObjectType.Assembly));
                                        }
                                        subObjectParameterRows.Add(paramRowList);
                                    }
                                    // The subassembly is kept even when neither column set is
                                    // checked, so the object list can be longer than the row
                                    // lists.
                                    subassemblies.Add(thisSubassembly);
                                }
                            }
                        }
                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForAssemblies.AssemblyCorridorRegionReferences:
                    {
                        //corridor region references (including sub)
                        if (lStyle.AssemblyCorridorReferenceDataColumns.HasCheckedColumns)
                        {
                            // The corridor id list and reference count are outputs of the query
                            // that this report does not use.
                            List<Autodesk.AutoCAD.DatabaseServices.ObjectId> corridorIds = new List<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
                            int numberOfAssemblyReferences;
                            foreach (CvxCorridorRegion region in NetApi.GetCorridorRegionsReferencedToAssemblyId(
                                ts, c3dAssembly.ObjectId, false, ref corridorIds, out numberOfAssemblyReferences, lStyle))
                            {
                                subObjectRows.Add(region.ToArray(lStyle.AssemblyCorridorReferenceDataColumns));
                            }
                        }

                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForAssemblies.PropertySets:
                    {
                        //Attached Property Sets
                        subObjectRows = getPropertySetReportContent(ts, cvxItem, propertySetFilter, lStyle);
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the subassembly's properties, including the assembly and corridors it belongs to.
        /// To do that it first builds a map from every corridor in the drawing to the assembly ids
        /// it references. It then optionally adds one object-table row and fills sub-rows with
        /// parameters, corridor region references or property sets. The subassembly is returned on
        /// every path, including the early returns, so the caller always gets it.
        /// </summary>
        private static CvxSubassembly getBaseSubassemblyReportContent(Autodesk.AutoCAD.DatabaseServices.Transaction ts, CvxObjectSetItem cvxItem,
            C3d.Subassembly c3dSubassembly, ref List<List<string>> objectTableContent, out List<string[]> subObjectRows, LayoutStyle lStyle)
        {
            subObjectRows = new List<string[]>();

            CvxPropertySetFilter propertySetFilter;
            CvxObjectSetUtilities.GetObjectSetItemFilterForPropertySets(cvxItem.RawFilterString, out propertySetFilter);

            Dictionary<Autodesk.AutoCAD.DatabaseServices.ObjectId, List<Autodesk.AutoCAD.DatabaseServices.ObjectId>> corridorIdsforAssemblies = NetApi.GetCorridorIdsAndReferencedAssemblyIds(ts);
            CvxSubassembly subassembly = NetApi.GetSubassemblyProperties(ts, c3dSubassembly, corridorIdsforAssemblies, lStyle, string.Empty);

            if (cvxItem.UseObjectTable
                && lStyle.BaseSubassemblyDataColumns.HasCheckedColumns)
            {
                objectTableContent.Add(replaceNullStringsInRow(subassembly.ToArray(lStyle, CvxBaseObjectType.Subassembly)).ToList());
            }

            if (!cvxItem.UseSubObjectTable)
            {
                return subassembly;
            }
            switch ((CvxObjectSetItemSubObjectTypeForBaseSubassemblies)cvxItem.SubObjectType)
            {
                case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.SubassemblyParams:
                    {
                        //subassembly parameters
                        if (!lStyle.BaseSubassemblyParameterDataColumns.HasCheckedColumns)
                        {
                            return subassembly;
                        }
                        // Each parameter is turned into a row for the base-subassembly column set,
                        // in the subassembly's own parameter order.
                        List<CvxSubassemblyParameter> orderedParameters = subassembly.GetOrderedParameters();
                        foreach (CvxSubassemblyParameter param in orderedParameters)
                        {
                            subObjectRows.Add(param.ToArray(lStyle, CvxBaseObjectType.Subassembly));
                        }
                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.CorridorRegionReferences:
                    {
                        //corridor region references (including sub)
                        if (!lStyle.BaseSubassemblyCorridorReferenceDataColumns.HasCheckedColumns)
                        {
                            return subassembly;
                        }
                        // Regions are looked up only within the corridors already found for this
                        // subassembly's assembly.
                        foreach (CvxCorridorRegion region in
                            NetApi.GetCorridorRegionsFromCorridorIdsByAssemblyId(ts, subassembly.AssemblyId, false, lStyle, subassembly.CorridorIds))
                        {
                            subObjectRows.Add(region.ToArray(lStyle.BaseSubassemblyCorridorReferenceDataColumns));
                        }

                        break;
                    }
                case CvxObjectSetItemSubObjectTypeForBaseSubassemblies.PropertySets:
                    {
                        //Attached Property Sets
                        subObjectRows = getPropertySetReportContent(ts, cvxItem, propertySetFilter, lStyle);
                        break;
                    }
            }
            return subassembly;
        }
    }
}
