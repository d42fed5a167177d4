/*
 * Loads a delimited code file into Records and maps its columns to five roles: code name, point,
 * link, shape and category. Rows are shown through Previews, which is filtered to the first row
 * for each non-blank name, ignoring case. Update must run after Filename and DelimiterIndex are
 * set; it resets the column mapping, the filter, the ignored rows and the invalid-row list.
 * MergeCodes then adds new CodeItems to, or updates existing ones in, the collection passed to the
 * constructor, skipping rows that are ignored or have invalid names. Setters raise PropertyChanged
 * so bound controls refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal class ImportCodesViewModel : ViewModelBase, INotifyPropertyChanged
    {
        #region Constants

        internal static readonly string CODENAME = "CodeName";
        internal static readonly string POINT    = "Point";
        internal static readonly string LINK     = "Link";
        internal static readonly string SHAPE    = "Shape";
        internal static readonly string CATEGORY = "Category";

        #endregion

        #region Members

        /// <summary>
        /// Property changed notification
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }


        public static bool DisplayDefaultPath { get; set; }

        private string _filename;
        public   string Filename {
            get { return _filename; }
            set {
                _filename = value;
                OnPropertyChanged("Filename");
            }
        }

        /// <summary>
        /// Each display label shares its position with the character at the same position in
        /// delimiterChars. DelimiterIndex selects from both, so the two lists must stay in the same
        /// order.
        /// </summary>
        private static readonly IList<string> delimiters = new string[] { Resource.Colon, Resource.Comma, Resource.EqualsSign, Resource.Semicolon, Resource.Space, Resource.Tab };
        public IList<string> Delimiters
        {
            get { return delimiters; }
        }

        private static readonly IList<char> delimiterChars = new[] { ':', ',', '=', ';', ' ', '\t' };

        /// <summary>
        /// Gets or sets delimiter index.
        /// </summary>
        public int DelimiterIndex { get; set; }

        private CsvCodeReader _reader = new CsvCodeReader();

        private string _columnsRecognized;
        public string ColumnsRecognized
        {
            get { return _columnsRecognized; }
            set
            {
                _columnsRecognized = value;
                OnPropertyChanged("ColumnsRecognized");
            }
        }

        /// <summary>
        /// Each slot is the role position from colNameToIndex, and its value is the file column
        /// mapped to that role, or -1 if none is mapped.
        /// </summary>
        private int[] _indices = { -1, -1, -1, -1, -1 };
        public int[] Indices
        {
            get { return _indices; }
        }


        /// <summary>
        /// Gets the index of the file column mapped to the given column name, or -1.
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        public int GetIndex(string colName)
        {
            // An unknown role name gives -1, the same as an unmapped role.
            if (!colNameToIndex.ContainsKey(colName)) return -1;
            return _indices[colNameToIndex[colName]];
        }
        public void SetIndex(string colName, int index)
        {
            if (!colNameToIndex.ContainsKey(colName)) return;
            int idx = colNameToIndex[colName];
            // Assigning the same column again returns early, without a notification or a refilter.
            if (_indices[idx] == index) return;
            _indices[idx] = index;
            // A file column can belong to only one role, so any other role on that column is
            // cleared. For example, with {0,1,2,3,4}, SetIndex(POINT, 0) gives {-1,0,2,3,4}.
            for (int i = 0, count = _indices.Length; i < count; ++i)
            {
                if (i != idx && _indices[i] == index && _indices[i] != -1)
                    _indices[i] = -1;
            }
            OnPropertyChanged("Indices");

            // Only a change to the code-name column affects which rows the filter keeps, so only
            // that change refilters and recounts.
            if (idx == 0)
            {
                filterPreview();
                CodesRecognized = string.Format(Resource.CodesRecognized, Previews.Count);
            }
        }

        /// <summary>
        /// Checks whether the column represented by the colName is boolean.
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        public bool ColumnIsBool(string colName)
        {
            // This returns true when no records are loaded or the role is unmapped. Otherwise only
            // the first record's cell is tested; "True" passes and "yes" fails.
            bool isBool = true;
            var idx     = GetIndex(colName);
            if (Records != null && Records.Count > 0 && idx != -1)
            {
                bool testVal;
                isBool = bool.TryParse(Records[0][idx], out testVal);
            }
            return isBool;
        }

        /// <summary>
        /// Gets or sets the first data entry of the selected .csv file.
        /// </summary>
        private ListCollectionView _firstDataEntry;
        public ListCollectionView FirstDataEntry
        {
            get
            {
                return _firstDataEntry;
            }
            set
            {
                _firstDataEntry = value;
                OnPropertyChanged("FirstDataEntry");
            }
        }

        private string _codesRecognized;
        public string CodesRecognized
        {
            get { return _codesRecognized; }
            set
            {
                _codesRecognized = value;
                OnPropertyChanged("CodesRecognized");
            }
        }

        private string _invalidCodesRecognized; 

        /// <summary>
        /// Gets or sets the message with the number of invalid code names
        /// </summary>
        public string InvalidCodesRecognized
        {
            get { return _invalidCodesRecognized; } set { _invalidCodesRecognized = value; OnPropertyChanged("InvalidCodesRecognized"); }
        }

        /// <summary>
        /// The entire content of the csv file
        /// </summary>
        public IList<string[]> Records { get; set; }

        private ListCollectionView _previews;
        public ListCollectionView Previews
        {
            get { return _previews; }
            set
            {
                _previews = value;
                OnPropertyChanged("Previews");
            }
        }

        private IList<int> _invalidRowIndicies = new List<int>();
        public IList<int> InvalidRowIndicies { get { return _invalidRowIndicies; } set { _invalidRowIndicies = value; OnPropertyChanged("InvalidRowIndicies"); } }

        public HashSet<int> IgnoredCodeIndices { get; set; }


        private static readonly IDictionary<string, int> colNameToIndex = new Dictionary<string, int>
        {
            { CODENAME, 0 },
            { POINT,    1 },
            { LINK,     2 },
            { SHAPE,    3 },
            { CATEGORY, 4 }
        };

        private ObservableCollection<CodeItem> codes;
        #endregion

        #region Helper functions

        /// <summary>
        /// The path is built from the ProgramData environment variable and Civil3DInfo.ReleaseYear.
        /// </summary>
        internal static readonly string defaultPath = Environment.GetEnvironmentVariable("ProgramData") + string.Format("\\Autodesk\\C3D {0}\\enu\\Subassemblies\\", Civil3DInfo.ReleaseYear);
        internal static readonly string defaultFileName = "C3DStandardSubassemblyCodes.csv";

        public ImportCodesViewModel(ObservableCollection<CodeItem> codeItems)
        {
            // This is the caller's collection itself, so merged items appear directly in the
            // caller's list.
            codes = codeItems;
        }

        public override void Initialize()
        {
        }
        /// <summary>
        /// Update view model data with selected csv file.
        /// </summary>
        internal void Update()
        {
            // A missing file returns early, leaving all previous state in place.
            if (!File.Exists(Filename)) return;
            _reader.Filename = Filename;
            _reader.Delimiter = delimiterChars[DelimiterIndex];
            // If ReadAll throws, a warning is shown and Records becomes empty, so the rest of this
            // method still runs on zero rows.
            try { this.Records = _reader.ReadAll(); }
            catch {
                MessageBox.Show(Resource.InvalidCsvFile, Resource.Message_WarningCaption);
                this.Records = new List<string[]>();
            }

            // Update the ColumnRecognized property
            ColumnsRecognized = string.Format(Resource.ColumnsRecognized, _reader.ColumnCount);
            FirstDataEntry = new ListCollectionView(Records.Count > 0 ? Records[0] : new string[0]);
            Previews = new ListCollectionView(Records.ToArray());
            IgnoredCodeIndices = new HashSet<int>();
            // Each role defaults to the file column with the same number when the file is wide
            // enough. For example, with three columns: code 0, point 1, link 2, shape -1 and
            // category -1.
            SetIndex(CODENAME, _reader.ColumnCount >= 1 ? 0 : -1);
            SetIndex(POINT,    _reader.ColumnCount >= 2 ? 1 : -1);
            SetIndex(LINK,     _reader.ColumnCount >= 3 ? 2 : -1);
            SetIndex(SHAPE,    _reader.ColumnCount >= 4 ? 3 : -1);
            SetIndex(CATEGORY, _reader.ColumnCount >= 5 ? 4 : -1);

            // SetIndex skips refiltering when the code column keeps the same number, so the filter
            // is rebuilt here explicitly for the new Records.
            filterPreview();

            ValidatePreviewsRows();
            CodesRecognized = string.Format(Resource.CodesRecognized, Previews.Count);
        }

        /// <summary>
        /// Merges the selected codes into the CodeViewModel's own list.
        /// </summary>
        /// <param name="replaceExisting"></param>
        /// <returns>The number of the actually merged code items.</returns>
        internal int MergeCodes(bool replaceExisting)
        {
            if (Previews == null || Previews.Count == 0)
                return 0;

            var currCodeNames = new HashSet<string>(new List<string>(this.codes.Select(x => x.ToString().ToLowerInvariant())));
            var importedCodeNames = new HashSet<string>();

            // The Where index is a position among the rows that pass the filter. The ignored and
            // invalid sets are read as positions in that same filtered sequence, which is how
            // ValidatePreviewsRows records them.
            foreach (var row in Previews.OfType<string[]>().Where((row, idx) => { return !IgnoredCodeIndices.Contains(idx) && !InvalidRowIndicies.Contains(idx); }))
            {
                // The filter hides every row when no code column is mapped, so any row that
                // reaches this point has a valid code-name column.
                var codeName = row[GetIndex(CODENAME)];
                if (string.IsNullOrEmpty(codeName)) continue;

                var lowerCodeName = codeName.ToLowerInvariant();
                if (importedCodeNames.Contains(lowerCodeName)) continue;

                // An existing name, matched without case, is overwritten only when replaceExisting
                // is true and FindCodeItem finds it by Name. A new name gets a fresh CodeItem
                // filled from the row.
                if (currCodeNames.Contains(lowerCodeName))
                {
                    if (replaceExisting)
                    {
                        var codeToUpdate = FindCodeItem(codeName, this.codes);
                        if (codeToUpdate != null)
                            UpdateItem(row, codeToUpdate);
                    }
                }
                else
                {
                    var item = new CodeItem(codeName);
                    UpdateItem(row, item);
                    codes.Add(item);
                }

                // Every distinct name reached is counted, including existing names left untouched
                // because replaceExisting was false.
                importedCodeNames.Add(lowerCodeName);
            }

            return importedCodeNames.Count;
        }

        /// <summary>
        /// Updates the CodeItem based on data from doc.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="item"></param>
        private void UpdateItem(string[] row, CodeItem item)
        {
            // An unmapped column or a cell that does not parse as a bool gives true. For example,
            // "false" gives false, while "no" or an unmapped column gives true.
            Func<string[], int, bool> getValue = (itemRow, index) =>
            {
                bool val = true;
                if (index != -1 && !bool.TryParse(itemRow[index], out val))
                    val = true;
                return val;
            };

            item.Point = getValue(row, GetIndex(POINT));
            item.Link  = getValue(row, GetIndex(LINK));
            item.Shape = getValue(row, GetIndex(SHAPE));

            int catIdx = GetIndex(CATEGORY);
            // With no category column mapped, Category becomes null, including on an item that is
            // being replaced.
            item.Category = catIdx != -1 ? row[catIdx] : null;
        }

        /// <summary>
        /// Find the code item of the specified codes which has the same codename as itemName.
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="codes"></param>
        /// <returns></returns>
        private CodeItem FindCodeItem(string itemName, IEnumerable<CodeItem> codes)
        {
            return codes.FirstOrDefault(item => { return string.Compare(item.Name, itemName, true) == 0; });
        }

        /// <summary>
        /// Check if the code name to import already exists in the user defined code list
        /// </summary>
        /// <returns></returns>       
        internal bool checkDuplicates()
        {
            if (Previews == null || Previews.Count == 0) return false;
            // The search considers only rows that are neither ignored nor invalid, and compares
            // names by exact string match against each code's ToString text.
            var codeLs = new HashSet<string>(new List<string>(this.codes.Select(x => x.ToString())));

            bool hasDupes = Previews.OfType<string[]>().Where((row, idx) => { return !IgnoredCodeIndices.Contains(idx) && !InvalidRowIndicies.Contains(idx); }).Any(row => { return codeLs.Contains(row[GetIndex(CODENAME)]); });

            return hasDupes;
        }

        internal void ValidatePreviewsRows()
        {
            IList<int> invalidRowIndices = new List<int>();
            int codeidx = GetIndex(CODENAME);
            // This gives no invalid rows when there are no preview rows or no code column is
            // mapped. Positions count only the rows that pass the current filter.
            if (Previews != null && Previews.Count != 0 && codeidx >= 0)
            {
                int index = 0;
                foreach (var row in Previews)
                {
                    // get invalid chars
                    var invalidChars = CodeValidator.ScanInvalidChars(((string[])row)[codeidx]);
                    if (invalidChars.Length > 0)
                        invalidRowIndices.Add(index);
                    ++index;
                }
            }

            InvalidRowIndicies = invalidRowIndices;
            InvalidCodesRecognized = string.Format(Resource.ImportCodes_ErrorMessage_InvalidCodesNames, InvalidRowIndicies.Count);
        }

        public void filterPreview()
        {
            // Records are scanned in file order, so the first row for each name wins. For example,
            // the rows "Top", "top" and " " keep only "Top". The HashSet of rows compares arrays
            // by reference.
            var uniqueCodeNames = new HashSet<string>();
            var acceptedRows = new HashSet<string[]>();
            int codeIdx = GetIndex(CODENAME);
            // With no code column mapped, acceptedRows stays empty and the filter hides every row.
            if (codeIdx != -1)
            {
                foreach (var row in Records)
                {
                    if (!string.IsNullOrWhiteSpace(row[codeIdx]) && uniqueCodeNames.Add(row[codeIdx].ToLowerInvariant()))
                        acceptedRows.Add(row);
                }
            }

            // The rows to keep are chosen once here, so blank names and later case-insensitive
            // duplicates stay hidden however often the view is refreshed.
            Predicate<object> filter = item =>
            {
                return acceptedRows.Contains((string[])item);
            };
            Previews.Filter = filter;
        }
        #endregion
    }
}
