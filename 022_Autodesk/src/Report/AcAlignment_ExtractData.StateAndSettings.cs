using System.Collections.Generic;
using Autodesk.AECC.Interop.Land;

namespace Report
{
    internal partial class AcAlignment_ExtractData
    {
        /// <summary>
        /// The station table of ExtractData, keyed by raw station so its rows run in station order:
        /// station text, formatted northing and easting, distance and bearing from the row before,
        /// raw northing and easting.
        /// </summary>
        public static readonly SortedDictionary<double, object[]> AlignDataArr = new SortedDictionary<double, object[]>();

        // The last station equation written, so one shared by two neighbouring elements is written once.
        private static string _sLastKey = string.Empty;
        private static string _sLastSqRawStaBack = string.Empty;

        // The station window of one report run; IsInRange measures elements against it.
        private double m_dStaStart;
        private double m_dStaEnd;

        public void SetStaRange(double dStaStart, double dStaEnd)
        {
            m_dStaStart = dStaStart;
            m_dStaEnd = dStaEnd;
            _sLastKey = string.Empty;
            _sLastSqRawStaBack = string.Empty;
        }

        /// <summary>A coordinate with the drawing's coordinate settings.</summary>
        private static string FormatCoordSettings(double dValue)
        {
            var settings = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.CoordinateSettings;
            return ReportFormat.FormatCoordinate(dValue, settings.Unit.Value, settings.Precision.Value, settings.Rounding.Value, settings.Sign.Value, false);
        }

        /// <summary>A distance with the drawing's distance settings.</summary>
        private static string FormatDistSettings(double dValue)
        {
            var settings = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DistanceSettings;
            return ReportFormat.FormatDistance(dValue, settings.Unit.Value, settings.Precision.Value, settings.Rounding.Value, settings.Sign.Value, true);
        }

        /// <summary>A direction (counter-clockwise from east) with the drawing's direction settings.</summary>
        private static string FormatDirSettings(double dValue)
        {
            var s = ReportApplication.AeccXDatabase.Settings.DrawingSettings.AmbientSettings.DirectionSettings;
            return ReportFormat.FormatDirection(dValue, s.Unit.Value, s.Precision.Value, s.Rounding.Value, s.Format.Value, s.Direction.Value, s.Capitalization.Value, s.Sign.Value, s.MeasurementType.Value, s.BearingQuadrant.Value, true);
        }
    }
}
