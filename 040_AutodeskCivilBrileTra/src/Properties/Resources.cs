/*
 * Looks up the part's localized strings by key through one ResourceManager, made on first use.
 * Each property fetches its string anew on every read. Lookups use Culture when it is set; while
 * it is null, the ResourceManager falls back to the current UI culture. A key missing from the
 * resources gives null rather than an exception.
 */
namespace Autodesk.Civil.BrileTra.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>The part's strings, from Properties/Resources.resx.</summary>
    internal class Resources
    {
        /// <summary>
        /// Made once by the ResourceManager getter and kept for every later lookup.
        /// </summary>
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's name, or each lookup throws
                // MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Autodesk.Civil.BrileTra.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting it changes the language of every later lookup here; strings already read keep
        /// the language they were read in.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Nothing is cached: each read calls GetString with the key named like the property.
        /// </summary>
        internal static string AcceptedRelGradient => ResourceManager.GetString("AcceptedRelGradient", resourceCulture);

        internal static string AcceptedSlope => ResourceManager.GetString("AcceptedSlope", resourceCulture);

        internal static string ControlPoint => ResourceManager.GetString("ControlPoint", resourceCulture);

        internal static string CorrectedSlope => ResourceManager.GetString("CorrectedSlope", resourceCulture);

        internal static string CpAlert => ResourceManager.GetString("CpAlert", resourceCulture);

        internal static string Difference => ResourceManager.GetString("Difference", resourceCulture);

        internal static string EdgePoint => ResourceManager.GetString("EdgePoint", resourceCulture);

        internal static string ExSlope => ResourceManager.GetString("ExSlope", resourceCulture);

        internal static string Format => ResourceManager.GetString("Format", resourceCulture);

        internal static string IdealSlope => ResourceManager.GetString("IdealSlope", resourceCulture);

        internal static string LaneBreakSlope => ResourceManager.GetString("LaneBreakSlope", resourceCulture);

        /// <summary>
        /// Left and right names are separate keys, so each side can be translated on its own.
        /// </summary>
        internal static string LeftLaneName => ResourceManager.GetString("LeftLaneName", resourceCulture);

        internal static string LeftLanesCategory => ResourceManager.GetString("LeftLanesCategory", resourceCulture);

        internal static string LeftLanesCrossSlope => ResourceManager.GetString("LeftLanesCrossSlope", resourceCulture);

        internal static string LeftLanesRelGradient => ResourceManager.GetString("LeftLanesRelGradient", resourceCulture);

        internal static string LeftRightLanesCategory => ResourceManager.GetString("LeftRightLanesCategory", resourceCulture);

        internal static string MillOrLevelDepth => ResourceManager.GetString("MillOrLevelDepth", resourceCulture);

        internal static string MsgInvalidInput => ResourceManager.GetString("MsgInvalidInput", resourceCulture);

        internal static string MsgNoCurrentRehab => ResourceManager.GetString("MsgNoCurrentRehab", resourceCulture);

        internal static string NullString => ResourceManager.GetString("NullString", resourceCulture);

        internal static string Offset => ResourceManager.GetString("Offset", resourceCulture);

        internal static string RelGradient => ResourceManager.GetString("RelGradient", resourceCulture);

        internal static string RightLaneName => ResourceManager.GetString("RightLaneName", resourceCulture);

        internal static string RightLanesCategory => ResourceManager.GetString("RightLanesCategory", resourceCulture);

        internal static string RightLanesCrossSlope => ResourceManager.GetString("RightLanesCrossSlope", resourceCulture);

        internal static string RightLanesRelGradient => ResourceManager.GetString("RightLanesRelGradient", resourceCulture);

        internal static string SingleCrossSlopeTitle => ResourceManager.GetString("SingleCrossSlopeTitle", resourceCulture);

        internal static string SlopeTolerance => ResourceManager.GetString("SlopeTolerance", resourceCulture);

        internal static string SpanInfoTitle => ResourceManager.GetString("SpanInfoTitle", resourceCulture);

        /// <summary>
        /// To add a string, it needs both an entry in the resources and a property like these with
        /// the same key.
        /// </summary>
        internal static string Station => ResourceManager.GetString("Station", resourceCulture);
    }
}
