using System;
using System.Globalization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// A number with a display form (grade as percent, slope as run:rise). Converts to and from
    /// double; the text forms are read back by TryParse.
    /// </summary>
    public abstract class BaseTypeInfo : ITypeInfo
    {
        protected BaseTypeInfo(double value)
        {
            Value = value;
        }

        /// <summary>
        /// The ratio of rise to run (0.02 for a 2% grade, 0.5 for a 2:1 slope).
        /// </summary>
        public double Value { get; protected set; }

        public abstract string FormatAsString();

        public override string ToString()
        {
            return Value.ToString(CultureInfo.InvariantCulture);
        }

        public static explicit operator double(BaseTypeInfo info)
        {
            return info == null ? 0.0 : info.Value;
        }

        public static bool TryParse(string text, Type type, out double result)
        {
            return TryParse(text, type, out result, null);
        }

        /// <summary>
        /// Reads a grade ("2%"), a slope ("2:1", also "0:1" for vertical) or a plain number. With
        /// type Grade or Slope only that form or a plain number is taken; with no type, any of them.
        /// </summary>
        public static bool TryParse(string text, Type type, out double result, IFormatProvider provider)
        {
            result = 0.0;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            provider = provider ?? CultureInfo.CurrentCulture;
            text = text.Trim();

            if (type == null || type == typeof(Grade))
            {
                if (Grade.TryParse(text, out result, provider))
                    return true;
            }
            if (type == null || type == typeof(Slope))
            {
                if (Slope.TryParse(text, out result, provider))
                    return true;
            }
            return double.TryParse(text, NumberStyles.Float, provider, out result);
        }
    }
}
