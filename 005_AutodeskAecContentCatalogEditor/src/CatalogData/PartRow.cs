/*
 * Describes the columns of a catalog part table for the editor UI. PartRowDefinition holds an
 * ordered list of column view models without repeats, looked up by position or by DefID. Each
 * PartColumnDefinitionViewModel wraps one managed attribute definition. Its constructor maps the
 * attribute type to a UI data type, builds drop-down options for boolean and reference-key columns
 * through the catalog mediator, and appends the unit to the display name. Input validation is
 * delegated to a PropertyDefinition built from the attribute's default value.
 */
using System.Collections.Generic;
using System;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.DataValidation;
using Autodesk.Aec.Content.CatalogEditor.Model;

namespace Autodesk.Aec.Content.CatalogEditor.CatalogData
{
    public class PartRowDefinition
    {
        #region Private Fields

        private List<PartColumnDefinitionViewModel> _rowAttributes = new List<PartColumnDefinitionViewModel>();

        #endregion

        #region Public Methods

        public int Count
        {
            get { return _rowAttributes.Count; }
        }

        /// <summary>
        /// Returns the live list, so items added through it skip the duplicate check that the Set
        /// and Add methods apply.
        /// </summary>
        public List<PartColumnDefinitionViewModel> Columns
        {
            get { return _rowAttributes; }
        }

        public PartColumnDefinitionViewModel this[int index]
        {
            get
            {
                // Indexes at or past Count yield null; a negative index still reaches the list and
                // throws ArgumentOutOfRangeException.
                if (index < _rowAttributes.Count)
                    return _rowAttributes[index];
                else
                    return null;
            }
        }

        public PartColumnDefinitionViewModel this[string colDefId]
        {
            get
            {
                // Linear, ordinal, case-sensitive match on DefID; the first match wins and an
                // unknown id yields null.
                foreach (PartColumnDefinitionViewModel item in _rowAttributes)
                {
                    if (string.Equals(colDefId, item.DefID))
                        return item;
                }
                return null;
            }
        }

        

        public void SetPartColumnDefnition(List<PartColumnDefinitionViewModel> attrs)
        {
            foreach (PartColumnDefinitionViewModel attr in attrs)
            {
                // Contains uses the element's Equals, so an item already present is skipped and
                // the order of first insertion is kept.
                if (!_rowAttributes.Contains(attr))
                    _rowAttributes.Add(attr);
            }
        }

        public void AddPartColumnDefnition(PartColumnDefinitionViewModel attr)
        {
            if (!_rowAttributes.Contains(attr))
                _rowAttributes.Add(attr);
        }

        #endregion
    }

    public class PartColumnDefinitionViewModel : UIContextBase, IInputValidation, IFormattable
    {  
        private string _industryType;
        private string _partType;

        private string _displayName;

        private CaMgdPartAttributeDefinition _mgdAttrDef;
        private PropertyDefinition _mgdAttrPropDef;

        CatalogMediator _catalogMediator;

        private List<PropertyReferenceData> _selectItems = new List<PropertyReferenceData>();

        public PartColumnDefinitionViewModel(CaMgdPartAttributeDefinition mgdAttrDef,
            CatalogMediator catalogMediator,
            string industryType = "",
            string partType = "")
        {
            _industryType = industryType;
            _partType = partType;
            _mgdAttrDef = mgdAttrDef;
            _mgdAttrPropDef = new PropertyDefinition(_mgdAttrDef, _mgdAttrDef.DefaultValue);
            _catalogMediator = catalogMediator;
            
            // The type mapping must run first because the boolean and reference-key steps below
            // inspect and overwrite DataType.
            CaMgdDataTypeToUIDataType(_mgdAttrDef.AttributeType);
            if (DataType == UIDataType.DATA_BOOLEAN)
            {
                // Booleans are shown as a pick list. Non-required columns get a blank entry with a
                // null ID, then "True" and "False" follow, each using the same string as ID and
                // text.
                DataType = UIDataType.DATA_LIST;
                if (!_mgdAttrDef.IsRequired)
                {
                    _selectItems.Add(new PropertyReferenceData(null, string.Empty));
                }
                _selectItems.Add(new PropertyReferenceData(true.ToString(), true.ToString()));
                _selectItems.Add(new PropertyReferenceData(false.ToString(), false.ToString()));
            }
            // Runs after the boolean block, so a boolean reference-key column ends up with only
            // the mediator's values, because the refresh clears the list.
            if (mgdAttrDef.IsReferenceKey)
            {
                RefreshReferenceValues();            
            }

            string unitString = _catalogMediator.GetUnitString(_mgdAttrDef.Unit);
            // Example: DisplayName "Length" with unit string "mm" becomes "Length (mm)"; a null or
            // empty unit string leaves the name unchanged.
            if (!string.IsNullOrEmpty(unitString))
            {
                _displayName = _mgdAttrDef.DisplayName + " (" + unitString + ")";
            }
            else
            {
                _displayName = _mgdAttrDef.DisplayName;
            }
        }

        public override string ToString()
        {
            return ToString("", null);
        }

        /// <summary>
        /// Only the "*" format changes the text, prefixing required columns, e.g. "* Length (mm)".
        /// Any other format, including the empty one ToString() passes, returns DisplayName.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            string displayString = DisplayName;
            switch (format)
            {
                case "*":
                    if (IsRequired)
                    {
                        displayString = string.Format("* {0}", DisplayName);
                    }
                    break;
            }            
            return displayString;
        }

        public CaMgdPartAttributeDefinition CaMgdPartAttributeDefinition
        {
            get { return _mgdAttrDef; }
        }

        /// <summary>
        /// Tab-joined key. It is Name alone, or Name\tIndustry when only the industry type is set.
        /// Whenever a part type is set it is Name\tIndustry\tPart, even with an empty industry,
        /// giving Name\t\tPart.
        /// </summary>
        public string DefID
        {
            get
            {
                if(string.IsNullOrEmpty(_partType))
                {
                    if(string.IsNullOrEmpty(_industryType))
                    {
                        return string.Format("{0}",Name);
                    }
                    else
                    {
                        return string.Format("{0}\t{1}", Name, _industryType);
                    }
                }
                else
                {
                    return string.Format("{0}\t{1}\t{2}", Name, _industryType, _partType);    
                }
            }
        }
        public String Name
        {
            get { return _mgdAttrDef.ColumnName; }
        }

        public string TableName
        {
            get { return _mgdAttrDef.TableName; }
        }

        public string DisplayName
        {
            get { return _displayName; }
        }

        public string Tooltip
        {
            get { return _mgdAttrDef.Description; }
        }

        public CaMgdContentValue DefaultValue
        {
            get { return _mgdAttrDef.DefaultValue; }
        }

        public UIDataType DataType
        {
            get;
            private set;
        }

        public Boolean IsRequired
        {
            get { return _mgdAttrDef.IsRequired; }
        }

        public Boolean IsReadOnly
        {
            get {
                // The part family name column is always read-only, whatever the attribute
                // definition says.
                if(string.Equals(_mgdAttrDef.ColumnName, ConstStringDefinition.PARTFAMILYNAME_COL))
                {
                    return true;
                }
                return _mgdAttrDef.IsReadOnly; 
            }
        }

        public List<PropertyReferenceData> SelectOptions
        {
            get { return _selectItems; }
        }

        public String GetReferenceData(string value)
        {
            // Maps a stored ID back to its display text with an exact ordinal match. A null value
            // matches the blank entry and returns an empty string; non-list columns and unknown
            // IDs return null.
            if (DataType == UIDataType.DATA_LIST)
            {
                foreach (PropertyReferenceData selectItem in _selectItems)
                {
                    if (string.Equals(value, selectItem.ID, StringComparison.Ordinal))
                    {
                        return selectItem.ReferenceData;
                    }
                }
            }
            return null;
        }

        public void RefreshReferenceValues()
        {
            // Rebuilds the options from scratch so repeated refreshes do not duplicate entries;
            // DataType becomes a list even if the mapping chose a number or string type.
            _selectItems.Clear();
            DataType = UIDataType.DATA_LIST;
            if (!_mgdAttrDef.IsRequired)
            {
                _selectItems.Add(new PropertyReferenceData(null, string.Empty));
            }

            Dictionary<int, string> referenceItems = _catalogMediator.GetReferenceValues(_mgdAttrDef);
            foreach (KeyValuePair<int, string> referenceItem in referenceItems)
            {
                // Integer keys are stored as decimal strings, e.g. key 12 becomes ID "12", so
                // GetReferenceData must be called with that text.
                _selectItems.Add(new PropertyReferenceData(referenceItem.Key.ToString(), referenceItem.Value));
            }

            if (string.Equals(Name, ConstStringDefinition.FIDMANUFACTURER_COL))
            {
                // For the manufacturer column an extra "-1" entry is appended last, after the
                // mediator's values.
                _selectItems.Add(new PropertyReferenceData("-1", Properties.Resources.FidManufacturOpenEditItem));
            }
        }        

        private void CaMgdDataTypeToUIDataType(CaMgdContentAttributeType attrType)
        {
            switch (attrType)
            {
                case CaMgdContentAttributeType.DOUBLE:
                    DataType = UIDataType.DATA_DOUBLE;
                    break;
                case CaMgdContentAttributeType.INTEGER:
                    DataType = UIDataType.DATA_INT;
                    break;
                case CaMgdContentAttributeType.BOOLEAN:
                    DataType = UIDataType.DATA_BOOLEAN;
                    break;
                default:
                    // Every other attribute type is edited as plain text.
                    DataType = UIDataType.DATA_STRING;
                    break;
            }
        }

        #region IInputValidation

        /// <summary>
        /// Validate, ValidatedValue and LastError all go to the same PropertyDefinition instance
        /// created in the constructor.
        /// </summary>
        public Boolean Validate(String value)
        {
            return _mgdAttrPropDef.Validate(value);
        }

        public String ValidatedValue
        {
            get { return _mgdAttrPropDef.ValidatedValue;}
        }

        public String LastError
        {
            get { return _mgdAttrPropDef.LastError; }
        }

        #endregion
    }
}
