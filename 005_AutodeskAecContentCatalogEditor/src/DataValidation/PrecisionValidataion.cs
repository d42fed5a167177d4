/*
 * Validates numeric text after the base required check. It parses the value in the current
 * culture, reformats it with a fixed number of decimals in the invariant culture, and rejects it
 * when the text is longer than size plus room for the decimal point and sign. The parsed, rounded
 * value stays in _validVal so that subclasses such as RangeValidation can check it further.
 */
using System.Globalization;
using Autodesk.Aec.Content.CatalogEditor.Properties;

namespace Autodesk.Aec.Content.CatalogEditor.DataValidation
{
    class PrecisionValidataion : RequiredValidation
    {
        protected uint _size;
        protected uint _precision;
        string _precisionError;
        string _formatString;
        protected double _validVal;
        public PrecisionValidataion(bool required, uint size, uint precision)
            : base(required)
        {
            this._size = size;
            this._precision = precision;
            this._precisionError = Resources.MsgPrecisionErrorFormat;
            _formatString = string.Format("f{0}", precision);
        }
        /// <summary>
        /// Validate a data type
        /// </summary>
        public override bool Validate(string value)
        {
            if (!base.Validate(value))
                return false;

            if (string.IsNullOrEmpty(value))
                return true;

            if (!double.TryParse(value, NumberStyles.Any, NumberFormatInfo.CurrentInfo, out _validVal))
            {
                this._lastError = Resources.MsgInvalidDouble;
                return false;
            }

            _validValue = _validVal.ToString(_formatString, CultureInfo.InvariantCulture);

            //"+2" means "." and potential "-" in the string;  "+1" means just "." in he string.
            uint maxStringLen = _validVal > 0 ? _size + 1 : _size + 2;
            if (_validValue.Length > maxStringLen)
            {
                this._lastError = _precisionError;
                return false;
            }

            //this will cause the decimal point to format the string according to local settings.
            _validVal = double.Parse(_validValue, CultureInfo.InvariantCulture);
            return true;
        }
    }
}
