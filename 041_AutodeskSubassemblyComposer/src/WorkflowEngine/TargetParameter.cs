/*
 * Base for the target parameters, which store a double rounded to three decimals and read their
 * text with the current culture.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Windows;

    public abstract class TargetParameter : ObjectParameterBase
    {
        private const int c_RoundDigits = 3;
        private double _value;

        #region variables accessors

        public override object Value
        {
            get
            {
                return this._value;
            }
        }

        #endregion variables accessors

        public override bool IsValid(string paramValue)
        {
            return double.TryParse(paramValue, out _);
        }

        public override void ParseValue(string paramValue)
        {
            // double.Parse throws on text that IsValid would reject. Accepted text is rounded, so
            // 1.23456 becomes 1.235.
            this._value = Round(double.Parse(paramValue));
        }

        public override void SetDefaultValue()
        {
            this._value = 0;
            this._paramValue = 0.ToString();
        }

        public static double Round(double value)
        {
            return Math.Round(value, c_RoundDigits);
        }
    }
}
