/*
 * Pairs an attribute definition with its content value and delegates input checks to a validator
 * that InputValidationFactory picks from the definition. When no validator is created, every value
 * passes, and ValidatedValue and LastError return empty strings.
 */
using Autodesk.Aec.Content.CatalogEditor.DataValidation;
using Autodesk.Aec.Content.CatalogEditor.Properties;

namespace Autodesk.Aec.Content.CatalogEditor.Model
{
    /// <summary>
    /// Represents data of attribute definition within it's column.
    /// </summary>
    public class PropertyDefinition
    {
        #region Fields

        private IInputValidation _inputValidator = null;

        #endregion

        public bool Validate(string value)
        {
            return _inputValidator == null || _inputValidator.Validate(value);
        }

        public string ValidatedValue
        {
            get
            {
                return (_inputValidator == null) ? string.Empty : _inputValidator.ValidatedValue;
            }
        }

        public string LastError
        {
            get
            {
                return (_inputValidator == null) ? string.Empty : _inputValidator.LastError;
            }
        }

        public CaMgdPartAttributeDefinition Definition { get; private set; }

        public CaMgdContentValue ColumnValue { get; private set; }

        /// <summary>
        /// Property definition item constructor.
        /// </summary>
        /// <param name="attrDefinition"></param>
        /// <param name="value"></param>
        public PropertyDefinition(CaMgdPartAttributeDefinition attrDefinition, CaMgdContentValue value)
        {
            Definition = attrDefinition;
            ColumnValue = value;

            // The validator is created once per instance, so Validate, ValidatedValue and
            // LastError all work with that same object.
            _inputValidator = InputValidationFactory.CreateInputValidator(attrDefinition);
        }
    }
}
