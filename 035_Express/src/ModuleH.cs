using System;
using System.Diagnostics;

namespace Express
{
    /// <summary>Table formatting and help.</summary>
    internal static class ModuleH
    {
        /// <summary>The number format for a table value: more decimals for smaller values.</summary>
        public static string FormatTable(ref float value)
        {
            double a = Math.Abs(value);
            if (a >= 1000) return "#,##0";
            if (a >= 100) return "0.0";
            if (a >= 1 || a == 0) return "0.00";
            return "0.000";
        }

        /// <summary>Opens the help file.</summary>
        public static void HH_DISPLAY_Click(ref int hWnd, ref string helpFile)
        {
            Process.Start(new ProcessStartInfo(helpFile) { UseShellExecute = true });
        }
    }
}
