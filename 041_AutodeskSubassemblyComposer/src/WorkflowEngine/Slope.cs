/*
 * Holds a slope value as rise over run and turns it to and from "run:rise" text with a rise of 1.
 * FormatAsString writes 1 / Value, and TryParse reads rise / run back into a double. Vertical and
 * flat slopes use infinity at opposite ends: an infinite value is written with a zero run, and a
 * zero value with an infinite run.
 */
using System;
using System.Globalization;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// A slope shown as run:rise with the rise 1, so 0.5 reads "2.00:1"; a zero run ("0:1") is a
    /// vertical, infinite slope.
    /// </summary>
    public class Slope : BaseTypeInfo
    {
        public Slope(double value) : base(value)
        {
        }

        public static explicit operator Slope(double value)
        {
            return new Slope(value);
        }

        public override string FormatAsString()
        {
            // A vertical slope, from TryParse of "0:1" or "0:-1", is written "0.00:1" whatever its
            // sign.
            if (double.IsInfinity(Value))
                return (0.0).ToString("f2") + ":1";
            if (Value == 0)
                return double.PositiveInfinity.ToString() + ":1";
            // Two decimals in the current culture: 0.5 gives "2.00:1", -0.25 gives "-4.00:1".
            return (1 / Value).ToString("f2") + ":1";
        }

        public static string FormatAsString(Slope slope)
        {
            return slope == null ? string.Empty : slope.FormatAsString();
        }

        /// <summary>
        /// Reads "run:rise" into rise / run; "2:1" gives 0.5 and "-4:1" gives -0.25.
        /// </summary>
        public static bool TryParse(string text, out double result, IFormatProvider provider)
        {
            result = 0.0;
            if (string.IsNullOrWhiteSpace(text))
                return false;
            // Needs exactly one colon, so "2:1:1" and "2" fail. The rise need not be 1: "4:2" also
            // reads as 0.5.
            var parts = text.Trim().Split(':');
            if (parts.Length != 2)
                return false;
            provider = provider ?? CultureInfo.CurrentCulture;
            if (!double.TryParse(parts[0].Trim(), NumberStyles.Float, provider, out double run) ||
                !double.TryParse(parts[1].Trim(), NumberStyles.Float, provider, out double rise))
                return false;
            // A zero run means vertical: the result is infinity with the rise's sign. "0:0" has no
            // slope and fails.
            if (run == 0)
            {
                if (rise == 0)
                    return false;
                result = rise > 0 ? double.PositiveInfinity : double.NegativeInfinity;
                return true;
            }
            result = rise / run;
            return true;
        }
    }
}
