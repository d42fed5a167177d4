using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.Runtime;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Shared helpers for the explorer: NaN-aware number formatting, angles, bearings and slopes in
    /// the units of a layout style, conversion of civil-layer enums to the add-in's own enums,
    /// text variables of reports and file names, and small WinForms helpers. Helpers that callers
    /// use on a value (a double, a string, a button) are extension methods.
    /// </summary>
    internal static class CvxUtilities
    {
        #region Fields

        /// <summary>
        /// Set from the active drawing's units each time the explorer reads a drawing. It decides
        /// the units written after cant values, cant speeds and accelerations.
        /// </summary>
        internal static bool IsMetric { get; set; } = true;

        private const double radiansPerDegree = Math.PI / 180.0;
        private const double gradsPerRadian = 200.0 / Math.PI;

        /// <summary>
        /// Two doubles closer than this are treated as the same value (angles in radians, grades,
        /// offsets in drawing units).
        /// </summary>
        private const double minimalDifference = 1e-8;

        #endregion

        #region Numbers

        /// <summary>
        /// NaN marks a value that was never computed; it is shown as an empty cell. Other values
        /// use the given format with the invariant culture, like the coordinate columns.
        /// </summary>
        internal static string DoubleValueOrNaNToString(this double value, string format)
        {
            if (double.IsNaN(value)) { return string.Empty; }
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As DoubleValueOrNaNToString, but a NaN value shows the style's "none" label.
        /// </summary>
        internal static string DoubleValueOrNaNToStringWithLabelNone(double value, string format, LayoutStyle lStyle)
        {
            if (double.IsNaN(value)) { return lStyle.GenericLabelNone; }
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Cant values are rail heights: millimetres in a metric drawing, inches otherwise.
        /// </summary>
        internal static string CantDoubleValueOrNaNToString(double value, string format)
        {
            if (double.IsNaN(value)) { return string.Empty; }
            string units = IsMetric ? CvxStringConversions.strUnitDimensionMM : "\"";
            return string.Format("{0} {1}", value.ToString(format, CultureInfo.InvariantCulture), units);
        }

        internal static string CantSpeedValueOrNaNToString(double value, string format)
        {
            if (double.IsNaN(value)) { return string.Empty; }
            string units = IsMetric ? CvxStringConversions.strUnitSpeedMetersPerSec : CvxStringConversions.strUnitSpeedFeetPerSec;
            return string.Format("{0} {1}", value.ToString(format, CultureInfo.InvariantCulture), units);
        }

        internal static string CantAccelerationValueOrNaNToString(double value, string format)
        {
            if (double.IsNaN(value)) { return string.Empty; }
            string units = IsMetric ? CvxStringConversions.strUnitAccelerationMetersPerSecSquared : CvxStringConversions.strUnitAccelerationFeetPerSecSquared;
            return string.Format("{0} {1}", value.ToString(format, CultureInfo.InvariantCulture), units);
        }

        /// <summary>
        /// A cant gradient is a ratio like a slope; it is shown in the style's cant gradient type.
        /// </summary>
        internal static string CantGradientValueOrNaNToString(double value, LayoutStyle lStyle)
        {
            if (double.IsNaN(value)) { return string.Empty; }
            return formatSlope(value, lStyle.CantGradientType, lStyle.StrCantGradientPercentDisplayFormat,
                lStyle.StrCantGradientPerMilleDisplayFormat, lStyle.StrCantGradientDisplayFormat, lStyle);
        }

        /// <summary>
        /// The speed is read in drawing units per second and shown in the style's speed type with
        /// its unit text.
        /// </summary>
        internal static string SpeedValueOrNaNToString(double value, LayoutStyle lStyle)
        {
            if (double.IsNaN(value)) { return string.Empty; }
            // Drawing units per second to metres per second.
            double metersPerSecond = IsMetric ? value : value * 0.3048;
            double converted;
            switch (lStyle.SpeedType)
            {
                case CvxSpeedType.KilometerPerHour:
                    converted = metersPerSecond * 3.6;
                    break;
                case CvxSpeedType.FootPerSecond:
                    converted = metersPerSecond / 0.3048;
                    break;
                case CvxSpeedType.MilePerHour:
                    converted = metersPerSecond * 3600.0 / 1609.344;
                    break;
                default:
                    converted = metersPerSecond;
                    break;
            }
            return string.Format("{0} {1}", converted.ToString(lStyle.StrSpeedDisplayFormat, CultureInfo.InvariantCulture),
                CvxLocalize.SpeedTypeEnumToUnits(lStyle.SpeedType));
        }

        internal static bool IsDifferenceMinimal(double value1, double value2)
        {
            return Math.Abs(value1 - value2) < minimalDifference;
        }

        /// <summary>
        /// 1 is A, 26 is Z, 27 is AA: the column letters of a spreadsheet.
        /// </summary>
        internal static string GetTableColumnNameByIndex(int columnNumber)
        {
            var sb = new StringBuilder();
            while (columnNumber > 0)
            {
                int modulo = (columnNumber - 1) % 26;
                sb.Insert(0, (char)('A' + modulo));
                columnNumber = (columnNumber - modulo) / 26;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Revisions are shown as letters: 0 is A, 1 is B, 25 is Z, 26 is AA.
        /// </summary>
        internal static string RevisionIntegerToString(int revision)
        {
            if (revision < 0) { return string.Empty; }
            return GetTableColumnNameByIndex(revision + 1);
        }

        #endregion

        #region Slopes and grades

        /// <summary>
        /// A grade is rise over run (0.02 is 2 %). The percent and per-mille formats of the style
        /// scale the value themselves.
        /// </summary>
        internal static string ConvertGradeToFormattedString(this double grade, LayoutStyle lStyle)
        {
            return formatSlope(grade, lStyle.SlopeType, lStyle.StrSlopePercentDisplayFormat,
                lStyle.StrSlopePerMilleDisplayFormat, lStyle.StrSlopeRunDisplayFormat, lStyle);
        }

        internal static string GradeValueOrNaNToString(double grade, LayoutStyle lStyle)
        {
            if (double.IsNaN(grade)) { return string.Empty; }
            return grade.ConvertGradeToFormattedString(lStyle);
        }

        /// <summary>
        /// Pipe slopes are rise over run like grades and follow the same slope type.
        /// </summary>
        internal static string ConvertPipeSlopeToFormattedString(double slope, LayoutStyle lStyle)
        {
            if (double.IsNaN(slope)) { return string.Empty; }
            return slope.ConvertGradeToFormattedString(lStyle);
        }

        private static string formatSlope(double slope, CvxSlopeType slopeType, string percentFormat, string perMilleFormat, string ratioFormat, LayoutStyle lStyle)
        {
            switch (slopeType)
            {
                case CvxSlopeType.SlopeByPerMille:
                    return slope.ToString(perMilleFormat, CultureInfo.InvariantCulture);
                case CvxSlopeType.SlopeByRiseRun:
                case CvxSlopeType.SlopeByRunRise:
                    string sign = slope < 0 ? "-" : string.Empty;
                    // A level slope has no finite run for one unit of rise.
                    string run = IsDifferenceMinimal(slope, 0)
                        ? lStyle.ProfileInfinityRadiusLabel
                        : (1.0 / Math.Abs(slope)).ToString(ratioFormat, CultureInfo.InvariantCulture);
                    return slopeType == CvxSlopeType.SlopeByRiseRun
                        ? string.Format("{0}1:{1}", sign, run)
                        : string.Format("{0}{1}:1", sign, run);
                default:
                    return slope.ToString(percentFormat, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Percent from a rise and a run; a zero run gives 0.
        /// </summary>
        internal static decimal SetNmSlopePercentValue(decimal rise, decimal run)
        {
            if (run == 0) { return 0; }
            return rise / run * 100;
        }

        /// <summary>
        /// Sets rise and run from the percent box: one unit of rise over the matching run. With
        /// negateRise the rise takes the opposite sign of the percent (downhill positive). Values
        /// are kept within each box's range.
        /// </summary>
        internal static void SetnmSlopeRiseRunByPercent(NumericUpDown nmPercent, NumericUpDown nmRise, NumericUpDown nmRun, bool negateRise)
        {
            decimal percent = nmPercent.Value;
            decimal rise;
            decimal run;
            if (percent == 0)
            {
                rise = 0;
                run = nmRun.Value;
            }
            else
            {
                rise = Math.Sign(percent) * (negateRise ? -1 : 1);
                run = Math.Round(100m / Math.Abs(percent), nmRun.DecimalPlaces);
            }
            nmRise.Value = Math.Min(nmRise.Maximum, Math.Max(nmRise.Minimum, rise));
            nmRun.Value = Math.Min(nmRun.Maximum, Math.Max(nmRun.Minimum, run));
        }

        #endregion

        #region Angles and bearings

        /// <summary>
        /// With applyAzimuth the value is a plan direction measured anticlockwise from the X axis
        /// and is turned into the style's azimuth; otherwise it is shown as an angle in the
        /// style's units only.
        /// </summary>
        internal static string ConvertBearingInRadiansToFormattedString(this double bearing, LayoutStyle lStyle, bool applyAzimuth)
        {
            if (double.IsNaN(bearing)) { return string.Empty; }
            double angle = applyAzimuth ? directionToAzimuth(bearing, lStyle.AzimuthFormat) : normalizeRadians(bearing);
            return formatAngle(angle, lStyle);
        }

        internal static string BearingValueOrNaNToString(double bearing, LayoutStyle lStyle)
        {
            return bearing.ConvertBearingInRadiansToFormattedString(lStyle, true);
        }

        /// <summary>
        /// The number a user edits for a bearing: grads for a grads style, decimal degrees
        /// otherwise.
        /// </summary>
        internal static double ConvertBearingInRadiansToDisplayedValue(this double bearing, LayoutStyle lStyle, bool applyAzimuth = false)
        {
            double angle = applyAzimuth ? directionToAzimuth(bearing, lStyle.AzimuthFormat) : normalizeRadians(bearing);
            return radiansToDisplayUnits(angle, lStyle);
        }

        /// <summary>
        /// The inverse of ConvertBearingInRadiansToDisplayedValue with the same flag.
        /// </summary>
        internal static double ConvertBearingInDisplayUnitsToRadians(this double displayedValue, LayoutStyle lStyle, bool applyAzimuth = false)
        {
            double angle = lStyle.BearingDisplayType == CvxBearingDisplayType.Grads
                ? displayedValue / gradsPerRadian
                : displayedValue * radiansPerDegree;
            return applyAzimuth ? azimuthToDirection(angle, lStyle.AzimuthFormat) : normalizeRadians(angle);
        }

        /// <summary>
        /// A local angle (a deflection or a delta) keeps its sign and has no azimuth.
        /// </summary>
        internal static string ConvertLocalAngleInRadiansToFormattedString(this double angle, LayoutStyle lStyle)
        {
            if (double.IsNaN(angle)) { return string.Empty; }
            string text = formatAngle(Math.Abs(angle), lStyle);
            return angle < 0 ? "-" + text : text;
        }

        internal static double ConvertLocalAngleInRadiansToDisplayedValue(this double angle, LayoutStyle lStyle)
        {
            return radiansToDisplayUnits(angle, lStyle);
        }

        /// <summary>
        /// The inverse of ConvertLocalAngleInRadiansToDisplayedValue.
        /// </summary>
        internal static double ConvertLocalAngleInDisplayUnitsToRadians(this double displayedValue, LayoutStyle lStyle)
        {
            return lStyle.BearingDisplayType == CvxBearingDisplayType.Grads
                ? displayedValue / gradsPerRadian
                : displayedValue * radiansPerDegree;
        }

        internal static string LocalRadiansValueOrNaNToString(double angle, LayoutStyle lStyle)
        {
            return angle.ConvertLocalAngleInRadiansToFormattedString(lStyle);
        }

        internal static string LocalDegreesValueOrNaNToString(double degrees, LayoutStyle lStyle)
        {
            if (double.IsNaN(degrees)) { return string.Empty; }
            return (degrees * radiansPerDegree).ConvertLocalAngleInRadiansToFormattedString(lStyle);
        }

        /// <summary>
        /// Grid convergence is a small signed angle.
        /// </summary>
        internal static string ConvertConvergenceInRadiansToFormattedString(double convergence, LayoutStyle lStyle)
        {
            return convergence.ConvertLocalAngleInRadiansToFormattedString(lStyle);
        }

        internal static string ConvertLatitudeInRadiansToFormattedString(double latitude, LayoutStyle lStyle)
        {
            return formatLatLong(latitude, lStyle, "N", "S");
        }

        internal static string ConvertLongitudeInRadiansToFormattedString(double longitude, LayoutStyle lStyle)
        {
            return formatLatLong(longitude, lStyle, "E", "W");
        }

        private static string formatLatLong(double radians, LayoutStyle lStyle, string positiveHemisphere, string negativeHemisphere)
        {
            if (double.IsNaN(radians)) { return string.Empty; }
            string text = formatAngle(Math.Abs(radians), lStyle);
            string hemisphere = radians < 0 ? negativeHemisphere : positiveHemisphere;
            switch (lStyle.LatLongFormat)
            {
                case CvxLatLongFormat.ShortPrefix:
                    return string.Format("{0} {1}", hemisphere, text);
                case CvxLatLongFormat.ShortSuffix:
                    return string.Format("{0} {1}", text, hemisphere);
                default:
                    return radians < 0 ? "-" + text : text;
            }
        }

        /// <summary>
        /// Degrees in the given azimuth convention to radians measured anticlockwise from the X
        /// axis (east).
        /// </summary>
        internal static double DegreeToRadianWithAzimuth(double degrees, CvxAzimuthType azimuthType)
        {
            return azimuthToDirection(degrees * radiansPerDegree, azimuthType);
        }

        /// <summary>
        /// Radians measured anticlockwise from the X axis to degrees in the given azimuth
        /// convention; normalize keeps the result within 0 to 360.
        /// </summary>
        internal static double RadianToDegreeWithAzimuth(double radians, CvxAzimuthType azimuthType, bool normalize)
        {
            double azimuth = directionToAzimuth(radians, azimuthType) / radiansPerDegree;
            if (normalize)
            {
                azimuth %= 360.0;
                if (azimuth < 0) { azimuth += 360.0; }
            }
            return azimuth;
        }

        private static double normalizeRadians(double angle)
        {
            double twoPi = 2 * Math.PI;
            angle %= twoPi;
            if (angle < 0) { angle += twoPi; }
            return angle;
        }

        private static double directionToAzimuth(double direction, CvxAzimuthType azimuthType)
        {
            double azimuth;
            switch (azimuthType)
            {
                case CvxAzimuthType.NorthAzimuthAnticlockwise:
                    azimuth = direction - Math.PI / 2;
                    break;
                case CvxAzimuthType.SouthAzimuthClockwise:
                    azimuth = 3 * Math.PI / 2 - direction;
                    break;
                case CvxAzimuthType.SouthAzimuthAnticlockwise:
                    azimuth = direction + Math.PI / 2;
                    break;
                default:
                    azimuth = Math.PI / 2 - direction;
                    break;
            }
            return normalizeRadians(azimuth);
        }

        private static double azimuthToDirection(double azimuth, CvxAzimuthType azimuthType)
        {
            double direction;
            switch (azimuthType)
            {
                case CvxAzimuthType.NorthAzimuthAnticlockwise:
                    direction = azimuth + Math.PI / 2;
                    break;
                case CvxAzimuthType.SouthAzimuthClockwise:
                    direction = 3 * Math.PI / 2 - azimuth;
                    break;
                case CvxAzimuthType.SouthAzimuthAnticlockwise:
                    direction = azimuth - Math.PI / 2;
                    break;
                default:
                    direction = Math.PI / 2 - azimuth;
                    break;
            }
            return normalizeRadians(direction);
        }

        private static double radiansToDisplayUnits(double radians, LayoutStyle lStyle)
        {
            return lStyle.BearingDisplayType == CvxBearingDisplayType.Grads ? radians * gradsPerRadian : radians / radiansPerDegree;
        }

        /// <summary>
        /// An angle of zero or more in the style's bearing units: 12°34'56.78", 12.5760° or
        /// 13.9741g, with the style's bearing decimal places.
        /// </summary>
        private static string formatAngle(double radians, LayoutStyle lStyle)
        {
            switch (lStyle.BearingDisplayType)
            {
                case CvxBearingDisplayType.DecimalDegrees:
                    return (radians / radiansPerDegree).ToString(lStyle.StrBearingDisplayFormat, CultureInfo.InvariantCulture) + "°";
                case CvxBearingDisplayType.Grads:
                    return (radians * gradsPerRadian).ToString(lStyle.StrBearingDisplayFormat, CultureInfo.InvariantCulture) + "g";
                default:
                    double totalSeconds = Math.Round(radians / radiansPerDegree * 3600.0, lStyle.BearingDecimalPlaces);
                    int degrees = (int)(totalSeconds / 3600.0);
                    int minutes = (int)((totalSeconds - degrees * 3600.0) / 60.0);
                    double seconds = totalSeconds - degrees * 3600.0 - minutes * 60.0;
                    // Rounding can leave a full minute of seconds; carry it.
                    if (seconds >= 60.0 - 1e-9) { seconds = 0; minutes++; }
                    if (minutes >= 60) { minutes = 0; degrees++; }
                    return string.Format("{0}°{1:00}'{2}\"", degrees, minutes,
                        seconds.ToString(lStyle.StrBearingDisplayFormat, CultureInfo.InvariantCulture).PadLeft(2 + (lStyle.BearingDecimalPlaces > 0 ? lStyle.BearingDecimalPlaces + 1 : 0), '0'));
            }
        }

        #endregion

        #region Civil enums to add-in enums

        internal static CvxAlignmentSubEntityType ConvertAlignmentSubEntityType<TCivil>(TCivil subEntityType) where TCivil : struct, Enum
        {
            return convertByName(subEntityType, CvxAlignmentSubEntityType.Unknown);
        }

        internal static CvxAlignmentSpiralCurveType ConvertAlignmentSpiralCurveType<TCivil>(TCivil curveType) where TCivil : struct, Enum
        {
            return convertByName(curveType, CvxAlignmentSpiralCurveType.Unknown);
        }

        internal static CvxAlignmentSpiralType ConvertAlignmentSpiralType<TCivil>(TCivil spiralType) where TCivil : struct, Enum
        {
            return convertByName(spiralType, CvxAlignmentSpiralType.Unknown,
                new Dictionary<string, CvxAlignmentSpiralType>
                {
                    { "OffsetHalfWave", CvxAlignmentSpiralType.OffsetHalfWaveLenDimnTangent },
                    { "OffsetCubic", CvxAlignmentSpiralType.OffsetCubicParabola },
                    { "OffsetJapaneseCubic", CvxAlignmentSpiralType.OffsetJapaneseCubic },
                });
        }

        /// <summary>
        /// The raw number is the position of the constraint within the parameter constraints of
        /// the parent entity's kind; each kind has its own run of members in
        /// CvxAlignmentEntityParameterConstraintType, named by a prefix.
        /// </summary>
        internal static CvxAlignmentEntityParameterConstraintType ConvertAlignmentParameterConstraintType(CvxAlignmentEntityType parentEntityType, int parameterConstraintType)
        {
            string prefix;
            switch (parentEntityType)
            {
                case CvxAlignmentEntityType.Line: prefix = "LineConstraint_"; break;
                case CvxAlignmentEntityType.Arc: prefix = "ArcConstraint_"; break;
                case CvxAlignmentEntityType.Spiral: prefix = "SpiralConstraint_"; break;
                case CvxAlignmentEntityType.SpiralCurveSpiral: prefix = "SCSConstraint_"; break;
                case CvxAlignmentEntityType.SpiralCurveSpiralCurveSpiral: prefix = "SCSCSConstraint_"; break;
                case CvxAlignmentEntityType.SpiralCurveSpiralSpiralCurveSpiral: prefix = "SCSSCSConstraint_"; break;
                case CvxAlignmentEntityType.SpiralLineSpiral:
                case CvxAlignmentEntityType.SpiralSpiral: prefix = "STSConstraint_"; break;
                case CvxAlignmentEntityType.SpiralSpiralCurveSpiralSpiral: prefix = "SSCSSConstraint_"; break;
                case CvxAlignmentEntityType.CurveLineCurve: prefix = "CTCConstraint_"; break;
                case CvxAlignmentEntityType.CurveReverseCurve: prefix = "CRCConstraint_"; break;
                case CvxAlignmentEntityType.CurveCurveReverseCurve: prefix = "CCRCConstraint_"; break;
                case CvxAlignmentEntityType.MultipleSegments: prefix = "MultipleSegmentsConstraint_"; break;
                default: return CvxAlignmentEntityParameterConstraintType.Unknown;
            }
            var group = Enum.GetValues(typeof(CvxAlignmentEntityParameterConstraintType)).Cast<CvxAlignmentEntityParameterConstraintType>()
                .Where(x => x.ToString().StartsWith(prefix, StringComparison.Ordinal)).ToList();
            if (parameterConstraintType < 0 || parameterConstraintType >= group.Count)
            {
                return CvxAlignmentEntityParameterConstraintType.Unknown;
            }
            return group[parameterConstraintType];
        }

        internal static CvxProfileCurveType ConvertProfileCurveType<TCivil>(TCivil curveType) where TCivil : struct, Enum
        {
            return convertByName(curveType, CvxProfileCurveType.Unknown);
        }

        internal static CvxProfileSubEntityType ConvertProfileEntityType<TCivil>(TCivil entityType) where TCivil : struct, Enum
        {
            return convertByName(entityType, CvxProfileSubEntityType.Unknown,
                new Dictionary<string, CvxProfileSubEntityType>
                {
                    { "SymmetricParabola", CvxProfileSubEntityType.ParabolaSymmetric },
                    { "UnsymmetricParabola", CvxProfileSubEntityType.ParabolaAsymmetric },
                });
        }

        internal static CvxProfileEntityConstraintType ConvertProfileEntityConstraintType<TCivil>(TCivil constraintType) where TCivil : struct, Enum
        {
            return convertByName(constraintType, CvxProfileEntityConstraintType.Unknown,
                new Dictionary<string, CvxProfileEntityConstraintType>
                {
                    { "Floating", CvxProfileEntityConstraintType.FloatOnPrev },
                    { "FloatingOnNext", CvxProfileEntityConstraintType.FloatOnNext },
                    { "FloatingOnPrevious", CvxProfileEntityConstraintType.FloatOnPrev },
                });
        }

        internal static CvxProfileEntityVerticalConstraintType ConvertProfileEntityParameterConstraint<TCivil>(TCivil constraintType) where TCivil : struct, Enum
        {
            return convertByName(constraintType, CvxProfileEntityVerticalConstraintType.Unknown,
                new Dictionary<string, CvxProfileEntityVerticalConstraintType>
                {
                    { "ElevationKValue", CvxProfileEntityVerticalConstraintType.KValue },
                    { "ElevationPoint", CvxProfileEntityVerticalConstraintType.PassThroughPt },
                    { "ThroughPoint", CvxProfileEntityVerticalConstraintType.PassThroughPt },
                    { "ElevationPointHighLow", CvxProfileEntityVerticalConstraintType.HighLowPoints },
                    { "Length", CvxProfileEntityVerticalConstraintType.CurveLength },
                    { "ThreePoints", CvxProfileEntityVerticalConstraintType.ThreePassPoints },
                });
        }

        internal static CvxSuperelevationStationType ConvertSuperelevationStationType<TCivil>(TCivil stationType) where TCivil : struct, Enum
        {
            return convertByName(stationType, CvxSuperelevationStationType.Unknown);
        }

        internal static CvxSuperelevationTransitionRegionType ConvertSuperelevationTransitionRegionType<TCivil>(TCivil regionType) where TCivil : struct, Enum
        {
            return convertByName(regionType, CvxSuperelevationTransitionRegionType.Unknown,
                new Dictionary<string, CvxSuperelevationTransitionRegionType>
                {
                    { "Begin", CvxSuperelevationTransitionRegionType.In },
                    { "TransitionIn", CvxSuperelevationTransitionRegionType.In },
                    { "End", CvxSuperelevationTransitionRegionType.Out },
                    { "TransitionOut", CvxSuperelevationTransitionRegionType.Out },
                });
        }

        internal static CvxRailAlignmentPivotType ConvertRailAlignmentPivotType<TCivil>(TCivil pivotType) where TCivil : struct, Enum
        {
            return convertByName(pivotType, CvxRailAlignmentPivotType.None,
                new Dictionary<string, CvxRailAlignmentPivotType>
                {
                    { "NoPivot", CvxRailAlignmentPivotType.None },
                    { "LeftSide", CvxRailAlignmentPivotType.LeftRail },
                    { "RightSide", CvxRailAlignmentPivotType.RightRail },
                    { "Center", CvxRailAlignmentPivotType.Centerline },
                });
        }

        /// <summary>
        /// The add-in's enums repeat the civil layer's member names, so the civil value is matched by
        /// name (ignoring case) and works for whichever civil enum a property carries; a name that
        /// differs is looked up in the given table first, a name found in neither gives the
        /// fallback.
        /// </summary>
        private static TTarget convertByName<TSource, TTarget>(TSource value, TTarget fallback, Dictionary<string, TTarget> differentNames = null)
            where TSource : struct, Enum
            where TTarget : struct, Enum
        {
            string name = value.ToString();
            if (differentNames != null && differentNames.TryGetValue(name, out TTarget mapped)) { return mapped; }
            if (Enum.TryParse(name, true, out TTarget result) && Enum.IsDefined(typeof(TTarget), result)) { return result; }
            return fallback;
        }

        internal static DataColumnValueType SubassemblyParameterTypeToDataColumnValueType(CvxSubAssemblyParameterType parameterType, int typeInfo)
        {
            switch (parameterType)
            {
                case CvxSubAssemblyParameterType.Long:
                    return DataColumnValueType.IntegerValue;
                case CvxSubAssemblyParameterType.Bool:
                    return DataColumnValueType.BoolValue;
                case CvxSubAssemblyParameterType.Double:
                    switch ((TypeInfoDouble)typeInfo)
                    {
                        case TypeInfoDouble.Grade:
                        case TypeInfoDouble.InSlope:
                        case TypeInfoDouble.OutSlope:
                        case TypeInfoDouble.SLGiven:
                        case TypeInfoDouble.SlopeGiven:
                            return DataColumnValueType.DoubleValueSlope;
                        case TypeInfoDouble.Angle:
                        case TypeInfoDouble.LocalAngle:
                        case TypeInfoDouble.Direction:
                        case TypeInfoDouble.GeoDirection:
                            return DataColumnValueType.DoubleValueBearing;
                        case TypeInfoDouble.Station:
                        case TypeInfoDouble.StationFactored:
                        case TypeInfoDouble.StationLinear:
                            return DataColumnValueType.DoubleValueStation;
                        default:
                            return DataColumnValueType.DoubleValue;
                    }
                default:
                    return DataColumnValueType.StringValue;
            }
        }

        internal static bool IsMetricCivilDocument(CivilDocument civilDocument)
        {
            if (civilDocument == null) { return IsMetric; }
            return civilDocument.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits != DrawingUnitType.Feet;
        }

        #endregion

        #region Strings

        internal static string NameToStringWithEmptyReplacement(this string name, string replacement)
        {
            return string.IsNullOrEmpty(name) ? replacement : name;
        }

        internal static string SetCellTextCase(this string cellText, bool forceUpperCase)
        {
            if (cellText == null) { return string.Empty; }
            return forceUpperCase ? cellText.ToUpper(CultureInfo.CurrentCulture) : cellText;
        }

        /// <summary>
        /// Splits on CR LF, CR or LF, so text from any source gives the same lines.
        /// </summary>
        internal static string[] SplitStringByNewLineCharacter(string text)
        {
            if (text == null) { return new string[0]; }
            return text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Replaces every line break of the text (CR LF, CR, LF or a literal "\n" typed by the
        /// user) with the given break, e.g. Environment.NewLine or "&lt;BR /&gt;".
        /// </summary>
        internal static string InsertNewLineCharacters(this string text, string newLine)
        {
            if (string.IsNullOrEmpty(text)) { return string.Empty; }
            string[] lines = SplitStringByNewLineCharacter(text.Replace("\\n", "\n"));
            return string.Join(newLine, lines);
        }

        internal static string StringArrayToDelimitedStringForUI(string[] items, string delimiter)
        {
            if (items == null) { return string.Empty; }
            return string.Join(delimiter, items.Where(x => !string.IsNullOrEmpty(x)));
        }

        /// <summary>
        /// Natural order: runs of digits compare by their number, other text compares without
        /// case, so "Pipe 2" comes before "Pipe 10".
        /// </summary>
        internal static int AlphanumericCompare(string x, string y)
        {
            if (ReferenceEquals(x, y)) { return 0; }
            if (x == null) { return -1; }
            if (y == null) { return 1; }
            int ix = 0, iy = 0;
            while (ix < x.Length && iy < y.Length)
            {
                if (char.IsDigit(x[ix]) && char.IsDigit(y[iy]))
                {
                    int startX = ix, startY = iy;
                    while (ix < x.Length && char.IsDigit(x[ix])) { ix++; }
                    while (iy < y.Length && char.IsDigit(y[iy])) { iy++; }
                    string numX = x.Substring(startX, ix - startX).TrimStart('0');
                    string numY = y.Substring(startY, iy - startY).TrimStart('0');
                    if (numX.Length != numY.Length) { return numX.Length.CompareTo(numY.Length); }
                    int cmp = string.CompareOrdinal(numX, numY);
                    if (cmp != 0) { return cmp; }
                    // Same number: fewer leading zeros first.
                    int lengthCmp = (ix - startX).CompareTo(iy - startY);
                    if (lengthCmp != 0) { return lengthCmp; }
                }
                else
                {
                    int cmp = char.ToUpperInvariant(x[ix]).CompareTo(char.ToUpperInvariant(y[iy]));
                    if (cmp != 0) { return cmp; }
                    ix++;
                    iy++;
                }
            }
            int rest = (x.Length - ix).CompareTo(y.Length - iy);
            return rest != 0 ? rest : string.CompareOrdinal(x, y);
        }

        /// <summary>
        /// A search mask with * (any text) and ? (one character) as a whole-text pattern; other
        /// characters match themselves.
        /// </summary>
        internal static Regex RegexFromMask(string mask)
        {
            string pattern = Regex.Escape(mask ?? string.Empty).Replace("\\*", ".*").Replace("\\?", ".");
            return new Regex("^" + pattern + "$", RegexOptions.Singleline);
        }

        internal static string ConvertDelimiter(CsvValueDelimiter delimiter)
        {
            switch (delimiter)
            {
                case CsvValueDelimiter.SemiColonDelimited: return ";";
                case CsvValueDelimiter.PipeDelimited: return "|";
                case CsvValueDelimiter.CaretDelimited: return "^";
                case CsvValueDelimiter.SpaceDelimited: return " ";
                default: return ",";
            }
        }

        #endregion

        #region Html

        /// <summary>
        /// One declaration of a CSS rule block.
        /// </summary>
        internal static string RenderHtmlStyleAttribute(string property, string value)
        {
            return string.Format("{0}: {1};", property, value);
        }

        internal static string ColorRgbToHex(Color color)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        internal static string ConvertHorizontalAlignmentToCssValue(HorizontalAlignment alignment)
        {
            switch (alignment)
            {
                case HorizontalAlignment.Center: return "center";
                case HorizontalAlignment.Right: return "right";
                default: return "left";
            }
        }

        internal static string ConvertVerticalAlignmentToCssValue(VerticalAlignment alignment)
        {
            switch (alignment)
            {
                case VerticalAlignment.Center: return "middle";
                case VerticalAlignment.Bottom: return "bottom";
                default: return "top";
            }
        }

        #endregion

        #region Report and file name variables

        internal static string GetUserNameVariable()
        {
            return Environment.UserName;
        }

        internal static string GetAcadDocumentPathVariable()
        {
            var doc = AcAp.DocumentManager.MdiActiveDocument;
            if (doc == null) { return string.Empty; }
            string name = doc.Name ?? string.Empty;
            string directory = Path.GetDirectoryName(name);
            return string.IsNullOrEmpty(directory) ? string.Empty : directory;
        }

        private static string getDrawingNameVariable()
        {
            var doc = AcAp.DocumentManager.MdiActiveDocument;
            if (doc == null || string.IsNullOrEmpty(doc.Name)) { return string.Empty; }
            return Path.GetFileNameWithoutExtension(doc.Name);
        }

        /// <summary>
        /// Fills the variables that do not depend on the object or the report version.
        /// </summary>
        private static string replaceCommonVariables(string text)
        {
            if (string.IsNullOrEmpty(text)) { return string.Empty; }
            var version = ProjectExplorerApplication.myAssemblyFileVersionInfo;
            return text
                .Replace("{Drawing_Name}", getDrawingNameVariable())
                .Replace("{Drawing_Path}", GetAcadDocumentPathVariable())
                .Replace("{Report_Date}", DateTime.Now.ToString("d", CultureInfo.CurrentCulture))
                .Replace("{User_Name}", GetUserNameVariable())
                .Replace("{Network_User_Name}", Environment.UserName)
                .Replace("{User_Domain_Name}", Environment.UserDomainName)
                .Replace("{Machine_Name}", Environment.MachineName)
                .Replace("{OS_Version}", Environment.OSVersion.VersionString)
                .Replace("{Acad_Version}", AcAp.Version.ToString())
                .Replace("{ProjectExplorer_Version}", version == null ? string.Empty : version.FileVersion);
        }

        /// <summary>
        /// The caption of a table: the title cell text with its variables filled, the object's
        /// name for {Object_Name}; an empty title gives the object's name.
        /// </summary>
        internal static string GetActualTableCaption(string titleCellText, string objectName)
        {
            if (string.IsNullOrEmpty(titleCellText)) { return objectName ?? string.Empty; }
            return replaceCommonVariables(titleCellText.Replace("{Object_Name}", objectName ?? string.Empty));
        }

        internal static string ConvertObjectSetTitleCellVariables(string titleCellText, string objectSetName)
        {
            return replaceCommonVariables((titleCellText ?? string.Empty)
                .Replace("{ObjectSet_Name}", objectSetName ?? string.Empty));
        }

        internal static string ConvertObjectSetFileNameVariables(string fileName, string objectSetName)
        {
            return replaceCommonVariables((fileName ?? string.Empty)
                .Replace("{ObjectSet_Name}", objectSetName ?? string.Empty)
                .Replace("{Report_Date}", DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
        }

        internal static string ConvertQuickReportFileNameVariables(string fileName, string objectName)
        {
            return replaceCommonVariables((fileName ?? string.Empty)
                .Replace("{Object_Name}", objectName ?? string.Empty)
                .Replace("{Report_Date}", DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Report header and footer fields: the version is the number of reports written for the
        /// object set, the revision the current revision as a letter.
        /// </summary>
        internal static string ConvertReportHeaderAndFooterVariables(string text, string reportFilePath, string objectSetName, int revision, List<int[]> objectSetsOutputHistory)
        {
            int version = objectSetsOutputHistory == null ? 0 : objectSetsOutputHistory.Count;
            return replaceCommonVariables((text ?? string.Empty)
                .Replace("{ObjectSet_Name}", objectSetName ?? string.Empty)
                .Replace("{Report_File}", string.IsNullOrEmpty(reportFilePath) ? string.Empty : Path.GetFileName(reportFilePath))
                .Replace("{Report_Version}", version.ToString(CultureInfo.InvariantCulture))
                .Replace("{Report_Revision}", RevisionIntegerToString(revision)));
        }

        /// <summary>
        /// As the report header, but {Page_Number} and {Page_Count} are left for the page writer.
        /// </summary>
        internal static string ConvertPageHeaderAndFooterVariables(string text, string reportFilePath, string objectSetName, int revision, List<int[]> objectSetsOutputHistory)
        {
            return ConvertReportHeaderAndFooterVariables(text, reportFilePath, objectSetName, revision, objectSetsOutputHistory);
        }

        /// <summary>
        /// The actions in the order the object set dialog lists them: reports, then drawing
        /// exports, then drawing tables.
        /// </summary>
        internal static Dictionary<int, string> GetReorderedObjectSetActionList()
        {
            var order = new[]
            {
                ObjectSetAction.GenerateReportToTextFile,
                ObjectSetAction.GenerateReportToCsvFile,
                ObjectSetAction.GenerateReportToHTMLFile,
                ObjectSetAction.GenerateReportToJSONFile,
                ObjectSetAction.GenerateReportToXMLFile,
                ObjectSetAction.GenerateReportToPDFFile,
                ObjectSetAction.GenerateReportToDOCXFile,
                ObjectSetAction.GenerateReportToRTFFile,
                ObjectSetAction.GenerateReportToXLSXFile,
                ObjectSetAction.ExportTo2dDWGFile,
                ObjectSetAction.ExportTo3dDWGFile,
                ObjectSetAction.ExportToModelSpaceTable,
                ObjectSetAction.ExportToPaperSpaceTable,
            };
            var ret = new Dictionary<int, string>();
            foreach (var action in order)
            {
                ret.Add((int)action, CvxLocalize.ObjectSetActionEnumToText(action));
            }
            return ret;
        }

        /// <summary>
        /// The folder of the last used file where it still exists, else the saved folder, else
        /// the documents folder.
        /// </summary>
        internal static string GetValidatedLastUsedPath(string lastUsedPath, string savedPath)
        {
            if (!string.IsNullOrEmpty(lastUsedPath) && lastUsedPath.Trim('\\', '/').Length > 0 && Directory.Exists(lastUsedPath))
            {
                return lastUsedPath;
            }
            if (!string.IsNullOrEmpty(savedPath))
            {
                string folder = Directory.Exists(savedPath) ? savedPath : Path.GetDirectoryName(savedPath);
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder)) { return folder; }
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        #endregion

        #region Windows Forms

        internal static string GetProductNameForTitlebar()
        {
            return Localizer.GetString("AAA_ProductName");
        }

        internal static string SetWindowsFormTitle(string caption)
        {
            return string.Format(Localizer.GetString("CSUI_Caption_With_FileName_0_1"), GetProductNameForTitlebar(), caption);
        }

        internal static DialogResult ShowMessageBoxGeneric(MessageBoxButtons buttons, MessageBoxIcon icon, string text)
        {
            return MessageBox.Show(text, GetProductNameForTitlebar(), buttons, icon);
        }

        /// <summary>
        /// Shows a dialog over the given window through the host, which keeps the host's modal
        /// state; persistSizeAndPosition lets the host remember where the dialog was.
        /// </summary>
        internal static DialogResult ShowModalDialogGeneric(IntPtr ownerHandle, Form form, bool persistSizeAndPosition = true)
        {
            if (ownerHandle == IntPtr.Zero)
            {
                return AcAp.ShowModalDialog(form);
            }
            return AcAp.ShowModalDialog(new WindowHandle(ownerHandle), form, persistSizeAndPosition);
        }

        /// <summary>
        /// On Cancel with unsaved edits the user is asked whether to discard them; No keeps the
        /// dialog open.
        /// </summary>
        internal static void CheckForUnsavedStyleChanges(FormClosingEventArgs e, bool hasBeenModified, bool promptToSaveStyle)
        {
            if (!hasBeenModified || !promptToSaveStyle) { return; }
            if (ShowMessageBoxGeneric(MessageBoxButtons.YesNo, MessageBoxIcon.Warning, Localizer.GetString("WARN_StyleUnsavedChanges")) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The resource folder of the images for the screen's scaling and the image size to use
        /// with it (16 pixels at 100 %).
        /// </summary>
        internal static string GetWindowsScalingFactor(Graphics graphics, out Size imageSize)
        {
            float dpi = graphics == null ? 96f : graphics.DpiX;
            int percent;
            if (dpi >= 192f) { percent = 200; }
            else if (dpi >= 144f) { percent = 150; }
            else if (dpi >= 120f) { percent = 125; }
            else { percent = 100; }
            // A scale whose images the assembly does not carry falls back to the 100 % images,
            // shown at their own size.
            if (percent != 100 && !hasImagesForScale(percent)) { percent = 100; }
            int pixels = 16 * percent / 100;
            imageSize = new Size(pixels, pixels);
            return string.Format(imageFolderFormat, percent);
        }

        private const string imageFolderFormat = "Resources.Images.Scale{0}.";

        private static bool hasImagesForScale(int percent)
        {
            var assembly = typeof(CvxUtilities).Assembly;
            string prefix = typeof(CvxUtilities).Namespace + "." + string.Format(imageFolderFormat, percent);
            return assembly.GetManifestResourceNames().Any(x => x.StartsWith(prefix, StringComparison.Ordinal));
        }

        /// <summary>
        /// Dynamic input prompts left on screen after an interactive pick are cleared by turning
        /// the host's dynamic input off and back on.
        /// </summary>
        internal static void KillStaleDynamicPrompts()
        {
            const string dynModeVariable = "DYNMODE";
            if (!AcAp.IsSystemVariable(dynModeVariable)) { return; }
            object current = AcAp.GetSystemVariable(dynModeVariable);
            try
            {
                AcAp.SetSystemVariable(dynModeVariable, Convert.ToInt16(0));
            }
            finally
            {
                AcAp.SetSystemVariable(dynModeVariable, current);
            }
        }

        internal static void ApplyIntegerDictionaryToCombobox(ComboBox comboBox, Dictionary<int, string> items)
        {
            comboBox.DataSource = null;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.DataSource = items.ToList();
        }

        internal static void ApplyNameAndObjectIdDictionaryToCombobox(ComboBox comboBox, Dictionary<string, ObjectId> items)
        {
            comboBox.DataSource = null;
            comboBox.DisplayMember = "Key";
            comboBox.ValueMember = "Value";
            comboBox.DataSource = items.ToList();
        }

        internal static void ApplyBaseObjectTableLayoutEnumToComboBox(ComboBox comboBox, BaseObjectTableLayout selected)
        {
            var items = new Dictionary<int, string>();
            foreach (BaseObjectTableLayout layout in Enum.GetValues(typeof(BaseObjectTableLayout)))
            {
                items.Add((int)layout, CvxLocalize.BaseObjectTableLayoutToString(layout));
            }
            ApplyIntegerDictionaryToCombobox(comboBox, items);
            comboBox.SelectedValue = (int)selected;
        }

        internal static void ApplySubObjectTableLayoutEnumToComboBox(ComboBox comboBox, SubObjectTableLayout selected)
        {
            var items = new Dictionary<int, string>();
            foreach (SubObjectTableLayout layout in Enum.GetValues(typeof(SubObjectTableLayout)))
            {
                items.Add((int)layout, CvxLocalize.SubObjectTableLayoutToString(layout));
            }
            ApplyIntegerDictionaryToCombobox(comboBox, items);
            comboBox.SelectedValue = (int)selected;
        }

        /// <summary>
        /// Lists the installed font families with the style's fonts first.
        /// </summary>
        internal static void DisplayFontsList(ComboBox comboBox, List<string> styleFonts)
        {
            string current = comboBox.Text;
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            var names = new List<string>();
            if (styleFonts != null) { names.AddRange(styleFonts.Where(x => !string.IsNullOrEmpty(x))); }
            using (var installed = new System.Drawing.Text.InstalledFontCollection())
            {
                names.AddRange(installed.Families.Select(x => x.Name).OrderBy(x => x, StringComparer.CurrentCultureIgnoreCase));
            }
            foreach (string name in names.Distinct(StringComparer.OrdinalIgnoreCase))
            {
                comboBox.Items.Add(name);
            }
            comboBox.EndUpdate();
            if (!string.IsNullOrEmpty(current)) { comboBox.Text = current; }
        }

        /// <summary>
        /// Shows the locked image when the button is checked and the unlocked one otherwise.
        /// </summary>
        internal static void SetToolStripButtonLockImage(this ToolStripButton button, ImageList imageList, int lockedImageIndex, int unlockedImageIndex)
        {
            int index = button.Checked ? lockedImageIndex : unlockedImageIndex;
            if (imageList != null && index >= 0 && index < imageList.Images.Count) { button.Image = imageList.Images[index]; }
        }

        internal static void SetCheckBoxLockImage(CheckBox checkBox, ImageList imageList, int lockedImageIndex, int unlockedImageIndex)
        {
            int index = checkBox.Checked ? lockedImageIndex : unlockedImageIndex;
            if (imageList != null && index >= 0 && index < imageList.Images.Count) { checkBox.Image = imageList.Images[index]; }
        }

        /// <summary>
        /// The button takes the chosen item's text, image and tag; only that item is checked.
        /// </summary>
        internal static void SetDropDownButtonFromSelectedItem(ToolStripDropDownButton button, ToolStripMenuItem item, ImageList imageList)
        {
            if (item == null) { return; }
            button.Text = item.Text;
            Image image = item.Image;
            if (image == null && imageList != null && item.ImageIndex >= 0 && item.ImageIndex < imageList.Images.Count)
            {
                image = imageList.Images[item.ImageIndex];
            }
            button.Image = image;
            button.Tag = item.Tag;
            foreach (ToolStripItem other in button.DropDownItems)
            {
                if (other is ToolStripMenuItem menuItem) { menuItem.Checked = ReferenceEquals(menuItem, item); }
            }
        }

        /// <summary>
        /// Returns the button to the item holding the given tag, or to the "none" label with that
        /// tag when no item holds it.
        /// </summary>
        internal static void ResetDropDownButton(ToolStripDropDownButton button, ImageList imageList, object tag)
        {
            foreach (ToolStripItem item in button.DropDownItems)
            {
                if (item is ToolStripMenuItem menuItem && Equals(menuItem.Tag, tag))
                {
                    SetDropDownButtonFromSelectedItem(button, menuItem, imageList);
                    return;
                }
            }
            button.Text = CvxStringConversions.strNone;
            button.Image = null;
            button.Tag = tag;
            foreach (ToolStripItem item in button.DropDownItems)
            {
                if (item is ToolStripMenuItem menuItem) { menuItem.Checked = false; }
            }
        }

        /// <summary>
        /// Lists "none" and the sample line groups of the alignment; the current group is checked
        /// and shown on the button.
        /// </summary>
        internal static void PopulateSampleLineGroupsFilterDropDowmMenu(Transaction ts, Alignment alignment, ToolStripDropDownButton button, ObjectId currentSampleLineGroupId, int nullObjectImageIndex, int sampleLineGroupImageIndex, EventHandler onClick)
        {
            button.DropDownItems.Clear();
            if (button.DropDown.ImageList == null && button.Owner != null) { button.DropDown.ImageList = button.Owner.ImageList; }
            var noneItem = new ToolStripMenuItem(CvxStringConversions.strNone) { Tag = ObjectId.Null, ImageIndex = nullObjectImageIndex };
            noneItem.Click += onClick;
            button.DropDownItems.Add(noneItem);
            ToolStripMenuItem selected = noneItem;
            if (alignment != null)
            {
                var groups = new List<KeyValuePair<ObjectId, string>>();
                foreach (ObjectId slgId in alignment.GetSampleLineGroupIds())
                {
                    if (ts.GetObject(slgId, OpenMode.ForRead) is SampleLineGroup slg)
                    {
                        groups.Add(new KeyValuePair<ObjectId, string>(slgId, slg.Name.NameToStringWithEmptyReplacement(CvxStringConversions.strNoName)));
                    }
                }
                foreach (var group in groups.OrderBy(x => x.Value, Comparer<string>.Create(AlphanumericCompare)))
                {
                    var item = new ToolStripMenuItem(group.Value) { Tag = group.Key, ImageIndex = sampleLineGroupImageIndex };
                    item.Click += onClick;
                    button.DropDownItems.Add(item);
                    if (group.Key == currentSampleLineGroupId) { selected = item; }
                }
            }
            SetDropDownButtonFromSelectedItem(button, selected, button.DropDown.ImageList);
        }

        /// <summary>
        /// Shows the given sample line group on the station filter button, or "none" when the id
        /// is not a sample line group of the alignment.
        /// </summary>
        internal static void SetCalculatedStationsFilterButtonBySLG(Transaction ts, ToolStripDropDownButton button, Alignment alignment, ObjectId sampleLineGroupId, int sampleLineGroupImageIndex)
        {
            ImageList imageList = button.DropDown.ImageList ?? button.Owner?.ImageList;
            bool belongs = false;
            if (alignment != null && NetApi.IsValidObjectId(sampleLineGroupId))
            {
                foreach (ObjectId slgId in alignment.GetSampleLineGroupIds())
                {
                    if (slgId == sampleLineGroupId) { belongs = true; break; }
                }
            }
            if (belongs && ts.GetObject(sampleLineGroupId, OpenMode.ForRead) is SampleLineGroup slg)
            {
                button.Text = slg.Name.NameToStringWithEmptyReplacement(CvxStringConversions.strNoName);
                button.Image = imageList != null && sampleLineGroupImageIndex >= 0 && sampleLineGroupImageIndex < imageList.Images.Count
                    ? imageList.Images[sampleLineGroupImageIndex] : null;
                button.Tag = sampleLineGroupId;
            }
            else
            {
                ResetDropDownButton(button, imageList, ObjectId.Null);
            }
        }

        /// <summary>
        /// Lists "all" and each kind of object that carries the definition's property sets, with
        /// its count; the kind on the button stays checked.
        /// </summary>
        internal static void PopulatePropertySetRefsDropDownMenu(ToolStripDropDownButton button, PreferencesStyle pStyle, List<CvxPropertySetReference> references, EventHandler onClick)
        {
            object current = button.Tag;
            button.DropDownItems.Clear();
            var allItem = new ToolStripMenuItem(string.Format("{0} ({1})", Localizer.GetString("C3D_All"), references.Count)) { Tag = PropertySetRefType.None };
            allItem.Click += onClick;
            button.DropDownItems.Add(allItem);
            ToolStripMenuItem selected = allItem;
            foreach (var group in references.GroupBy(x => x.ReferenceType).OrderBy(x => CvxLocalize.PropertySetRefTypeToCategoryString(x.Key), StringComparer.CurrentCultureIgnoreCase))
            {
                var item = new ToolStripMenuItem(string.Format("{0} ({1})", CvxLocalize.PropertySetRefTypeToCategoryString(group.Key), group.Count()))
                {
                    Tag = group.Key,
                    ImageIndex = group.First().ImageIndex,
                };
                item.Click += onClick;
                button.DropDownItems.Add(item);
                if (current is PropertySetRefType refType && refType == group.Key) { selected = item; }
            }
            SetDropDownButtonFromSelectedItem(button, selected, button.DropDown.ImageList ?? button.Owner?.ImageList);
        }

        /// <summary>
        /// An owner window given by its handle.
        /// </summary>
        private sealed class WindowHandle : IWin32Window
        {
            internal WindowHandle(IntPtr handle) { Handle = handle; }

            public IntPtr Handle { get; }
        }

        #endregion
    }
}
