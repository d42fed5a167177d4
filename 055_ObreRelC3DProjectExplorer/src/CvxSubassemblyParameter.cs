using Autodesk.Aec.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary><para>
    /// Description: This class represents a CvxSubassemblyParameter object.
    /// </para></summary>
    internal class CvxSubassemblyParameter : IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// Primary Dispose function.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) only clears Violations. SuppressFinalize is called although this class
            // has no finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Internal Dispose function.
        /// </summary>
        /// <param name="disposing">bool value indicating whether the instance is being disposed from dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            //
            if (disposing)
            {
                // Violations is reset to empty, not null, so ViolationCount stays valid after
                // disposal.
                Violations = Array.Empty<string>();
            }
            //
            disposed = true;
        }
        internal string DisplayName { get; set; }
        internal string Description { get; set; }
        internal string Key { get; set; }
        internal string DisplayValue { get; set; }
        internal CvxParamAccessType Access { get; set; }
        internal CvxSubAssemblyParameterType ParameterType { get; set; }
        internal int TypeInfo { get; set; }
        internal uint EnumCount { get; set; }
        internal int DisplayOrder { get; set; }
        internal bool IsReadOnly { get; set; }
        /// <summary>
        /// A parameter is editable only if it is an input (Input or InputAndOutput) and is not
        /// read-only. Output-only parameters are never editable.
        /// </summary>
        internal bool IsEditable => (Access == CvxParamAccessType.Input || Access == CvxParamAccessType.InputAndOutput) && !IsReadOnly;
        /// <summary>
        /// Any access type other than these three is hidden from the lists and from export.
        /// </summary>
        internal bool IsDisplayed => Access == CvxParamAccessType.Input || Access == CvxParamAccessType.Output || Access == CvxParamAccessType.InputAndOutput;
        internal string[] Violations { get; set; }
        internal int ViolationCount { get => Violations.Length; }



        #region Comparison Functions

        /// <summary>
        /// Gets the DataColumnCollection object based on the base object type.
        /// </summary>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <returns>DataColumnCollection object.</returns>
        private static DataColumnCollection getDataColumns(LayoutStyle lStyle, CvxBaseObjectType baseObjectType) => baseObjectType == CvxBaseObjectType.Assembly ?
            lStyle.SubassemblyParameterDataColumns : 
            lStyle.BaseSubassemblyParameterDataColumns;

        #endregion



        /// <summary>
        /// Performs a deep copy of values in the list of violations. Passing this to a new instance (without calling
        /// this method) results in a shallow copy, which is bad because it allows changes to the cache (which presumably
        /// retains the un-updated object since the Id has not been changed) which then updates the original list of 
        /// CvxSubassembly objects. This should only be called when you need to create a new copy of the object for some
        /// reason with no proof that it will result in a cache update on the original.
        /// </summary>
        /// <returns>CvxSubassemblyParameter object with a deep copy of the original.</returns>
        internal CvxSubassemblyParameter Copy()
        {
            // The strings are copied into a new array, so the copy does not share its Violations
            // array with this instance.
            List<string> violations = new();
            foreach (string v in Violations)
            {
                violations.Add(v);
            }
            // The constructor sets ParameterType. The initializer then overwrites every other
            // default with this instance's values.
            return new CvxSubassemblyParameter(ParameterType)
            {
                DisplayName = DisplayName,
                TypeInfo = TypeInfo,
                EnumCount = EnumCount,
                Description = Description,
                Key = Key,
                DisplayValue = DisplayValue,
                Access = Access,
                DisplayOrder = DisplayOrder,
                IsReadOnly = IsReadOnly,
                Violations = violations.ToArray()
            };
        }



        #region Constructor and Initializer

        /// <summary>
        /// Constructor for the CvxSubassemblyParameter class.
        /// </summary>
        /// <param name="parameterType">CvxSubAssemblyParameterType enumerator value indicating the type of parameter.</param>
        internal CvxSubassemblyParameter(CvxSubAssemblyParameterType parameterType) => initialize(parameterType);

        /// <summary>
        /// Initializer function for the class.
        /// </summary>
        /// <param name="parameterType">CvxSubAssemblyParameterType enumerator value indicating the type of parameter.</param>
        private void initialize(CvxSubAssemblyParameterType parameterType)
        {
            // TypeInfo and ParameterType together decide the export data type of the value column.
            ParameterType = parameterType;
            TypeInfo = 0;
            EnumCount = 0;
            DisplayName = string.Empty;
            Description = string.Empty;
            Key = string.Empty;
            DisplayValue = string.Empty;
            IsReadOnly = false;
            // Violations starts as an empty array, so ViolationCount is 0 before any violation is
            // set.
            Violations = Array.Empty<string>();
        }

        #endregion


        #region String and ListView Tools

        /// <summary>
        /// Creates an array of string containing the properties of this instance.
        /// </summary>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <returns>An array of string containing the properties of this instance.</returns>
        internal string[] ToArray(LayoutStyle lStyle, CvxBaseObjectType baseObjectType)
        {
            //indexes
            int[] ai = getDataColumns(lStyle, baseObjectType).AppliedIndexes;
            // Both baseObjectType contexts use this single indexer. Only the column selection
            // differs between them.
            string[] arr = new string[ai.Length];
            for (int ii = 0; ii < ai.Length; ii++)
            {
                // ai[ii] is the column identifier. For example, AppliedIndexes {1, 0} gives
                // DisplayValue, then DisplayName.
                arr[ii] = this[ai[ii], lStyle]; //the this[] is the indexer below
            }
            //
            return arr;
        }



        /// <summary>
        /// Creates a ListViewItem instance of this object.
        /// </summary>
        /// <param name="pStyle">PreferencesStyle object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="isEditable">bool value indicating whether the item can be edited.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <returns>A ListViewItem instance of this object.</returns>
        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle, bool isEditable, CvxBaseObjectType baseObjectType)
        {
            DataColumnCollection dC = getDataColumns(lStyle, baseObjectType);

            // ToArray is called here with the same baseObjectType as the column collection, so
            // cells and headers match.
            return CvxListViewTools.CreateListViewItemForSubassemblyParameter(this, pStyle, dC, ToArray(lStyle, baseObjectType), isEditable);
        }



        /// <summary>
        /// Indexer to retrieve a value by index.
        /// </summary>
        /// <param name="i">int value indicating the index of the value to retrive.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        private string this[int i, LayoutStyle lStyle]
        {
            get
            {
                // The case numbers must match the parameter data column order.
                switch (i)
                {
                    //case obviously must match the ColumnOrderIndex
                    case 0: //Name
                        return this.DisplayName;
                    case 1: //DisplayValue
                        return this.DisplayValue;
                    case 2: //Description
                        return this.Description;
                    case 3: //AccessType
                        return CvxLocalize.SubassemblyParamAccessTypeEnumToText(this.Access, lStyle);
                    default:
                        // An unknown index gives an empty string instead of throwing.
                        return string.Empty;
                }
            }
        }

        #endregion



        #region JSON Serialization Functions

        /// <summary>
        /// Serializes this instance to JSON format.
        /// </summary>
        /// <param name="jsonWriter">Utf8JsonWriter object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="rStyle">ReportStyle object.</param>
        internal void ToJson(Utf8JsonWriter jsonWriter, CvxBaseObjectType baseObjectType, LayoutStyle lStyle, ReportStyle rStyle)
        {
            // The column set depends on the context. Assembly uses
            // SubassemblyParameterDataColumns, and anything else uses the base set.
            DataColumnCollection dC = getDataColumns(lStyle, baseObjectType);

            //skip everything if no columns are checked
            if (!dC.HasCheckedColumns)
            {
                return;
            }

            jsonWriter.WriteStartObject();
            foreach (int i in dC.AppliedIndexes)
            {
                // The applied index i is used directly as a position in DataColumns, and again as
                // the indexer key below.
                DataColumn dataColumn = dC.DataColumns[i];
                DataColumnValueType dataType = dataColumn.DataType;

                // Only the column whose ParameterIndex is 1 takes its data type from the
                // parameter's own type. The other columns keep their declared type.
                if ((baseObjectType == CvxBaseObjectType.Assembly && dataColumn.ParameterIndex == 1) ||
                    (baseObjectType == CvxBaseObjectType.Subassembly && dataColumn.ParameterIndex == 1))
                {
                    // The value column's type is worked out for each parameter. Two rows in the
                    // same column can therefore be exported as different types.
                    dataType = CvxUtilities.SubassemblyParameterTypeToDataColumnValueType(this.ParameterType, this.TypeInfo);
                }

                // The upper-case settings from the report style apply separately to the headers
                // and to the values.
                CvxJsonTools.WriteJsonPropertyPair(jsonWriter, dataColumn.LabelName, this[i, lStyle], dataType, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase);
            }

            jsonWriter.WriteEndObject();
        }

        #endregion



        #region XML Serialization Functions

        /// <summary>
        /// Serializes this instance to XML format.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter object.</param>
        /// <param name="baseObjectType">CvxBaseObjectType enumerator value indicating the type of object.</param>
        /// <param name="lStyle">LayoutStyle object.</param>
        /// <param name="rStyle">ReportStyle object.</param>
        internal void ToXml(XmlWriter xmlWriter, CvxBaseObjectType baseObjectType, LayoutStyle lStyle, ReportStyle rStyle)
        {
            DataColumnCollection dC = getDataColumns(lStyle, baseObjectType);

            //skip everything if no columns are checked
            if (!dC.HasCheckedColumns)
            {
                return;
            }
            //
            CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.SubassemblyParameter);
            foreach (int i in dC.AppliedIndexes)
            {
                DataColumn dataColumn = dC.DataColumns[i];
                DataColumnValueType dataType = dataColumn.DataType;

                if ((baseObjectType == CvxBaseObjectType.Assembly && dataColumn.ParameterIndex == 1) ||
                    (baseObjectType == CvxBaseObjectType.Subassembly && dataColumn.ParameterIndex == 1))
                {
                    // As in JSON, the value column's type is set for each parameter from
                    // ParameterType and TypeInfo.
                    dataType = CvxUtilities.SubassemblyParameterTypeToDataColumnValueType(this.ParameterType, this.TypeInfo);
                }

                // ObjectName becomes the element name and LabelName the label. An empty attribute
                // list is passed for each property.
                CvxXmlTools.WriteXmlPropertyPair(xmlWriter, dataColumn.ObjectName, dataColumn.LabelName, this[i, lStyle], dataType, lStyle, rStyle.ForceUpperCaseHeaderRows, rStyle.ForceUpperCase, new List<KeyValuePair<CvxXmlKey, string>>());
            }
            CvxXmlTools.WriteEndElement(xmlWriter);
        }

        #endregion

    }
}
