/*
 * Writes analysis result tables to worksheets, one sheet per non-empty table, reading each
 * column's values from the row objects by reflection. Export first stores the translated
 * placeholder and flood-status texts that AddWorksheet uses for missing values and statuses. Each
 * table's ColumnSettings sets column order and visibility, and columnHeaders gives the header
 * text. A StringCellAtributte on a property chooses which placeholder replaces a null string.
 */
using ClosedXML.Excel;
using System.Reflection;

namespace Autodesk.Civil.IDDA.Data.Result.Exporters
{
    public class ResultDataExport
    {
        public void Export(XLWorkbook workbook, ResultExportData resultData)
        {
            // These fields must be set before any sheet is written, because AddWorksheet reads
            // them for null and status cells.
            this.cellTranslations = resultData.cellTranslations;
            this.statusTranslations = resultData.statusTranslations;
            // Sheets are added in this order; a table with no rows gets no sheet.
            AddWorksheet(workbook, resultData.network);
            AddWorksheet(workbook, resultData.connections);
            AddWorksheet(workbook, resultData.inflows);
            AddWorksheet(workbook, resultData.structures);
            AddWorksheet(workbook, resultData.swcs);
        }

        /// <summary>
        /// Fills the sheet one column at a time: the header goes in row 1 in bold, then one row per
        /// element starting at row 2.
        /// </summary>
        private void AddWorksheet<T>(XLWorkbook workbook, ResultTable<T> table) where T : new()
        {
            if (table.result.Count == 0)
            {
                return;
            }

            var worksheet = workbook.AddWorksheet(table.name);

            var currentColumn = 1;
            // A field is skipped if it has no header or its visibility entry is false; fields
            // missing from the visibility model are shown.
            foreach (string propertyName in table.settings.orderedFields)
            {
                if (!table.columnHeaders.ContainsKey(propertyName))
                {
                    continue;
                }

                bool isVisible;
                if (table.settings.columnVisibilityModel.TryGetValue(propertyName, out isVisible))
                {
                    if (!isVisible)
                    {
                        continue;
                    }
                }

                var currentRow = 1;
                worksheet.Cell(currentRow, currentColumn).Value = table.columnHeaders[propertyName];
                worksheet.Cell(currentRow, currentColumn).Style.Font.SetBold();
                currentRow++;

                var firstElement = table.result.FirstOrDefault();
                // The property is looked up by exact name on the first element's runtime type, and
                // that one PropertyInfo is used to read every element.
                var propertyInfo = firstElement?.GetType().GetProperty(propertyName);
                if (propertyInfo != null)
                {
                    foreach (var element in table.result)
                    {
                        if (propertyInfo.PropertyType == typeof(string))
                        {
                            var stringValue = (string?)propertyInfo.GetValue(element);
                            // A null string becomes a placeholder chosen by the property's
                            // StringCellAtributte. NetworkName gives totalNetwork, Connection
                            // gives noConnection, and any other type or no attribute gives
                            // notAvailable.
                            if (stringValue == null)
                            {
                                var stringCellAttribute = propertyInfo.GetCustomAttribute<StringCellAtributte>(true);
                                if (stringCellAttribute?.CellType != null)
                                {
                                    switch (stringCellAttribute.CellType)
                                    {
                                        case StringCellType.NetworkName:
                                            stringValue = cellTranslations.totalNetwork;
                                            break;
                                        case StringCellType.Connection:
                                            stringValue = cellTranslations.noConnection;
                                            break;
                                        default:
                                            stringValue = cellTranslations.notAvailable;
                                            break;
                                    }
                                }
                                else
                                {
                                    stringValue = cellTranslations.notAvailable;
                                }
                            }

                            worksheet.Cell(currentRow, currentColumn).Value = stringValue;
                        }
                        else if (propertyInfo.PropertyType == typeof(double) || propertyInfo.PropertyType == typeof(double?))
                        {
                            double? doubleValue = (double?)propertyInfo.GetValue(element);
                            // A null double is written as the notAvailable text instead of a
                            // number.
                            worksheet.Cell(currentRow, currentColumn).Value = doubleValue.HasValue ? doubleValue : cellTranslations.notAvailable;
                        }
                        else if (propertyInfo.PropertyType == typeof(FloodStatus))
                        {
                            FloodStatus? floodStatus = (FloodStatus?)propertyInfo.GetValue(element);
                            if (floodStatus.HasValue)
                            {
                                // The status is translated by its enum name; a name missing from
                                // statusTranslations leaves the cell empty.
                                var statusKey = floodStatus.ToString();
                                if (statusKey != null && statusTranslations.TryGetValue(statusKey, out string? translated))
                                {
                                    worksheet.Cell(currentRow, currentColumn).Value = translated;
                                }
                            }
                        }

                        // The row advances for every element, even when nothing was written, so
                        // the rows stay aligned across columns.
                        currentRow++;
                    }

                    currentColumn++;
                }
            }
        }

        /// <summary>
        /// Empty defaults until Export replaces them from the result data.
        /// </summary>
        private CellTranslations cellTranslations = new CellTranslations();
        private Dictionary<string, string> statusTranslations = new Dictionary<string, string>();

    }

    /// <summary>
    /// Marks a nullable string result property with the kind of placeholder to show when its value
    /// is null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StringCellAtributte : Attribute
    {
        public StringCellType CellType { get; set; }

        public StringCellAtributte(StringCellType cellType)
        {
            CellType = cellType;
        }
    }

    /// <summary>
    /// Localised placeholder texts used by ResultDataExport; each defaults to an empty string.
    /// </summary>
    public class CellTranslations
    {
        public string notAvailable { get; set; } = string.Empty;
        public string noConnection { get; set; } = string.Empty;
        public string totalNetwork { get; set; } = string.Empty;
    }

    /// <summary>
    /// orderedFields sets the column order; columnVisibilityModel hides a field only when it maps
    /// that field to false.
    /// </summary>
    public class ColumnSettings
    {
        public List<string> orderedFields { get; set; } = [];
        public Dictionary<string, bool> columnVisibilityModel { get; set; } = [];
    }

    /// <summary>
    /// One result sheet: name becomes the sheet name, and columnHeaders maps property names to
    /// header text. Only fields listed in both orderedFields and columnHeaders become columns.
    /// </summary>
    public class ResultTable<T> where T : new()
    {
        public string name { get; set; } = string.Empty;
        public List<T> result { get; set; } = [];
        public ColumnSettings settings { get; set; } = new ColumnSettings();
        public Dictionary<string, string> columnHeaders { get; set; } = [];
    }

    public class NetworkResult
    {
        /// <summary>
        /// A null name is shown as the total-network text.
        /// </summary>
        [StringCellAtributte(StringCellType.NetworkName)] public string? name { get; set; }
        public double rainfallVolume { get; set; }
        public double maxInflow { get; set; }
        public double maxOutflow { get; set; }
        public double totalInflowVolume { get; set; }
        public double totalOutflowVolume { get; set; }
        public double runoffReductionRate { get; set; }
    }

    public class InflowResult
    {
        public string name { get; set; } = string.Empty;
        /// <summary>
        /// A null connectedStructure is shown as the no-connection text.
        /// </summary>
        [StringCellAtributte(StringCellType.Connection)] public string? connectedStructure { get; set; }
        public double area { get; set; }
        public double maxInflow { get; set; }
        public double totalInflowVolume { get; set; }
    }
}
