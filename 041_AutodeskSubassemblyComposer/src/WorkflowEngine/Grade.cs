using System;
using System.Globalization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// A grade: rise over run shown as a percentage, so 0.02 reads "2.00%".
    /// </summary>
    public class Grade : BaseTypeInfo
    {
        public Grade(double value) : base(value)
        {
        }

        public static explicit operator Grade(double value)
        {
            return new Grade(value);
        }

        public override string FormatAsString()
        {
            return (Value * 100).ToString("f2") + "%";
        }

        public static string FormatAsString(Grade grade)
        {
            return grade == null ? string.Empty : grade.FormatAsString();
        }

        /// <summary>
        /// Reads "n%" (n in percent) into the ratio n / 100.
        /// </summary>
        public static bool TryParse(string text, out double result, IFormatProvider provider)
        {
            result = 0.0;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            text = text.Trim();
            if (!text.EndsWith("%", StringComparison.Ordinal))
                return false;
            if (!double.TryParse(text.Substring(0, text.Length - 1).Trim(), NumberStyles.Float, provider ?? CultureInfo.CurrentCulture, out double percent))
                return false;
            result = percent / 100;
            return true;
        }

        /// <summary>
        /// Reads a grade in percent or a plain ratio; other text throws FormatException.
        /// </summary>
        public static Grade Parse(string text, IFormatProvider provider)
        {
            if (TryParse(text, out double result, provider))
                return new Grade(result);
            return new Grade(double.Parse(text, NumberStyles.Float, provider ?? CultureInfo.CurrentCulture));
        }
    }
}
