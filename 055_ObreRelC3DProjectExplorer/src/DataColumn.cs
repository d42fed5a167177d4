/*
 * Describes one column of a report or grid layout: the source item and parameter it shows, its
 * header and group header text and alignment, its value type and whether it can show a total.
 * Every constructor funnels into initialize, which sets the group defaults and copies the label
 * into the description. Columns travel to and from a WinForms ListView row through ToListViewItem
 * and GetFromListViewItem, and both depend on the fixed sub-item positions declared at the top.
 * GetNumberFormat and GetDecimalPlaces map the value type to settings from a LayoutStyle, and
 * Clone copies a column through an XML serialization round trip.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using ObreRel.C3D.ProjectExplorer;

namespace ObreRel.C3D.ProjectExplorer
{
    [Serializable]
    public class DataColumn : IEquatable<DataColumn>
    {
        #region Subitem Indices

        /// <summary>
        /// Positions of sub-items in the row that ToListViewItem builds: 0 label, 1 label
        /// alignment, 2 total mode, 3 group mode, 4 group name, 5 group alignment, 6 description, 7
        /// object name. Position 6 has no constant because nothing reads it back.
        /// </summary>
        internal const int SubItemLabelAlign = 1;
        internal const int SubItemTotalCellMode = 2;
        internal const int SubItemGroupMode = 3;
        internal const int SubItemGroupName = 4;
        internal const int SubItemGroupAlign = 5;
        internal const int SubItemElementName = 7;

        #endregion

        #region Properties

        /// <summary> The index to the original array from which the item was selected. </summary>
        public int Index { get; set; }


        /// <summary>
        /// A secondary index for the parameter used for the data cell value.  For example, this could point to a
        /// user-defined property on a profile view, or to the Value parameter on a CorridorCrossSectionChorda.
        /// </summary>
        public int ParameterIndex { get; set; }


        /// <summary>
        /// Is the item checked.
        /// </summary>
        public bool IsChecked { get; set; }


        /// <summary> How to align the column header label text. </summary>
        public HorizontalAlignment LabelAlignment { get; set; }


        /// <summary>
        /// Is the data able to be input by the user and stored back to the AutoCAD database?
        /// </summary>
        public DataColumnDisplayType DisplayType { get; set; }


        /// <summary>
        /// Indicates whether the column displays a summation cell.
        /// </summary>
        public DataColumnTotalCellMode TotalCellMode { get; set; }


        /// <summary> The column header text</summary>
        public string LabelName { get; set; }


        /// <summary>
        /// Extra header for grouping Cols.
        /// </summary>
        public DataColumnGroupMode GroupMode { get; set; }


        /// <summary>
        /// The item's full description
        /// </summary>
        public string LabelDescription { get; set; }


        /// <summary>The text string used in group header</summary>
        public string GroupName { get; set; }


        /// <summary>How to align the group header label text</summary>
        public HorizontalAlignment GroupAlignment { get; set; }


        /// <summary>
        /// For sub level data, like surface boundaries, alignment PIs, the name for the given object (e.g., the bounday name, the pi name)
        /// </summary>
        public string ObjectName { get; set; }


        /// <summary>
        /// Does this column hold a total (sum) value?
        /// </summary>
        public bool HasTotalValue
        {
            get
            {
                // True only for the listed numeric types, which are every double kind and
                // IntegerValue, and only when totals are enabled. A string column, or a numeric
                // column in any other total mode, gives false.
                return ((DataType == DataColumnValueType.DoubleValue ||
                         DataType == DataColumnValueType.DoubleValueArea ||
                         DataType == DataColumnValueType.DoubleValueBearing ||
                         DataType == DataColumnValueType.DoubleValueCant ||
                         DataType == DataColumnValueType.DoubleValueCantGradient ||
                         DataType == DataColumnValueType.DoubleValueElevation ||
                         DataType == DataColumnValueType.DoubleValueSlope ||
                         DataType == DataColumnValueType.DoubleValueStation ||
                         DataType == DataColumnValueType.DoubleValueVolume ||
                         DataType == DataColumnValueType.DoubleValueSpeed ||
                         DataType == DataColumnValueType.IntegerValue) &&
                         TotalCellMode == DataColumnTotalCellMode.EnableTotalCell);
            }
        }


        /// <summary>How this data should be interpreted.</summary>
        public DataColumnValueType DataType { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless form. It sets index -1, checked, read-only, parameter 0 and total mode
        /// Unknown, which ToListViewItem handles the same way as NotSupported.
        /// </summary>
        internal DataColumn()
        {
            initialize(-1, HorizontalAlignment.Left, DataColumnValueType.StringValue, true, string.Empty, string.Empty, DataColumnDisplayType.ReadOnly, 0, DataColumnTotalCellMode.Unknown);
        }

        internal DataColumn(int columnIndex, HorizontalAlignment labelAlignment, DataColumnValueType dataType, bool isChecked, string columnLabel,
            DataColumnDisplayType displayType, int paramIndex)
        {
            // A column that is editable including DREFs stores its parameter index negated, so 4
            // becomes -4 and the sign carries that mode. A parameter index of 0 cannot show the
            // difference.
            if (displayType == DataColumnDisplayType.EditableIncludingDREFs)
            {
                paramIndex = -paramIndex;
            }
            initialize(columnIndex, labelAlignment, dataType, isChecked, columnLabel, string.Empty, displayType, paramIndex, DataColumnTotalCellMode.NotSupported);
        }

        internal DataColumn(int columnIndex, HorizontalAlignment labelAlignment, DataColumnValueType dataType, bool isChecked, string columnLabel,
            string objectName, DataColumnDisplayType displayType, int paramIndex)
        {
            if (displayType == DataColumnDisplayType.EditableIncludingDREFs)
            {
                paramIndex = -paramIndex;
            }
            initialize(columnIndex, labelAlignment, dataType, isChecked, columnLabel, objectName, displayType, paramIndex, DataColumnTotalCellMode.NotSupported);
        }

        /// <summary>
        /// This is the only overload that takes both a display type and a total mode. Overloads
        /// without a total mode set NotSupported.
        /// </summary>
        internal DataColumn(int columnIndex, HorizontalAlignment labelAlignment, DataColumnValueType dataType, bool isChecked, string columnLabel,
            string objectName, DataColumnDisplayType displayType, int paramIndex, DataColumnTotalCellMode totalRowType)
        {
            if (displayType == DataColumnDisplayType.EditableIncludingDREFs)
            {
                paramIndex = -paramIndex;
            }
            initialize(columnIndex, labelAlignment, dataType, isChecked, columnLabel, objectName, displayType, paramIndex, totalRowType);
        }

        /// <summary>
        /// Overloads without a display type make the column read-only with parameter index 0, so
        /// ToColumnHeader tags them with 0 either way.
        /// </summary>
        internal DataColumn(int columnIndex, HorizontalAlignment labelAlignment, DataColumnValueType dataType, bool isChecked, string columnLabel)
        {
            initialize(columnIndex, labelAlignment, dataType, isChecked, columnLabel, string.Empty, DataColumnDisplayType.ReadOnly, 0, DataColumnTotalCellMode.NotSupported);
        }

        internal DataColumn(int columnIndex, HorizontalAlignment labelAlignment, DataColumnValueType dataType, bool isChecked, string columnLabel, string objectName)
        {
            initialize(columnIndex, labelAlignment, dataType, isChecked, columnLabel, objectName, DataColumnDisplayType.ReadOnly, 0, DataColumnTotalCellMode.NotSupported);
        }

        internal DataColumn(int columnIndex, HorizontalAlignment labelAlignment, DataColumnValueType dataType, bool isChecked, string columnLabel,
            string objectName, DataColumnTotalCellMode totalRowType)
        {
            initialize(columnIndex, labelAlignment, dataType, isChecked, columnLabel, objectName, DataColumnDisplayType.ReadOnly, 0, totalRowType);
        }

        internal DataColumn(int columnIndex, HorizontalAlignment labelAlignment, DataColumnValueType dataType, bool isChecked, string columnLabel,
            string objectName, DataColumnDisplayType displayType)
        {
            initialize(columnIndex, labelAlignment, dataType, isChecked, columnLabel, objectName, displayType, 0, DataColumnTotalCellMode.NotSupported);
        }

        #endregion

        #region Helper Functions


        /// <summary>
        /// Shared by all constructors. The description starts as a copy of the label text, grouping
        /// is off with an empty group name, and group alignment is centered until changed.
        /// </summary>
        private void initialize(int columnIndex, HorizontalAlignment labelAlignment, DataColumnValueType dataType, bool isChecked,
            string columnLabel, string objectName, DataColumnDisplayType displayType, int paramIndex, DataColumnTotalCellMode totalRowType)
        {
            Index = columnIndex;
            LabelAlignment = labelAlignment;
            IsChecked = isChecked;
            DisplayType = displayType;
            ParameterIndex = paramIndex;
            TotalCellMode = totalRowType;

            LabelName = columnLabel;
            GroupMode = DataColumnGroupMode.NoHeaderGroup;
            LabelDescription = columnLabel;
            ObjectName = objectName;
            DataType = dataType;
            GroupName = string.Empty;
            GroupAlignment = HorizontalAlignment.Center;
        }


        /// <summary>
        /// Only an editable header carries ParameterIndex in its Tag, and it can be negative for
        /// the DREF mode. A read-only header gets 0. The width always starts at 100.
        /// </summary>
        internal ColumnHeader ToColumnHeader(bool isEditable)
        {
            string headerText = CvxUtilities.InsertNewLineCharacters(LabelName, " ");
            int tag = isEditable ? ParameterIndex : 0;
            return new ColumnHeader
            {
                Text = headerText,
                TextAlign = LabelAlignment,
                Width = 100,
                Tag = tag
            };
        }


        internal ListViewItem ToListViewItem(Color editableValueHighlightColor, int appliedIndex)
        {
            // The order of this array must match the SubItem constants, because the tags below and
            // GetFromListViewItem address cells by those positions.
            ListViewItem lvItem = new ListViewItem(new string[]
                                                    {
                                                        LabelName,
                                                        CvxLocalize.HorizontalAlignmentEnumToText(LabelAlignment),
                                                        CvxLocalize.DataColumnTotalCellModeToText(TotalCellMode),
                                                        CvxLocalize.DataColumnGroupModeToText(GroupMode),
                                                        GetGroupNameSubItemText(GroupMode, GroupName),
                                                        GetGroupAlignmentSubItemText(GroupMode, GroupAlignment),
                                                        LabelDescription,
                                                        ObjectName
                                                    }
                                                    )
            {
                // Tag holds the caller's appliedIndex, not Index. GetFromListViewItem instead
                // takes Index from the row's position. Turning off UseItemStyleForSubItems lets
                // each cell keep its own style.
                Tag = appliedIndex,
                Checked = IsChecked,
                UseItemStyleForSubItems = false
            };

            // The tags hold the typed values behind the displayed text, so reading back never has
            // to parse localized strings. A null GroupName or ObjectName leaves its tag null.
            lvItem.SubItems[SubItemLabelAlign].Tag = LabelAlignment;
            lvItem.SubItems[SubItemGroupMode].Tag = GroupMode;
            lvItem.SubItems[SubItemGroupName].Tag = GroupName;
            lvItem.SubItems[SubItemGroupAlign].Tag = GroupAlignment;
            lvItem.SubItems[SubItemElementName].Tag = ObjectName;
            if (TotalCellMode != DataColumnTotalCellMode.NotSupported && TotalCellMode != DataColumnTotalCellMode.Unknown) // treat uninitialized ones as NOT supporting totals (.NET returns an uninitialized enum as the zero value).
            {
                lvItem.SubItems[SubItemTotalCellMode].Tag = TotalCellMode; // only set for supported cells; otherwise, let .NET report default values (empty-string) by leaving it null.
            }

            // The label cell is styled unconditionally. Other cells are styled only when they
            // carry a tag, so the description cell and an unsupported total cell stay plain.
            CvxListViewTools.SetSubItemStyleForEditableValue(lvItem.SubItems[0], editableValueHighlightColor);
            foreach (ListViewItem.ListViewSubItem subItem in lvItem.SubItems)
            {
                if (subItem.Tag != null)
                {
                    CvxListViewTools.SetSubItemStyleForEditableValue(subItem, editableValueHighlightColor);
                }
            }
            return lvItem;
        }


        internal void GetFromListViewItem(ListViewItem lvItem)
        {
            // Expects a row built by ToListViewItem. The enum casts below unbox the tags, so those
            // positions must hold values of those enum types.
            LabelName = lvItem.Text;
            IsChecked = lvItem.Checked;
            // Index becomes the row's current position, so reordering rows renumbers the columns.
            // LabelDescription, DataType, DisplayType and ParameterIndex are not read back and
            // keep their present values.
            Index = lvItem.Index;

            LabelAlignment = (HorizontalAlignment)lvItem.SubItems[SubItemLabelAlign].Tag;
            GroupMode = (DataColumnGroupMode)lvItem.SubItems[SubItemGroupMode].Tag;
            GroupName = (string)lvItem.SubItems[SubItemGroupName].Tag;
            GroupAlignment = (HorizontalAlignment)lvItem.SubItems[SubItemGroupAlign].Tag;
            ObjectName = (string)lvItem.SubItems[SubItemElementName].Tag;
            if (lvItem.SubItems[SubItemTotalCellMode].Tag != null) // only get the value from the UI if it is supported in the UI.
            {
                TotalCellMode = (DataColumnTotalCellMode)lvItem.SubItems[SubItemTotalCellMode].Tag;
            }
        }


        /// <summary>
        /// Both text helpers return an empty string unless this column starts a new header group. A
        /// column in any other group mode therefore shows blank group name and alignment cells,
        /// while the tags still hold the values.
        /// </summary>
        internal static string GetGroupAlignmentSubItemText(DataColumnGroupMode groupMode, HorizontalAlignment groupAlignment)
        {
            if (groupMode != DataColumnGroupMode.StartNewHeaderGroup)
            {
                // do not display when NOT in use
                return string.Empty;
            }
            return CvxLocalize.HorizontalAlignmentEnumToText(groupAlignment);
        }

        internal static string GetGroupNameSubItemText(DataColumnGroupMode groupMode, string strLabel)
        {
            if (groupMode != DataColumnGroupMode.StartNewHeaderGroup)
            {
                // do not display when NOT in use
                return string.Empty;
            }
            return strLabel;
        }
        #endregion

        #region IEquatable Members

        /// <summary>
        /// Compares every stored property except LabelDescription, so two columns that differ only
        /// in their description are equal. The three string fields use an ordinal, case-insensitive
        /// comparison, so "Area" equals "AREA".
        /// </summary>
        public bool Equals(DataColumn other)
        {
            if (!Index.Equals(other.Index)) return false;
            if (!IsChecked.Equals(other.IsChecked)) return false;
            if (!LabelName.Equals(other.LabelName, StringComparison.OrdinalIgnoreCase)) return false;
            if (!LabelAlignment.Equals(other.LabelAlignment)) return false;
            if (!GroupName.Equals(other.GroupName, StringComparison.OrdinalIgnoreCase)) return false;
            if (!ObjectName.Equals(other.ObjectName, StringComparison.OrdinalIgnoreCase)) return false;
            if (!GroupAlignment.Equals(other.GroupAlignment)) return false;
            if (!ParameterIndex.Equals(other.ParameterIndex)) return false;
            if (!GroupMode.Equals(other.GroupMode)) return false;
            if (!DataType.Equals(other.DataType)) return false;
            if (!DisplayType.Equals(other.DisplayType)) return false;
            if (!TotalCellMode.Equals(other.TotalCellMode)) return false;
            return true;
        }

        #endregion

        /// <summary>
        /// Returns the name of the column, optionally upper cased.
        /// </summary>
        internal string GetFormattedLabelName(bool isUpperCase)
        {
            if (isUpperCase)
            {
                return CvxUtilities.SetCellTextCase(LabelName, true);
            }
            else
            {
                return LabelName;
            }
        }

        /// <summary>
        /// Returns the group name of the column, optionally upper cased.
        /// </summary>
        internal string GetFormattedGroupName(bool isUpperCase)
        {
            if (isUpperCase)
            {
                return CvxUtilities.SetCellTextCase(GroupName, true);
            }
            else
            {
                return GroupName;
            }
        }


        /// <summary>
        /// Chooses which display number format string to use based on the value's Value Type and the current Text Style.
        /// </summary>
        internal string GetNumberFormat(LayoutStyle lStyle)
        {
            // IntegerValue always uses the standard F0 format, which has no decimals. Each typed
            // double uses its own LayoutStyle format string. Plain DoubleValue, strings and any
            // other type fall back to the world format.
            switch (DataType)
            {
                case DataColumnValueType.IntegerValue:
                    return "F0";
                case DataColumnValueType.DoubleValueArea:
                    return lStyle.StrAreaDisplayFormat;
                case DataColumnValueType.DoubleValueBearing:
                    return lStyle.StrBearingDisplayFormat;
                case DataColumnValueType.DoubleValueCant:
                    return lStyle.StrCantDisplayFormat;
                case DataColumnValueType.DoubleValueCantGradient:
                    return lStyle.StrCantGradientDisplayFormat;
                case DataColumnValueType.DoubleValueElevation:
                    return lStyle.StrElevationDisplayFormat;
                case DataColumnValueType.DoubleValueSlope:
                    return lStyle.StrSlopePercentDisplayFormat;
                case DataColumnValueType.DoubleValueStation:
                    return lStyle.StrStationDisplayFormat;
                case DataColumnValueType.DoubleValueVolume:
                    return lStyle.StrVolumeDisplayFormat;
                case DataColumnValueType.DoubleValueSpeed:
                    return lStyle.StrSpeedDisplayFormat;
                default:
                    return lStyle.StrWorldDisplayFormat;
            }
        }


        /// <summary>
        /// Chooses which number of decimal precision to apply to the column based on it's Value Type and the current Text Styling.
        /// </summary>
        internal int GetDecimalPlaces(LayoutStyle lStyle)
        {
            // Plain DoubleValue takes world precision here. IntegerValue, strings and any type not
            // listed get 0 decimal places, which matches the F0 format above for integers.
            switch (DataType)
            {
                case DataColumnValueType.DoubleValue:
                    return lStyle.WorldDecimalPlaces;
                case DataColumnValueType.DoubleValueArea:
                    return lStyle.AreaDecimalPlaces;
                case DataColumnValueType.DoubleValueBearing:
                    return lStyle.BearingDecimalPlaces;
                case DataColumnValueType.DoubleValueCant:
                    return lStyle.CantDecimalPlaces;
                case DataColumnValueType.DoubleValueCantGradient:
                    return lStyle.CantGradientDecimalPlaces;
                case DataColumnValueType.DoubleValueElevation:
                    return lStyle.ElevationDecimalPlaces;
                case DataColumnValueType.DoubleValueSlope:
                    return lStyle.SlopeDecimalPlaces;
                case DataColumnValueType.DoubleValueStation:
                    return lStyle.StationDecimalPlaces;
                case DataColumnValueType.DoubleValueVolume:
                    return lStyle.VolumeDecimalPlaces;
                case DataColumnValueType.DoubleValueSpeed:
                    return lStyle.SpeedDecimalPlaces;
                case DataColumnValueType.IntegerValue:
                default:
                    return 0;
            }
        }

        internal DataColumn Clone()
        {
            // Copies the column by serializing it to XML in memory and reading it back, so the
            // copy shares no reference with this column. Only public read/write properties make
            // the trip, and HasTotalValue is derived again from them.
            using (MemoryStream Stream = new MemoryStream())
            {
                XmlSerializer XmlSerializer = new XmlSerializer(typeof(DataColumn));
                XmlSerializer.Serialize(Stream, this);
                // Rewinds to the start before reading; otherwise Deserialize would begin at the
                // end of the written data.
                Stream.Position = 0;
                return (DataColumn)XmlSerializer.Deserialize(Stream);
            }
        }
    }
}
