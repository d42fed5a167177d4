/*
 * Holds one property set attached to an object, together with the properties shown for it, and
 * turns it into rows for the list view and for JSON and XML reports. ToArray fills only the name
 * and description columns of the set's own row. Each property supplies its own row through its own
 * ToArray, unindented in reports. ToJson and ToXml both write the set row first and then a nested
 * array of property rows, and both take those properties from getFilteredProperties, so the two
 * formats list the same properties. After Dispose the set holds an empty property list and null
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml;
using Autodesk.AutoCAD.DatabaseServices;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A property set attached to an object, with its visible properties in display order.
    /// </summary>
    internal class CvxPropertySet : IDisposable
    {
        #region Miscellaneous ======================================================================

        /// <summary>
        /// Set once cleanup has run, so a second Dispose call returns at once.
        /// </summary>
        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path touches the properties and ids; when disposing is false, only
        /// the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // Each owned property is disposed before the list is swapped for a new empty one,
                // so later report or list calls meet no disposed items and write an empty property
                // array.
                foreach (var property in Properties) { property.Dispose(); }
                Properties = new List<CvxPropertySetProperty>();
                Id = ObjectId.Null;
                DefinitionId = ObjectId.Null;
            }

            disposed = true;
        }

        #endregion

        #region Public properties ==================================================================

        /// <summary>
        /// The name of the property set definition.
        /// </summary>
        internal string Name { get; set; }

        /// <summary>
        /// Starts empty rather than null, because the set row writes it as is.
        /// </summary>
        internal string Description { get; set; }

        /// <summary>
        /// The property set object attached to the entity.
        /// </summary>
        internal ObjectId Id { get; set; }

        internal ObjectId DefinitionId { get; set; }
        /// <summary>
        /// Never null: the constructor and Dispose both leave a list in place.
        /// getFilteredProperties returns this very list when nothing is filtered.
        /// </summary>
        internal List<CvxPropertySetProperty> Properties { get; set; }
        /// <summary>
        /// Both flags start true in the constructor.
        /// </summary>
        internal bool IsVisible { get; set; }
        internal bool IsWriteable { get; set; }

        #endregion

        #region Constructor ========================================================================

        internal CvxPropertySet(string name, ObjectId id, ObjectId definitionId)
        {
            // A null name is stored as empty, so the set row never carries null in its name
            // column.
            Name = name ?? string.Empty;
            Description = string.Empty;
            Id = id;
            DefinitionId = definitionId;
            Properties = new List<CvxPropertySetProperty>();
            IsVisible = true;
            IsWriteable = true;
        }

        #endregion

        #region Public methods =====================================================================

        /// <summary>
        /// The set's own row in the property set columns: its name and description.
        /// </summary>
        internal string[] ToArray(LayoutStyle lStyle)
        {
            // AppliedIndexes lists column ids in display order, and the row gets one entry per id.
            // For example, ids [2, 0, 1] give [Description, Name, ""].
            int[] dataFields = lStyle.PropertySetDataColumns.AppliedIndexes;
            string[] strArr = new string[dataFields.Length];
            for (int i = 0; i < dataFields.Length; i++)
            {
                switch (dataFields[i])
                {
                    case 0: strArr[i] = Name; break;
                    case 2: strArr[i] = Description; break;
                    // Ids other than 0 and 2 are property columns, such as value, data type and
                    // kind of definition, and stay empty in the set's own row.
                    default: strArr[i] = string.Empty; break;
                }
            }
            return strArr;
        }

        internal ListViewItem ToListViewItem(PreferencesStyle pStyle, LayoutStyle lStyle)
        {
            return CvxListViewTools.CreateListViewItemForPropertySet(this, pStyle, lStyle, lStyle.PropertySetDataColumns);
        }

        /// <summary>
        /// Writes the set as one object holding its row and an array of its properties. With a
        /// search by property name or value only the matching properties are written; a search by
        /// set name was already applied by the caller and keeps every property.
        /// </summary>
        internal void ToJson(Utf8JsonWriter jsonWriter, LayoutStyle lStyle, ReportStyle rStyle, string searchString, bool isFilterBySet, bool isFilterByName, bool isFilterByValue, bool isFilterByNameAndValue)
        {
            jsonWriter.WriteStartObject();
            // The set row is written as the object's own fields, ahead of the nested property
            // array.
            CvxJsonTools.WriteJsonDataRow(jsonWriter, lStyle.PropertySetDataColumns, this.ToArray(lStyle), rStyle, lStyle);

            jsonWriter.WritePropertyName(CvxJsonTools.GetJsonKeyString(CvxJsonKey.PropertySetValues));
            jsonWriter.WriteStartArray();
            // The filter is evaluated lazily here, so each call runs the property matches again.
            foreach (var property in getFilteredProperties(searchString, isFilterBySet, isFilterByName, isFilterByValue, isFilterByNameAndValue))
            {
                jsonWriter.WriteStartObject();
                // isIndented is false, so report rows carry no leading spaces before property
                // names.
                CvxJsonTools.WriteJsonDataRow(jsonWriter, lStyle.PropertySetDataColumns, property.ToArray(lStyle, false), rStyle, lStyle);
                jsonWriter.WriteEndObject();
            }
            jsonWriter.WriteEndArray();

            jsonWriter.WriteEndObject();
        }

        /// <summary>
        /// The XML form of ToJson, with the same filter rule.
        /// </summary>
        internal void ToXml(XmlWriter xmlWriter, LayoutStyle lStyle, ReportStyle rStyle, string searchString, bool isFilterBySet, bool isFilterByName, bool isFilterByValue, bool isFilterByNameAndValue)
        {
            CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.PropertySet);
            // Mirrors ToJson: the set row first, then a wrapping array element with one element
            // per filtered property.
            CvxXmlTools.WriteXmlDataRow(xmlWriter, lStyle.PropertySetDataColumns, this.ToArray(lStyle), rStyle, lStyle);

            CvxXmlTools.WriteArrayStartElement(xmlWriter, CvxXmlKey.PropertySetValues);
            foreach (var property in getFilteredProperties(searchString, isFilterBySet, isFilterByName, isFilterByValue, isFilterByNameAndValue))
            {
                CvxXmlTools.WriteStartElement(xmlWriter, CvxXmlKey.PropertySetValue);
                CvxXmlTools.WriteXmlDataRow(xmlWriter, lStyle.PropertySetDataColumns, property.ToArray(lStyle, false), rStyle, lStyle);
                CvxXmlTools.WriteEndElement(xmlWriter);
            }
            CvxXmlTools.WriteArrayEndElement(xmlWriter);

            CvxXmlTools.WriteEndElement(xmlWriter);
        }

        #endregion

        #region Private methods ====================================================================

        private IEnumerable<CvxPropertySetProperty> getFilteredProperties(string searchString, bool isFilterBySet, bool isFilterByName, bool isFilterByValue, bool isFilterByNameAndValue)
        {
            // A set-name search has already accepted the whole set, and an empty search filters
            // nothing, so the full list is returned. For example, isFilterBySet with "pipe*" keeps
            // every property.
            if (isFilterBySet || string.IsNullOrEmpty(searchString)) { return Properties; }
            // Otherwise each property tests its own name and/or value against the search,
            // following the flags passed through.
            return Properties.Where(x => x.IsPropertySetFilterMatch(searchString, isFilterByName, isFilterByValue, isFilterByNameAndValue));
        }

        #endregion
    }
}
