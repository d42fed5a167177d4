using Autodesk.Aec.Content.CatalogEditor.CatalogData;
using Autodesk.Aec.Content.CatalogEditor.Common;
using Autodesk.Aec.Content.CatalogEditor.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Autodesk.Aec.Content.CatalogEditor.EditReference.ViewModel
{
    /// <summary>
    ///  Data bindable class for representing a single display row in a table
    /// </summary>
    public class RowViewModel : UIContextBase
    {
        /// <summary>
        /// This is shared with the owning table. Values are keyed by column DefID, and the first
        /// column is taken as the row id.
        /// </summary>
        ObservableCollection<PartColumnDefinitionViewModel> _columns;
        private Dictionary<string, string> _values = new Dictionary<string, string>();
        private CatalogViewModel _catalogViewModel;
        /// <summary>
        /// Constructor of RowViewModel
        /// </summary>
        /// <param name="columns">PartColumnDefinitionViewModel</param>
        /// <param name="catalogViewModel">the catalog view model</param>
        public RowViewModel(ObservableCollection<PartColumnDefinitionViewModel> columns, CatalogViewModel catalogViewModel)
        {
            _catalogViewModel = catalogViewModel;
            _columns = columns;
        }

        /// <summary>
        /// Event that is raised when the cell has been modified.; 
        /// </summary>
        public event EventHandler ModifyCellEvent;
        /// <summary>
        /// Event that is raised when the data validation failed
        /// </summary>
        public static event DataValidationed DataValidationedEvent;
        /// <summary>
        /// Get or set the single data row ID.
        /// </summary>
        public int ID
        {
            get
            {
                NumberFormatInfo numInfo = CultureInfo.CurrentCulture.NumberFormat;
                int id;
                // The value is parsed with the current culture. A non-numeric value, such as the
                // "*" placeholder on inserted rows, yields 0. This throws if the first column has
                // no value yet.
                bool isOk = Int32.TryParse(_values[_columns[0].DefID], NumberStyles.Any, numInfo, out id);
                if (!isOk)
                {
                    return 0;
                }
                return id;
            }
        }

        /// <summary>
        /// Gets or sets the value corresponding to the specified column title.;
        /// </summary>
        /// <remarks>
        /// This property is invoked by the appropriate data-type editor.;
        /// </remarks>
        /// <param name="coldefId">The column id of a cell in the row.</param>
        /// <returns>The value of the referenced cell in the current row.;</returns>
        public string this[string coldefId]
        {
            get
            {
                if (_values.ContainsKey(coldefId))
                    return _values[coldefId];
                return null;
            }
            set
            {
                // The first assignment for a column only stores the value, with no validation,
                // status change or event; this is how rows are filled. Later assignments are
                // validated.
                if (_values.ContainsKey(coldefId))
                {
                    if (VerifyCellInput(value, coldefId))
                    {
                        _values[coldefId] = value;
                        EditStatus = EditStatus.Update;
                    }
                    else
                    {
                        // Only the last subscribed handler is told about the failure, with a null
                        // message. The rejected value is not stored, but ModifyCellEvent still
                        // fires so the grid shows the old value again.
                        if (DataValidationedEvent != null)
                        {
                            Delegate[] del = DataValidationedEvent.GetInvocationList();
                            if (del.Length != 0)
                            {
                                DataValidationed dataValidHandle = del.GetValue(del.Length - 1) as DataValidationed;
                                dataValidHandle(this, new DataValidationArgs(null));
                            }
                        }
                    }
                    if (ModifyCellEvent != null)
                    {
                        ModifyCellEvent(this, new EventArgs());
                    }
                }
                else
                {
                    _values.Add(coldefId, value);
                }
            }
        }

        /// <summary>
        /// Get or set the edit status for current table.
        /// </summary>
        public EditStatus EditStatus
        {
            get
            {
                return _editStatus;
            }
            set
            {
                // Delete always wins. Once a row is Insert, no other status replaces it, so
                // editing a new row keeps it an insert.
                if (value == EditStatus.Delete)
                {
                    _editStatus = value;
                }
                else
                {
                    if (_editStatus != EditStatus.Insert)
                    {
                        _editStatus = value;
                    }
                }
            }
        }

        /// <summary>
        /// Verifies whether the specified value is valid for the cell corresponding to the column ID.
        /// </summary>
        /// <param name="inputText">the value to check</param>
        /// <param name="colDefId"> The ColDefId of the cell</param>
        /// <returns>True if the value is valid; false otherwise.;</returns>
        private Boolean VerifyCellInput(string inputText, string colDefId)
        {

            // FId and Id are not checked because new rows hold a "*" placeholder there.
            if (String.Equals(colDefId, CaMgdSchemaConstants.FId, StringComparison.Ordinal) ||
                String.Equals(colDefId, CaMgdSchemaConstants.Id, StringComparison.Ordinal))
            {
                return true;
            }

            Boolean verificationPassed = false;
            CaMgdPartAttributeDefinition attrDef = null;
            foreach (PartColumnDefinitionViewModel columnInfo in _columns)
            {
                if (String.Equals(columnInfo.DefID, colDefId, StringComparison.Ordinal))
                {
                    attrDef = columnInfo.CaMgdPartAttributeDefinition;
                    break;
                }
            }
            // A column id not found among the columns is rejected.
            if (attrDef == null)
            {
                return verificationPassed;
            }
            CaMgdContentAttributeType type = attrDef.AttributeType;
            // Emptiness is decided before any parsing: empty is rejected for required columns and
            // accepted for optional ones.
            if (attrDef.IsRequired)
            {
                    if (String.IsNullOrEmpty(inputText))
                    {
                        return false;
                    }
            }
            else
            {
                    if (String.IsNullOrEmpty(inputText))
                    {
                        return true;
                    }
            }
            NumberFormatInfo numInfo = CultureInfo.CurrentCulture.NumberFormat;
            switch (type)
            {
                case CaMgdContentAttributeType.kCaMgdDouble:
                    double value;
                    // NumberStyles.Any with the current culture accepts grouping, currency and
                    // exponents; "1,5" passes under a comma-decimal culture.
                    verificationPassed = double.TryParse(inputText, NumberStyles.Any, numInfo, out value);
                    break;

                case CaMgdContentAttributeType.kCaMgdInteger:
                    int valI;
                    verificationPassed = Int32.TryParse(inputText, NumberStyles.Any, numInfo, out valI);
                    break;

                case CaMgdContentAttributeType.kCaMgdBoolean:
                    bool valB;
                    // Only "True" or "False" pass, in any case and with surrounding white space.
                    verificationPassed = Boolean.TryParse(inputText, out valB);
                    break;

                // Other types, such as strings, are accepted as they are.
                default:
                    verificationPassed = true;
                    break;
            }
            return verificationPassed;
        }

        /// <summary>
        /// save the EditStatus of current
        /// </summary>
        private EditStatus _editStatus = EditStatus.NoneEdit;
    }
}
