/*
 * Collects in one internal class the string names for activity info, global variables and
 * positioning parameters. Most are compile-time constants; String_Origin and String_None are read
 * from the Resource class when the type is first used.
 */
namespace Autodesk.SubassemblyComposer.ActivityLibrary.Resources
{
    /// <summary>
    /// With no access modifier the class is internal, so these names are visible only within this
    /// assembly; being const, their values are copied into each use at compile time.
    /// </summary>
    class GlobleString
    {
        #region Activity Info
        public const string c_ActivityId = "ActivityId";
        public const string c_DisplayName = "DisplayName";
        #endregion

        #region Global Variables
        public const string c_Codes = "Codes";
        public const string c_SubassemblyGeometry = "Geometry";
        public const string c_SubassemblyErrorCenter = "SubassemblyErrorCenter";
        public const string c_SubassemblyRunMode = "SubassemblyRunMode";

        public const string c_Side = "Side";
        public const string c_FromPoint = "FromPoint";
        /// <summary>
        /// Static readonly rather than const because the value comes from Resource at runtime; it
        /// therefore cannot serve as a switch case label, attribute argument or default parameter
        /// value.
        /// </summary>
        public static readonly string String_Origin = Resource.String_Origin;

        #endregion

        #region Common Parameters
        /// <summary>
        /// The value is "Positioning", not "Type"; code matching on the string must use that value.
        /// </summary>
        public const string c_Type = "Positioning";
        public const string c_PointName = "PointNumber";
        public const string c_AutoLink = "AutoLink";
        public const string c_AutoLinkCodes = "AutoLinkCodes";
        public const string c_AutoLinkName = "AutoLinkGeometryName";
        public const string c_IsEnabled = "IsEnabled";
        public static readonly string String_None = Resource.String_None;


        /// <summary>
        /// Names in these groups carry their positioning mode as a prefix, as in
        /// SlopeAndOffset_Slope, so the same parameter in two modes gets two distinct names.
        /// </summary>
        public const string c_OffsetAndDeltaElevation_Offset = "OffsetAndDeltaElevation_Offset";
        public const string c_OffsetAndDeltaElevation_DeltaElevation = "OffsetAndDletaElevation_DeltaElevation";

        public const string c_OffsetOnSurface_Offset = "OffsetOnSurface_Offset";
        public const string c_OffsetOnSurface_OffsetTarget = "OffsetOnSurface_OffsetTarget";
        public const string c_OffsetOnSurface_SurfaceTarget = "OffsetOnSurface_SurfaceTarget";
        public const string c_OffsetOnSurface_LayoutElevation = "OffsetOnSurface_LayoutElevation";

        public const string c_SlopeAndOffset_Slope = "SlopeAndOffset_Slope";
        public const string c_SlopeAndOffset_Offset = "SlopeAndOffset_Offset";
        public const string c_SlopeAndOffset_OffsetTarget = "SlopeAndOffset_OffsetTarget";
        public const string c_SlopeAndOffset_ElevationTarget = "SlopeAndOffset_ElevationTarget";
        public const string c_SlopeAndOffset_Superelevation = "SlopeAndOffset_Superelevation";

        public const string c_SlopeAndDeltaElevation_Slope = "SlopeAndDeltaElevation_Slope";
        public const string c_SlopeAndDeltaElevation_DeltaElevation = "SlopeAndDeltaElevation_DeltaElevation";
        public const string c_SlopeAndDeltaElevation_OffsetTarget = "SlopeAndDeltaElevation_OffsetTarget";
        public const string c_SlopeAndDeltaElevation_ElevationTarget = "SlopeAndDeltaElevation_ElevationTarget";
        public const string c_SlopeAndDeltaElevation_Superelevation = "SlopeAndDeltaElevation_Superelevation";

        public const string c_SlopeToSurface_Slope = "SlopeToSurface_Slope";
        public const string c_SlopeToSurface_SurfaceTarget = "SlopeToSurface_SurfaceTarget";
        public const string c_SlopeToSurface_LayoutWidth = "SlopeToSurface_LayoutWidth";

        /// <summary>
        /// Unlike the groups above, these two values carry no mode prefix: the strings are just
        /// "RoundBy" and "RoundParameter".
        /// </summary>
        public const string c_DaylightRounding_RoundBy = "RoundBy";
        public const string c_DaylightRounding_RoundParameter = "RoundParameter";

        public const string c_DummyParameterSL = "DummyParameterSL";
        #endregion
    }
}
