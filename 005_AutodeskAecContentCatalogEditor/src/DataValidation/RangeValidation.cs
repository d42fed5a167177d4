using Autodesk.Aec.Content.CatalogEditor.Properties;

namespace Autodesk.Aec.Content.CatalogEditor.DataValidation
{
    /// <summary>
    /// Adds an inclusive lower and upper bound to the precision check. Size and precision default
    /// to 0.
    /// </summary>
    class RangeValidation : PrecisionValidataion
    {
        protected double _lowerLimit;
        protected double _upperLimit;
        string _outOfRangeError;
        public RangeValidation(bool required, double lowerLimit, double upperLimit, uint size = 0, uint precision = 0)
            : base(required, size, precision)
        {
            this._lowerLimit = lowerLimit;
            this._upperLimit = upperLimit;

            // The message is formatted once with the limits, so changing the limits after
            // construction would leave it stale. Its {0}, the entered value, is kept for Validate to fill.
            this._outOfRangeError = string.Format(Resources.MsgOutOfRangeErrorFormat, "{0}", this._lowerLimit, this._upperLimit);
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

            // _validVal was set by the base Validate, so this check only holds after the base call
            // succeeded on a non-empty value.
            if (_validVal < _lowerLimit || _validVal > _upperLimit)
            {
                this._lastError = string.Format(_outOfRangeError, value);
                // On failure the value is clamped to the nearer limit, so a caller can offer it as
                // a correction.
                if (_validVal < _lowerLimit)
                    _validVal = _lowerLimit;
                else
                    _validVal = _upperLimit;
                return false;
            }
            return true;
        }
    }
}
