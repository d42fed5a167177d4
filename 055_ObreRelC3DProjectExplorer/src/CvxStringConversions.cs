/*
 * Turns explorer values into display text: fixed localized labels and unit texts, booleans, radii,
 * file names, HTML-safe text and the names of alignment, profile, cant and superelevation enum
 * members. Labels that can vary per layout style are read from the LayoutStyle passed in, either
 * through a fixed switch or, where style property names follow the enum, by building the property
 * name and reading it through reflection in styleLabel. Names that no style holds come from the
 * localized resources through localizedOrName. Every converter that takes a style reads it, so it
 * needs a non-null style; only ConvertBooleanToString works without one.
 */
using Autodesk.Civil.DatabaseServices;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// Text for the explorer's values: the generic labels, the unit texts, and the names of the
    /// add-in's and the civil layer's enums. Names that the user can change in a layout style come
    /// from that style, the rest from the localized resources.
    /// </summary>
    internal static class CvxStringConversions
    {
        #region Labels and units

        /// <summary>
        /// These fields are read from the resources once, when the class is first used, so they
        /// keep the language that was active at that moment.
        /// </summary>
        internal static readonly string strNone = Localizer.GetString("C3D_None");
        internal static readonly string strNoName = Localizer.GetString("C3D_NoName");
        internal static readonly string strNotApplicable = Localizer.GetString("C3D_NotApplicable");

        /// <summary>
        /// CvxUtilities chooses between the metric and imperial texts of each pair by its IsMetric
        /// flag.
        /// </summary>
        internal static readonly string strUnitSpeedFeetPerSec = Localizer.GetString("UNIT_Speed_Feet_Second");
        internal static readonly string strUnitSpeedMetersPerSec = Localizer.GetString("UNIT_Speed_Meters_Second");
        internal static readonly string strUnitSpeedKmPerHour = Localizer.GetString("UNIT_SpeedValue_KmPerHour");
        internal static readonly string strUnitSpeedMilesPerHour = Localizer.GetString("UNIT_SpeedValue_MilesPerHour");
        internal static readonly string strUnitAccelerationFeetPerSecSquared = Localizer.GetString("UNIT_Acceleration_Feet_Second_Squared");
        internal static readonly string strUnitAccelerationMetersPerSecSquared = Localizer.GetString("UNIT_Acceleration_Meters_Second_Squared");
        internal static readonly string strUnitDimensionMM = Localizer.GetString("UNIT_Dimension_Millimeters");

        #endregion

        #region Values

        /// <summary>
        /// The style's yes/no labels; without a style the localized Yes and No.
        /// </summary>
        internal static string ConvertBooleanToString(bool value, LayoutStyle lStyle = null)
        {
            if (lStyle != null)
            {
                // With a style, its labels are used even when they are empty.
                return value ? lStyle.GenericLabelBooleanYes : lStyle.GenericLabelBooleanNo;
            }
            return value ? Localizer.GetString("EUI_Yes") : Localizer.GetString("EUI_No");
        }

        /// <summary>
        /// A tangent has an infinite radius and shows the style's infinity label; an unset radius
        /// (NaN) shows nothing.
        /// </summary>
        internal static string ConvertRadiusValueToString(double radius, LayoutStyle lStyle)
        {
            // NaN is tested first, so a radius that was never set shows an empty cell rather than
            // a number.
            if (double.IsNaN(radius)) { return string.Empty; }
            // Both positive and negative infinity count as a tangent.
            if (double.IsInfinity(radius)) { return lStyle.AlignmentInfinityRadiusLabel; }
            // The sign is dropped, so curves to either side show the same radius; with format
            // "0.00", -250.5 gives "250.50", always with a point as the decimal separator.
            return Math.Abs(radius).ToString(lStyle.StrWorldDisplayFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Characters a file name cannot hold become underscores.
        /// </summary>
        internal static string SanitizeFileName(string fileName)
        {
            // Null and empty both give an empty name.
            if (string.IsNullOrEmpty(fileName)) { return string.Empty; }
            // Union merges the platform's invalid characters with the explicit list and drops
            // duplicates, so these characters are replaced whatever the platform's set holds.
            char[] invalid = Path.GetInvalidFileNameChars().Union(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            var chars = fileName.ToCharArray();
            // Each bad character is replaced in place and the length stays the same: "A/B:C"
            // becomes "A_B_C".
            for (int i = 0; i < chars.Length; i++)
            {
                if (invalid.Contains(chars[i])) { chars[i] = '_'; }
            }
            // Trimming happens after replacement, so an all-blank name comes back empty.
            return new string(chars).Trim();
        }

        internal static string SanitizeStringForOutputToHTML(string text)
        {
            // Null becomes empty; characters such as < and & are escaped, so "a<b" becomes
            // "a&lt;b".
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }

        #endregion

        #region Alignments

        internal static string ConvertAlignmentTypeToString(AlignmentType alignmentType)
        {
            // The switch is on the member name rather than the value, so either spelling of the
            // centre line member maps to the same resource key.
            switch (alignmentType.ToString())
            {
                case "Centerline":
                case "Centreline":
                    return Localizer.GetString("C3D_AlignmentType_Centreline");
                default:
                    // Other members look up C3D_AlignmentType_ followed by the member name.
                    return localizedOrName("C3D_AlignmentType_", alignmentType.ToString());
            }
        }

        internal static string ConvertAlignmentEntityTypeToString(CvxAlignmentEntityType entityType, LayoutStyle lStyle)
        {
            // The style property is AlignmentEntityType followed by the member name; Unknown and
            // members without a label show the style's none label.
            return styleLabel(lStyle, "AlignmentEntityType" + entityType, lStyle.GenericLabelNone, entityType == CvxAlignmentEntityType.Unknown);
        }

        internal static string ConvertAlignmentSubEntityTypeToString(CvxAlignmentSubEntityType subEntityType, LayoutStyle lStyle)
        {
            return styleLabel(lStyle, "AlignmentSubEntityType" + subEntityType, lStyle.GenericLabelNone, subEntityType == CvxAlignmentSubEntityType.Unknown);
        }

        internal static string ConvertAlignmentEntityConstraintType(CvxAlignmentEntityConstraintType constraintType, LayoutStyle lStyle)
        {
            return styleLabel(lStyle, "AlignmentEntityConstraint" + constraintType, lStyle.GenericLabelNone, constraintType == CvxAlignmentEntityConstraintType.Unknown);
        }

        internal static string ConvertAlignmentEntityParameterConstraintToString(CvxAlignmentEntityParameterConstraintType constraintType, LayoutStyle lStyle)
        {
            // The member names already begin with their entity kind's prefix, such as
            // LineConstraint_, so the property is Alignment followed by that full name.
            return styleLabel(lStyle, "Alignment" + constraintType, lStyle.GenericLabelNone, constraintType == CvxAlignmentEntityParameterConstraintType.Unknown);
        }

        internal static string ConvertAlignmentSpiralTypeToString(CvxAlignmentSpiralType spiralType, LayoutStyle lStyle)
        {
            // Here the fallback is empty, so an unknown spiral type or a missing label leaves the
            // cell blank rather than showing the none label.
            return styleLabel(lStyle, "AlignmentSpiralType" + spiralType, string.Empty, spiralType == CvxAlignmentSpiralType.Unknown);
        }

        internal static string ConvertAlignmentSpiralCurveTypeToString(CvxAlignmentSpiralCurveType curveType, LayoutStyle lStyle)
        {
            return styleLabel(lStyle, "AlignmentSpiralCurveType" + curveType, string.Empty, curveType == CvxAlignmentSpiralCurveType.Unknown);
        }

        /// <summary>
        /// Three states: yes, no, and no answer (an empty cell).
        /// </summary>
        internal static string ConvertAlignmentSubEntityCompoundTypeToString(CvxAlignmentSubEntityCompoundType compoundType, LayoutStyle lStyle)
        {
            switch (compoundType)
            {
                case CvxAlignmentSubEntityCompoundType.Yes: return lStyle.GenericLabelBooleanYes;
                case CvxAlignmentSubEntityCompoundType.No: return lStyle.GenericLabelBooleanNo;
                // Unknown and any other member leave the cell blank.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The label of a geometry point of an alignment; an ordinary station has none.
        /// </summary>
        internal static string ConvertAlignmentPointCodeToString(CvxAlignmentPointType pointType, LayoutStyle lStyle)
        {
            // A fixed switch is used because these style property names do not follow the member
            // names; AlignmentCurvePIPoint, for one, reads AlignmentCPIPointLabel.
            switch (pointType)
            {
                case CvxAlignmentPointType.AlignmentTangentPointGeneric: return lStyle.AlignmentTangentPointLabelGeneric;
                case CvxAlignmentPointType.AlignmentStartPoint: return lStyle.AlignmentStartPointLabel;
                case CvxAlignmentPointType.AlignmentEndPoint: return lStyle.AlignmentEndPointLabel;
                case CvxAlignmentPointType.AlignmentPIPoint: return lStyle.AlignmentPIPointLabel;
                case CvxAlignmentPointType.AlignmentCurvePIPoint: return lStyle.AlignmentCPIPointLabel;
                case CvxAlignmentPointType.AlignmentSpiralPIPoint: return lStyle.AlignmentSPIPointLabel;
                case CvxAlignmentPointType.AlignmentTangentPointTanTan: return lStyle.AlignmentTangentPointLabelTanTan;
                case CvxAlignmentPointType.AlignmentTangentPointTanCurve: return lStyle.AlignmentTangentPointLabelTanCurve;
                case CvxAlignmentPointType.AlignmentTangentPointCurveTan: return lStyle.AlignmentTangentPointLabelCurveTan;
                case CvxAlignmentPointType.AlignmentTangentPointCurveCompCurve: return lStyle.AlignmentTangentPointLabelCurveCompCurve;
                case CvxAlignmentPointType.AlignmentTangentPointCurveRevCurve: return lStyle.AlignmentTangentPointLabelCurveRevCurve;
                case CvxAlignmentPointType.AlignmentTangentPointTanSpiral: return lStyle.AlignmentTangentPointLabelTanSpiral;
                case CvxAlignmentPointType.AlignmentTangentPointSpiralTan: return lStyle.AlignmentTangentPointLabelSpiralTan;
                case CvxAlignmentPointType.AlignmentTangentPointCurveSpiral: return lStyle.AlignmentTangentPointLabelCurveSpiral;
                case CvxAlignmentPointType.AlignmentTangentPointSpiralCurve: return lStyle.AlignmentTangentPointLabelSpiralCurve;
                case CvxAlignmentPointType.AlignmentTangentPointSpiralCompSpiral: return lStyle.AlignmentTangentPointLabelSpiralCompSpiral;
                case CvxAlignmentPointType.AlignmentTangentPointSpiralRevSpiral: return lStyle.AlignmentTangentPointLabelSpiralRevSpiral;
                default: return string.Empty;
            }
        }

        internal static string ConvertRailAlignmentPivotType(CvxRailAlignmentPivotType pivotType, LayoutStyle lStyle)
        {
            switch (pivotType)
            {
                case CvxRailAlignmentPivotType.LeftRail: return lStyle.AlignmentCantPivotType_LeftRail;
                case CvxRailAlignmentPivotType.RightRail: return lStyle.AlignmentCantPivotType_RightRail;
                case CvxRailAlignmentPivotType.Centerline: return lStyle.AlignmentCantPivotType_Centerline;
                // Unlike the point codes, an unmatched pivot shows the style's none label, not a
                // blank.
                default: return lStyle.GenericLabelNone;
            }
        }

        internal static string ConvertSuperelevationStationType(CvxSuperelevationStationType stationType, LayoutStyle lStyle)
        {
            // Unknown and unlabelled station types give an empty cell.
            return styleLabel(lStyle, "SuperelevationStationType" + stationType, string.Empty, stationType == CvxSuperelevationStationType.Unknown);
        }

        internal static string ConvertSuperelevationTransitionRegionType(CvxSuperelevationTransitionRegionType regionType, LayoutStyle lStyle)
        {
            return styleLabel(lStyle, "AlignmentSuperelevationTransitionRegion" + regionType, string.Empty, regionType == CvxSuperelevationTransitionRegionType.Unknown);
        }

        #endregion

        #region Profiles

        internal static string ConvertProfileTypeToString(ProfileType profileType)
        {
            // The label comes from the resources, not the style, so it is the same in every
            // layout.
            return localizedOrName("C3D_ProfileType_", profileType.ToString());
        }

        internal static string ConvertProfileEntityTypeToString(CvxProfileSubEntityType entityType, LayoutStyle lStyle)
        {
            // Unknown is answered from the resources before any style lookup, so its text does not
            // depend on the style.
            if (entityType == CvxProfileSubEntityType.Unknown) { return Localizer.GetString("C3D_ProfileEntityType_None"); }
            // Unknown is already handled above, so isUnknown is false here; a member the style has
            // no label for gives an empty cell.
            return styleLabel(lStyle, "ProfileEntityType" + entityType, string.Empty, false);
        }

        internal static string ConvertProfileEntityConstraintType(CvxProfileEntityConstraintType constraintType, LayoutStyle lStyle)
        {
            // Unknown and unlabelled members fall back to the style's none label.
            return styleLabel(lStyle, "ProfileEntityConstraint" + constraintType, lStyle.GenericLabelNone, constraintType == CvxProfileEntityConstraintType.Unknown);
        }

        internal static string ConvertProfileEntityVerticalConstraintType(CvxProfileEntityVerticalConstraintType constraintType, LayoutStyle lStyle)
        {
            return styleLabel(lStyle, "ProfileEntityVerticalConstraint" + constraintType, lStyle.GenericLabelNone, constraintType == CvxProfileEntityVerticalConstraintType.Unknown);
        }

        internal static string ConvertProfileCurveType(CvxProfileCurveType curveType, LayoutStyle lStyle)
        {
            // The fallback is empty, as for the spiral types.
            return styleLabel(lStyle, "ProfileCurveType" + curveType, string.Empty, curveType == CvxProfileCurveType.Unknown);
        }

        /// <summary>
        /// The label of a geometry point of a profile; interval points and ordinary stations have
        /// none.
        /// </summary>
        internal static string ConvertProfilePointCodeToString(CvxProfilePointType pointType, LayoutStyle lStyle)
        {
            // As for alignments, the property names do not follow the members, e.g.
            // CurveCrestPoint reads ProfileCrestPointLabel.
            switch (pointType)
            {
                case CvxProfilePointType.EntityTangentPointGeneric: return lStyle.ProfileTangentPointLabelGeneric;
                case CvxProfilePointType.ProfileStartPoint: return lStyle.ProfileStartPointLabel;
                case CvxProfilePointType.ProfileEndPoint: return lStyle.ProfileEndPointLabel;
                case CvxProfilePointType.CurveCrestPoint: return lStyle.ProfileCrestPointLabel;
                case CvxProfilePointType.CurveSagPoint: return lStyle.ProfileSagPointLabel;
                case CvxProfilePointType.EntityTangentPointLabelTanTan: return lStyle.ProfileTangentPointLabelTanTan;
                case CvxProfilePointType.EntityTangentPointLabelTanCurve: return lStyle.ProfileTangentPointLabelTanCurve;
                case CvxProfilePointType.EntityTangentPointLabelCurveTan: return lStyle.ProfileTangentPointLabelCurveTan;
                case CvxProfilePointType.EntityTangentPointLabelCurveCompCurve: return lStyle.ProfileTangentPointLabelCurveCompCurve;
                case CvxProfilePointType.EntityTangentPointLabelCurveRevCurve: return lStyle.ProfileTangentPointLabelCurveRevCurve;
                default: return string.Empty;
            }
        }

        #endregion

        #region Tools

        /// <summary>
        /// The layout style holds one string property per enum member, named by the enum and the
        /// member (e.g. AlignmentSpiralTypeClothoid). An unknown member, or a member the style has
        /// no label for, gives the fallback.
        /// </summary>
        private static string styleLabel(LayoutStyle lStyle, string propertyName, string fallback, bool isUnknown)
        {
            // An unknown member returns before any reflection, so it never matches a property by
            // accident.
            if (isUnknown) { return fallback; }
            // The lookup is by exact, case-sensitive name among public properties and gives null
            // when none matches.
            var property = typeof(LayoutStyle).GetProperty(propertyName);
            // A property of another type with a matching name also gives the fallback, so the cast
            // below cannot fail.
            if (property == null || property.PropertyType != typeof(string)) { return fallback; }
            // A null value gives the fallback, but an empty string set in the style is kept and
            // shows as a blank cell.
            return (string)property.GetValue(lStyle) ?? fallback;
        }

        private static string localizedOrName(string keyPrefix, string name)
        {
            // The key is the prefix followed by the member name exactly as the enum spells it.
            string text = Localizer.GetString(keyPrefix + name);
            // A missing or empty resource falls back to the raw member name, so a member without a
            // translation still shows readable text.
            return string.IsNullOrEmpty(text) ? name : text;
        }

        #endregion
    }
}
