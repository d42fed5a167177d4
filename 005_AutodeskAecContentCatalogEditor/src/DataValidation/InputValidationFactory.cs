/*
 * Builds an input validator for a part attribute definition, choosing it by attribute type:
 * doubles get a range check whose bounds depend on the measuring unit, integers a digit-count
 * check, strings a length check, booleans a parse check, and any other type only the required
 * check. Every validator derives from RequiredValidation, and each subclass calls the base
 * Validate first, so empty input on a required attribute is rejected before any type-specific
 * check. Callers call Validate, then read LastError on failure or ValidatedValue on success; each
 * call clears LastError first.
 */
using Autodesk.Aec.Content.CatalogEditor.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Aec.Content.CatalogEditor.DataValidation
{
    public class InputValidationFactory
    {
        public static IInputValidation CreateInputValidator(CaMgdPartAttributeDefinition pad)
        {
            // A null definition yields a null validator, so callers must handle a null result.
            if (pad == null)
                return null;

            switch (pad.AttributeType)
            {
                case CaMgdContentAttributeType.kCaMgdDouble:
                    {
                        double limitLower, limitUpper;

                        // The bounds come from the unit, e.g. a length attribute gets
                        // double.MinValue to double.MaxValue and a Celsius temperature gets
                        // -273.15 to double.MaxValue.
                        GetUnitLimits(pad.UnitType, pad.Unit, out limitLower, out limitUpper);

                        return new RangeValidation(pad.IsRequired, limitLower, limitUpper, 20, 8);
                    }
                case CaMgdContentAttributeType.kCaMgdInteger:
                    // Integers are limited to 10 digits, with one extra character allowed for a
                    // minus sign (see SizeValidataion).
                    return new SizeValidataion(pad.IsRequired, 10);

                case CaMgdContentAttributeType.kCaMgdString:
                    // Strings are capped at 255 characters.
                    return new StringLengthValidation(pad.IsRequired, 255);

                case CaMgdContentAttributeType.kCaMgdBoolean:
                    return new BooleanValidataion(pad.IsRequired);
               default:
                    return new RequiredValidation(pad.IsRequired);
            }
        }

        /// <summary>
        /// Starts from 0 to double.MaxValue, so any unit type not handled below, and any angle or
        /// temperature unit not listed, accepts only non-negative values. Angle units get plus or
        /// minus one full turn in that unit, and temperature units get absolute zero in that scale
        /// as the lower bound.
        /// </summary>
        private static void GetUnitLimits(CaMgdMeasuringUnitType unitType, int unit, out double limitLower, out double limitUpper)
        {
            limitLower = 0;
            limitUpper = double.MaxValue;
            switch (unitType)
            {
                case CaMgdMeasuringUnitType.kCaMgdLength:
                    {
                        // Lengths may be negative; the upper bound keeps its default.
                        limitLower = double.MinValue;
                        break;
                    }
                case CaMgdMeasuringUnitType.kCaMgdAngle:
                    {
                        switch ((CaMgdMeasuringUnit)unit)
                        {
                            case CaMgdMeasuringUnit.kCaMgdAngleDeg:
                            // Deg and Egrad share the range -360 to 360.
                            case CaMgdMeasuringUnit.kCaMgdAngleEgrad:
                                {
                                    limitLower = -360.0;
                                    limitUpper = 360.0;
                                    break;
                                }
                            case CaMgdMeasuringUnit.kCaMgdAngleGrad:
                            // Grad and Cgrd share the range -400 to 400.
                            case CaMgdMeasuringUnit.kCaMgdAngleCgrd:
                                {
                                    limitLower = -400.0;
                                    limitUpper = 400.0;
                                    break;
                                }
                            case CaMgdMeasuringUnit.kCaMgdAngleRad:
                                {
                                    // Rad gets the range of one full turn, from -2pi to +2pi.
                                    limitLower = -2.0 * pi;
                                    limitUpper = 2.0 * pi;
                                    break;
                                }
                            case CaMgdMeasuringUnit.kCaMgdAngleRev:
                                {
                                    // Rev gets the range of one full turn, from -1 to +1.
                                    limitLower = -1.0;
                                    limitUpper = 1.0;
                                    break;
                                }
                        }

                        break;
                    }
                case CaMgdMeasuringUnitType.kCaMgdTemperature:
                    {
                        limitUpper = double.MaxValue; // placeholder to check min value

                        switch ((CaMgdMeasuringUnit)unit)
                        {
                            case CaMgdMeasuringUnit.kCaMgdTempCelsius:
                                {
                                    limitLower = -273.15;
                                    break;
                                }
                            case CaMgdMeasuringUnit.kCaMgdTempFahrenheit:
                                {
                                    limitLower = -459.67;
                                    break;
                                }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Used for the radian bounds, which evaluate to about -6.2832 and 6.2832.
        /// </summary>
        static double pi = 3.1415926535898;
    }


    //
    // Effective only if IsRequired = true
    //
    class RequiredValidation : IInputValidation
    {
        /// <summary>
        /// Only an empty value is rejected, and only when this is true.
        /// </summary>
        bool _required;

        protected string _lastError;
        /// <summary>
        /// Set only on success, so after a failed call it still holds the value from the last
        /// successful call.
        /// </summary>
        protected string _validValue;

        public RequiredValidation(bool required)
        {
            _required = required;
            _lastError = string.Empty;
        }

        public virtual bool Validate(string value)
        {
            _lastError = string.Empty;

            // Optional empty input passes here and is stored as the validated value.
            if (IsEmptyInputOnRequired(value))
            {
                _lastError = Resources.MsgInputRequired;

                return false;
            }

            _validValue = value;

            return true;
        }

        public string LastError { get { return _lastError; } }

        public virtual string ValidatedValue { get { return _validValue; } }

        internal bool IsEmptyInputOnRequired(string value)
        {
            return _required && string.IsNullOrEmpty(value);
        }
    }

    class StringLengthValidation : RequiredValidation
    {
        protected int _maxLength;
        string _overflowError;

        public StringLengthValidation(bool required, uint stringLength) : base(required)
        {
            // The uint limit is cast to int, and the overflow message is formatted once with that
            // limit.
            _maxLength = (int)stringLength;
            _overflowError = String.Format(Resources.MsgStringLengthOverflow, _maxLength.ToString());
        }

        public override bool Validate(string value)
        {
            if (!base.Validate(value))
            {
                return false;
            }

            // With a limit of 255, a 256-character value fails with the overflow message and a
            // 255-character value passes; null or empty input is not length-checked.
            if (!string.IsNullOrEmpty(value) && value.Length > _maxLength)
            {
                _lastError = _overflowError;
                _validValue.Remove(_maxLength - 1);

                return false;
            }

            return true;
        }
    }

    class SizeValidataion : RequiredValidation
    {
        protected uint _size;
        string _sizeError;
        protected int _validVal;

        public SizeValidataion(bool required, uint size) : base(required)
        {
            _size = size;
            _sizeError = Resources.MsgIntegerSizeOverflow;
        }

        public override bool Validate(string value)
        {
            if (!base.Validate(value))
            {
                return false;
            }

            // Empty optional input is accepted without parsing, and ValidatedValue is that empty
            // input.
            if (string.IsNullOrEmpty(value))
                return true;

            // Parsing uses the current culture with NumberStyles.Any, so group separators and
            // similar decorations are accepted; values outside the Int32 range fail here with the
            // invalid-integer message.
            if (!Int32.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out _validVal))
            {
                _lastError = Resources.MsgInvalidInteger;

                return false;
            }

            // The parsed number is rewritten in invariant form, so ValidatedValue holds the
            // normalized text rather than the raw input.
            _validValue = _validVal.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // A negative number gets one extra character for its sign. With size 10, 2147483647
            // has 10 characters against 10 and passes, and -2147483648 has 11 characters against
            // 11 and passes.
            uint totalDigits = (_validVal >= 0 ? _size : _size + 1);

            if (_validValue.Length > totalDigits)
            {
                _lastError = _sizeError;
                return false;
            }

            return true;
        }
    }

    class BooleanValidataion : RequiredValidation
    {
        protected Boolean _validVal;

        public BooleanValidataion(bool required) :
            base(required)
        { }

        public override bool Validate(string value)
        {
            if (!base.Validate(value))
            {
                return false;
            }
            if (string.IsNullOrEmpty(value))
                return true;

            // bool.TryParse ignores case and surrounding whitespace. ValidatedValue keeps the raw
            // text stored by the base class.
            if (!bool.TryParse(value, out _validVal))
            {
                _lastError = Resources.MsgInvalidBoolean;

                return false;
            }
            return true;
        }
    }
}
