/*
 * Helper routines for reports inside the host CAD application. They give null-safe access to the
 * active civil document and the working drawing database, with a readiness check built on both.
 * They also open a finished file through the shell, measure planar distance and turning angle in
 * gons, round and format numbers by culture, and build kilometre+metre station labels. The station
 * formatter relies on RoundStr, and the angle routine chains two getAngle overloads. All members
 * are static and keep no state.
 */
using System;
using System.Threading;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Belretec;
using Autodesk.AutoCAD.DatabaseServices;

internal static class ReportUtilities
{
    /// <summary>
    /// Returns null instead of propagating when the host throws, for example when no document is
    /// open.
    /// </summary>
    public static CivilDocument ActiveDoc
    {
        get
        {
            try
            {
                return CivilApplication.ActiveDocument;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public static Database WorkingDB
    {
        get
        {
            try
            {
                return HostApplicationServices.WorkingDatabase;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public static bool InitCivil3D()
    {
        bool result;
        // True only when both the active civil document and the working database can be obtained,
        // so callers can check this before touching the drawing.
        if (ActiveDoc == null || WorkingDB == null)
        {
            result = false;
        }
        else
        {
            result = true;
        }

        return result;
    }

    public static void OpenFileByDefaultBrowser(string fileName)
    {
        try
        {
            // UseShellExecute lets the operating system open the path with its associated program;
            // any failure is silently ignored.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
        }
        catch (Exception)
        {
        }
    }

    public static double distance(double x1, double y1, double x2, double y2)
    {
        return Math.Sqrt(((x1 - x2) * (x1 - x2)) + ((y1 - y2) * (y1 - y2)));
    }

    /// <summary>
    /// Atan only covers (-π/2, π/2). Adding π for x &lt; 0, or 2π for x &gt;= 0 with y &lt; 0, maps
    /// the direction into [0, 2π).
    /// </summary>
    static double getAngle(double x, double y)
    {
        double angle;
        angle = Math.Atan(y / x);
        if (x >= 0 && y < 0)
        {
            angle = angle + 2 * Math.PI;
        }
        else if (x < 0)
        {
            angle = angle + 1 * Math.PI;
        }

        return angle;
    }

    /// <summary>
    /// The result lies in (-2π, 0] because a positive difference has 2π subtracted: from (1,0) to
    /// (0,1) the difference π/2 becomes -3π/2.
    /// </summary>
    static double getAngle(double x1, double y1, double x2, double y2)
    {
        double angle1;
        double angle2;
        double angle;
        angle1 = getAngle(x1, y1);
        angle2 = getAngle(x2, y2);
        angle = angle2 - angle1;
        if (angle >= 2 * Math.PI)
        {
            angle = angle % (2 * Math.PI);
        }
        if (angle > 0)
        {
            angle = angle - 2 * Math.PI;
        }

        return angle;
    }

    public static double angle(double x1, double y1, double x2, double y2)
    {
        // Converts the magnitude to gons, 400 per full circle, so the example above, 3π/2, gives
        // 300.
        return Math.Abs(getAngle(x1, y1, x2, y2)) / Math.PI * 200;
    }

    public static double Round(double value, int digits)
    {
        if (digits < 0) throw new Exception("Rounding exception: Number of digits is negative!");

        // Each '#' allows one optional decimal place, so 2 digits gives "#.##" and 3.14159 becomes
        // "3.14" with trailing zeros dropped.
        string format = new string('#', digits);
        double result;
        string text = string.Format("{0:#." + format + "}", value);
        // Zero formats to an empty string under an all-'#' pattern, hence the explicit 0.
        if (text == "")
        {
            result = 0;
        }
        else
        {
            // Parsing uses the current culture, matching the culture string.Format used.
            result = Convert.ToDouble(text);
        }
        return result;
    }

    public static string RoundStr(double value, int digits)
    {
        if (digits < 0) throw new Exception("Rounding exception: Number of digits is negative!");

        // Taken from the current culture so the checks below match what string.Format produced.
        string decimalSep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        string format = new string('#', digits);
        // The comma inserts the culture's group separator, e.g. 1234.5 becomes "1,234.5".
        string result = string.Format("{0:###,###." + format + "}", value);

        
        if (result == "")
        {
            result = "0" + ((digits > 0) ? decimalSep + new string('0', digits) : "");
        }
        
        // For example, 0.5 formats as ".5" and becomes "0.5".
        if (result[0] == decimalSep[0])
        { // Prepend zero if first symbol is a decimal sep
            result = "0" + result;
        }
        
        // For example, -0.5 formats as "-.5" and becomes "-0.5".
        if (result[0] == '-' && result[1] == decimalSep[0])
        {
            result = "-0" + result.Substring(1);
        } 
        
        // Pads to exactly digits decimals: "1,234.5" with 2 digits has one digit after the
        // separator, so one zero is appended, giving "1,234.50".
        if (digits > 0)
        { // Add missing digits
            if (result.LastIndexOf(decimalSep, StringComparison.Ordinal) == -1)
            {
                result = result + decimalSep[0] + new string('0', digits);
            }
            else
            {
                int lastDigitsCount = result.Length - result.LastIndexOf(decimalSep, StringComparison.Ordinal) - 1;
                if (lastDigitsCount < digits)
                {
                    result = result + new string('0', digits - lastDigitsCount);
                }
            }
        }

        return result;
    }

    public static string GetStationStringWithEquations(double stat, int precision)
    {
        // The sign is stripped and re-added as a prefix, so kilometres and metres are split on the
        // magnitude.
        bool reverse = (stat < 0);
        stat = Math.Abs(stat);
        // The cast binds to stat before dividing, giving whole kilometres: 1005.3 with precision 1
        // gives 1 and metres 5.3, padded with two zeros to "1+005.3".
        int kilometers = (int)stat / 1000;
        double meters = stat - kilometers * 1000;
        string roundMeters = ReportUtilities.RoundStr(meters, precision);
        return (reverse ? "-" : "") + kilometers + "+" + (meters < 100 ? "0" : "") + (meters < 10 ? "0" : "") + roundMeters;
    }
}

namespace Autodesk.Belretec
{
    class AssemblyInformation
    {
        public const string BuildTag = "C3D_1308_20260729_0612";
        public const string Comments = "";
        public const string CompanyName = "Autodesk, Inc.";
        public const string ProductName = "Autodesk Civil 3D";
        public const string ProductVersion = "13.9.1308.0";
        public const string LegalTrademarks = "";
        public const string CopyrightNotice = "©Autodesk, Inc. 1998-2026. All rights reserved.";
        public const string FileVersion = "13.9.1308.0";
        public const string ReleaseYear = "2027";
    }
}
