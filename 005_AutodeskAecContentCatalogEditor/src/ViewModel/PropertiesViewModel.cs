/*
 * Holds the attribute values of one part or connection point, keyed by column name, each paired
 * with its attribute definition, and exposes them as strings through the indexer. A set through
 * the indexer trims the input and skips unchanged values. It then validates through
 * PropertyDefinition and stores either the validated value or the old one. A successful change
 * raises PropertyDataChangedEvent, and a failed one can notify through the static
 * DataValidationedEvent. The manufacturer column with input "-1" raises
 * ReferenceDataDialogShownEvent instead of storing anything.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.Model;

namespace Autodesk.Aec.Content.CatalogEditor.ViewModel
{
    /// <summary>
    /// OldValue holds the previously stored string, and NewValue holds the trimmed input, not the
    /// validated value.
    /// </summary>
    public class PropertyDataChangedArgs
    {
        public PropertyDataChangedArgs(string properyName, string oldValue, string newValue)
        {
            ProperyName = properyName;
            OldValue = oldValue;
            NewValue = newValue;
        }
        public string OldValue
        {
            get;
            set;
        }

        public string NewValue
        {
            get;
            set;
        }

        public string ProperyName
        {
            get;
            set;
        }
    }

    public class DataValidationArgs
    {
        public DataValidationArgs(string warningMsg)
        {
            WaringMsg = warningMsg;
        }

        public string WaringMsg
        {
            get;
            private set;
        }
    }

    public class ReferenceDataDialogShowArgs
    {
        public ReferenceDataDialogShowArgs(string referenceDataDialogID)
        {
            ReferenceDataDialogID = referenceDataDialogID;
        }

        public string ReferenceDataDialogID
        {
            get;
            private set;
        }

    }


    public class PropertiesViewModel : UIContextBase
    {
        /// <summary>
        /// This event belongs to each instance. The two static events below are shared, so every
        /// instance raises them to the same subscribers.
        /// </summary>
        public event PropertyDataChanged PropertyDataChangedEvent;

        // "sender" reference the PropertiesViewModel, "e" presents the DataValidationArgs.
        public static event DataValidationed DataValidationedEvent;

        // "sender" reference the PropertiesViewModel, "e" presents the ReferenceDataDialog ID.
        public static event ReferenceDataDialogShown ReferenceDataDialogShownEvent;

        /// <summary>
        /// Keyed by ColumnName. A repeated column name in the definitions overwrites the earlier
        /// entry.
        /// </summary>
        Dictionary<String, PropertyDefinition> properties;

        private bool isDisablePropertyChanged;

        /// <summary>
        /// Creates one entry per attribute definition and reads each value from the part by column
        /// name.
        /// </summary>
        public PropertiesViewModel(CaMgdPart part, CaMgdPartAttributeDefinitionCollection partAttributes)
        {
            properties = new Dictionary<String, PropertyDefinition>();
            for (int i = 0; i < partAttributes.Size; ++i)
            {
                properties[partAttributes[i].ColumnName] = new PropertyDefinition(partAttributes[i], part[partAttributes[i].ColumnName]);
            }
        }

        public PropertiesViewModel(CaMgdConnectionPoint connectionPoint, CaMgdPartAttributeDefinitionCollection partAttributes)
        {
            properties = new Dictionary<String, PropertyDefinition>();
            for (int i = 0; i < partAttributes.Size; ++i)
            {
                properties[partAttributes[i].ColumnName] = new PropertyDefinition(partAttributes[i], connectionPoint[partAttributes[i].ColumnName]);
            }
        }

        /// <summary>
        /// Only stored here. PartViewModel reads it to decide whether to forward change events.
        /// </summary>
        public bool IsDisablePropertyChanged
        {
            get
            {
                return isDisablePropertyChanged;
            }

            set
            {
                isDisablePropertyChanged = value;
            }
        }

        public bool IsShowValidateDialog
        {
            get;
            set;
        }

        public PropertyDefinition GetPropertyDefinition(string key)
        {
            return properties.ContainsKey(key) ? properties[key] : null;
        }

        /// <summary>
        /// Returns an empty string for an unknown key or a null value. An entry with a definition
        /// is formatted by attribute type, and one without a definition uses AsString.
        /// </summary>
        public String this[String key]
        {
            get
            {
                if (properties.ContainsKey(key) && !properties[key].ColumnValue.IsNull())
                {
                    if (properties[key].Definition != null)
                    {
                        return EditorHelper.CaMgdContentValueToString(properties[key].ColumnValue, properties[key].Definition.AttributeType);
                    }
                    else
                    {
                        return properties[key].ColumnValue.AsString();
                    }
                }

                return String.Empty;
            }

            set
            {
                if (!properties.ContainsKey(key) || properties[key].Definition == null)
                {
                    // An unknown key gets an entry with no definition. The getter then uses
                    // AsString, and a later set replaces the entry in the same way.
                    properties[key] = new PropertyDefinition(null, new CaMgdContentValue(value));
                }
                else
                {
                    var pd = properties[key];
                    // Null or empty input is kept as it is. Anything else is trimmed.
                    String newValue = String.IsNullOrEmpty(value) ? value : value.Trim();
                    String oldValue = pd.ColumnValue.AsString();
                    // The old value is read through the getter, so the input is compared with the
                    // formatted display text. For example, " 12 " against a displayed "12" counts
                    // as no change.
                    String oldDispValue = this[key];

                    // The manufacturer column with input "-1" raises the dialog event and returns
                    // without validating or storing anything.
                    if (String.Equals(pd.Definition.ColumnName, ConstStringDefinition.FIDMANUFACTURER_COL, StringComparison.Ordinal) &&
                        String.Equals(value, "-1", StringComparison.Ordinal))
                    {
                        if (ReferenceDataDialogShownEvent != null)
                        {
                            ReferenceDataDialogShownEvent(this, new ReferenceDataDialogShowArgs(ConstStringDefinition.MANUFACTURER_DIALOG_ID));
                        }

                        return;
                    }

                    // Unchanged input returns early, with null and empty treated as equal.
                    if (String.Equals(newValue, oldDispValue, StringComparison.Ordinal) ||
                        (String.IsNullOrEmpty(oldDispValue) && String.IsNullOrEmpty(newValue)))
                    {
                        return;
                    }

                    // Only the last registered handler is called, and only when
                    // IsShowValidateDialog is true. The stored value is then reset to its old raw
                    // string.
                    if (!pd.Validate(newValue))
                    {
                        if (IsShowValidateDialog && DataValidationedEvent != null)
                        {
                            // use the lastly-registered event to show message box to remind user input invalide data.
                            System.Delegate[] dels = DataValidationedEvent.GetInvocationList();
                            if (dels.Length > 0)
                            {
                                DataValidationed ev = dels.GetValue(dels.Length - 1) as DataValidationed;
                                ev(this, new DataValidationArgs(pd.LastError));
                            }
                        }

                        pd.ColumnValue.Reset(oldValue, true);
                    }
                    else
                    {
                        // The stored value is ValidatedValue, which may differ from the input.
                        String validValue = pd.ValidatedValue;
                        pd.ColumnValue.Reset(validValue, true);

                        //fire event
                        if (PropertyDataChangedEvent != null)
                            PropertyDataChangedEvent(this, new PropertyDataChangedArgs(key, oldValue, newValue));
                    }
                }
            }
        }
    }
}
