using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// One visible property of a property set, with its formatted value. When several objects are
    /// shown together, PsetIds holds the property set of each of them, so one edit is written to
    /// all; a value that differs between them shows the style's "varies" label.
    /// </summary>
    internal class CvxPropertySetProperty : IDisposable
    {
        #region Miscellaneous ======================================================================

        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                PsetIds.Clear();
                FormatId = ObjectId.Null;
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        internal string Name { get; set; }
        internal string Value { get; set; }
        internal string Description { get; set; }
        internal CvxPropertyDefinitionType DefinitionType { get; set; }
        internal Autodesk.Aec.PropertyData.DataType DataType { get; set; }
        internal ObjectId FormatId { get; set; }

        /// <summary>
        /// The id of the property definition within its property set definition.
        /// </summary>
        internal int Id { get; set; }

        internal int DisplayOrder { get; set; }
        internal bool IsAutomatic { get; set; }
        internal bool IsLocked { get; set; }
        internal bool HasFields { get; set; }
        internal bool IsReadOnly { get; set; }

        /// <summary>
        /// The property sets (one per object) this property is read from and written to.
        /// </summary>
        internal List<ObjectId> PsetIds { get; private set; }

        /// <summary>
        /// Only plain values that are neither read-only, locked nor automatic can be typed in;
        /// formula, anchor, classification, graphic, location and project properties are worked
        /// out by the host.
        /// </summary>
        internal bool IsEditable => !IsReadOnly && !IsLocked && !IsAutomatic && DefinitionType == CvxPropertyDefinitionType.Base;

        #endregion

        #region Constructor ========================================================================

        internal CvxPropertySetProperty(string name, string value, CvxPropertyDefinitionType definitionType, ObjectId propertySetId)
        {
            Name = name ?? string.Empty;
            Value = value ?? string.Empty;
            Description = string.Empty;
            DefinitionType = definitionType;
            FormatId = ObjectId.Null;
            PsetIds = new List<ObjectId>();
            if (!propertySetId.IsNull) { PsetIds.Add(propertySetId); }
        }

        #endregion

        #region Public methods =====================================================================

        /// <summary>
        /// True when no search applies, or when the name and/or the value (as the search type
        /// asks) match the wildcard mask, ignoring case.
        /// </summary>
        internal bool IsPropertySetFilterMatch(string searchString, bool byName, bool byValue, bool byNameAndValue)
        {
            if (string.IsNullOrEmpty(searchString) || (!byName && !byValue && !byNameAndValue)) { return true; }
            var mask = CvxUtilities.RegexFromMask(searchString.ToLower());
            bool nameMatch = mask.IsMatch(Name.ToLower());
            bool valueMatch = mask.IsMatch((Value ?? string.Empty).ToLower());
            if (byNameAndValue) { return nameMatch || valueMatch; }
            if (byName) { return nameMatch; }
            return valueMatch;
        }

        /// <summary>
        /// One row in the order of the layout's applied property set columns.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle, bool isIndented)
        {
            int[] dataFields = lStyle.PropertySetDataColumns.AppliedIndexes;
            string[] strArr = new string[dataFields.Length];
            for (int i = 0; i < dataFields.Length; i++)
            {
                strArr[i] = this[dataFields[i], lStyle, isIndented];
            }
            return strArr;
        }

        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable)
        {
            DataColumnCollection dataCollection = lStyle.PropertySetDataColumns;
            int[] editableParameters = dataCollection.GetParameterIndexes(isEditable && IsEditable);
            return CvxListViewTools.CreateListViewItemForPropertySetProperty(this, pStyle, lStyle, dataCollection, editableParameters, imageIndex);
        }

        #endregion

        #region Private methods ====================================================================

        /// <summary>
        /// The icon of the kind of property: manual or automatic for plain values, else the kind
        /// of definition.
        /// </summary>
        private int imageIndex
        {
            get
            {
                switch (DefinitionType)
                {
                    case CvxPropertyDefinitionType.Anchor: return CvxIconIndexes.PropertyAnchor;
                    case CvxPropertyDefinitionType.Classification: return CvxIconIndexes.PropertyClassification;
                    case CvxPropertyDefinitionType.Formula: return CvxIconIndexes.PropertyFormula;
                    case CvxPropertyDefinitionType.Graphic: return CvxIconIndexes.PropertyGraphic;
                    case CvxPropertyDefinitionType.Location: return CvxIconIndexes.PropertyLocation;
                    case CvxPropertyDefinitionType.Project: return CvxIconIndexes.PropertyProject;
                    default: return IsAutomatic ? CvxIconIndexes.PropertyAutomatic : CvxIconIndexes.PropertyManual;
                }
            }
        }

        /// <summary>
        /// Columns shared with the property set rows: name, value, description, data type and
        /// kind of definition.
        /// </summary>
        private string this[int i, LayoutStyle lStyle, bool isIndented]
        {
            get
            {
                switch (i)
                {
                    case 0:
                        // The leading spaces set a property under its property set in the list.
                        return (isIndented ? "    " : string.Empty) + Name;
                    case 1:
                        return Value;
                    case 2:
                        return Description;
                    case 3:
                        return DataType.ToString();
                    case 4:
                        return DefinitionType.ToString();
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion
    }
}
