using System;
using System.Windows.Forms;
using Autodesk.AECC.Interop.Land;
using Microsoft.VisualBasic;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Report
{
    /// <summary>
    /// Helpers the report dialogs share. Opening a file and the "1+234.50" station text are the
    /// library's shared report utilities (global ReportUtilities); the rest is the reports' own.
    /// </summary>
    internal static class ReportUtilities
    {
        /// <summary>
        /// The raw station (no equations applied) as station text, with the drawing's station
        /// precision. The format argument is not used by the reports (they pass null).
        /// </summary>
        public static string GetStationString(global::Autodesk.Civil.DatabaseServices.Alignment alignment, double station, object format)
        {
            int precision = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.StationSettings.Precision.Value;
            return global::ReportUtilities.GetStationStringWithEquations(station, precision);
        }

        /// <summary>The station as the alignment's equations derive it from the raw station.</summary>
        public static string GetStationStringWithDerived(IAeccAlignment alignment, double rawStation)
        {
            return alignment.GetStationStringWithEquations(rawStation);
        }

        /// <summary>Plan distance between two points given as northing and easting.</summary>
        public static double CalcDist(double n1, double e1, double n2, double e2)
        {
            return Math.Sqrt((n2 - n1) * (n2 - n1) + (e2 - e1) * (e2 - e1));
        }

        /// <summary>Direction from the first point to the second, in radians clockwise from north.</summary>
        public static double CalcDirRad(double n1, double e1, double n2, double e2)
        {
            double direction = Math.Atan2(e2 - e1, n2 - n1);
            return direction < 0 ? direction + 2 * Math.PI : direction;
        }

        /// <summary>Shows a report dialog modally over the host and disposes it after.</summary>
        public static DialogResult RunModalDialog(Form dialog)
        {
            using (dialog)
                return CoreApp.ShowModalDialog(dialog);
        }

        /// <summary>A message box titled as the reports are, with the buttons and icon the style names.</summary>
        public static MsgBoxResult ACADMsgBox(string prompt, object title, MsgBoxStyle style)
        {
            string caption = title as string ?? Report.My.Resources.ProjectResources.Str_Caption_Civil_3D_Reports;
            return Interaction.MsgBox(prompt, style, caption);
        }

        public static void OpenFileByDefaultBrowser(string fileName)
        {
            global::ReportUtilities.OpenFileByDefaultBrowser(fileName);
        }
    }
}
