using System;
using Autodesk.AECC.Interop.UiLand;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

[assembly: CommandClass(typeof(Report.ReportApplication))]

namespace Report
{
    /// <summary>
    /// The reports' entry: the commands that open each report dialog, and the civil COM objects of
    /// the active drawing that the reports read their settings from.
    /// </summary>
    public class ReportApplication
    {
        /// <summary>The civil application's COM object.</summary>
        public static AeccApplication AeccXApplication => new AeccApplication();

        /// <summary>The civil COM document of the active drawing.</summary>
        public static AeccDocument AeccXDocument => AeccXApplication.ActiveDocument;

        /// <summary>The civil COM database of the active drawing.</summary>
        public static global::Autodesk.AECC.Interop.Land.AeccDatabase AeccXDatabase => AeccXDocument.Database;

        public static Document ActiveDocument => CoreApp.DocumentManager.MdiActiveDocument;

        public static void InvokeHelp(string topic)
        {
            CoreApp.InvokeHelp(topic);
        }

        [CommandMethod("AlignmentGeometryReport")]
        public void AlignmentGeometryReport()
        {
            ReportForm_AcAlignment.Run();
        }

        [CommandMethod("ProfileDesignCriteriaReport")]
        public void ProfileDesignCriteriaReport()
        {
            ReportForm_AcProfile.Run();
        }

        [CommandMethod("OffsetAlignmentReport")]
        public void OffsetAlignmentReport()
        {
            ReportForm_OffsetAlignment.Run();
        }
    }
}
