/*
 * Returns the earthwork plan's localized strings, each looked up by its key in the resources
 * embedded in this assembly. Every property reads through the one ResourceManager, which is made
 * on first use and then kept, and passes Culture to it. While Culture is null, lookups follow the
 * calling thread's CurrentUICulture. No property caches its text, so a new Culture takes effect on
 * the next read of any string.
 */
using System.Globalization;
using System.Resources;

namespace AeccEarthWorkPlan.Properties
{
    /// <summary>The earthwork plan's strings.</summary>
    internal static class Resources
    {
        /// <summary>
        /// Null until ResourceManager is first read; the same manager then serves every later
        /// lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// The base name has to match the namespace and file name of the embedded resources; if
        /// nothing matches, the first GetString throws MissingManifestResourceException instead of
        /// returning text.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("AeccEarthWorkPlan.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// A culture without its own strings falls back to its parent culture and then to the
        /// neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// A key found in none of the fallback resources gives null rather than an exception, so
        /// text built from these properties can come out empty.
        /// </summary>
        internal static string Error => ResourceManager.GetString("Error", Culture);

        internal static string NameAccuracyMethod => ResourceManager.GetString("NameAccuracyMethod", Culture);

        internal static string NameFalse => ResourceManager.GetString("NameFalse", Culture);

        internal static string NameInclude => ResourceManager.GetString("NameInclude", Culture);

        internal static string NameTheExistingSurface => ResourceManager.GetString("NameTheExistingSurface", Culture);

        internal static string NameTheFinishedSurface => ResourceManager.GetString("NameTheFinishedSurface", Culture);

        internal static string NameTrue => ResourceManager.GetString("NameTrue", Culture);

        internal static string PromptCreateEarthWorkConstructionPlanFailed => ResourceManager.GetString("PromptCreateEarthWorkConstructionPlanFailed", Culture);

        internal static string PromptCreateEarthWorkConstructionPlanSucceed => ResourceManager.GetString("PromptCreateEarthWorkConstructionPlanSucceed", Culture);

        internal static string PromptPickPolyLine => ResourceManager.GetString("PromptPickPolyLine", Culture);

        internal static string PromptPleaseInstallAcrobatReader => ResourceManager.GetString("PromptPleaseInstallAcrobatReader", Culture);

        internal static string PromptSelSurface => ResourceManager.GetString("PromptSelSurface", Culture);

        internal static string str_App_MessageTitle => ResourceManager.GetString("str_App_MessageTitle", Culture);

        /// <summary>
        /// Cut and fill labels are separate keys, so each culture's resources can word them on
        /// their own.
        /// </summary>
        internal static string str_EarthWorkConstructionPlanUI_Cut => ResourceManager.GetString("str_EarthWorkConstructionPlanUI_Cut", Culture);

        internal static string str_EarthWorkConstructionPlanUI_Fill => ResourceManager.GetString("str_EarthWorkConstructionPlanUI_Fill", Culture);

        internal static string str_EarthWorkConstructionPlanUI_GenerateVolSurfaceError => ResourceManager.GetString("str_EarthWorkConstructionPlanUI_GenerateVolSurfaceError", Culture);

        internal static string str_EarthWorkConstructionPlanUI_PointCutFillHeight => ResourceManager.GetString("str_EarthWorkConstructionPlanUI_PointCutFillHeight", Culture);

        internal static string str_EarthWorkConstructionPlanUI_PointExistElevation => ResourceManager.GetString("str_EarthWorkConstructionPlanUI_PointExistElevation", Culture);

        internal static string str_EarthWorkConstructionPlanUI_PointFinishElevation => ResourceManager.GetString("str_EarthWorkConstructionPlanUI_PointFinishElevation", Culture);

        internal static string str_EarthWorkConstructionPlanUI_PointSymbol => ResourceManager.GetString("str_EarthWorkConstructionPlanUI_PointSymbol", Culture);

        internal static string str_EarthWorkConstructionPlanUI_PointSymbolTable => ResourceManager.GetString("str_EarthWorkConstructionPlanUI_PointSymbolTable", Culture);

        internal static string str_PromptSurfaceReject => ResourceManager.GetString("str_PromptSurfaceReject", Culture);

        /// <summary>
        /// GetString throws InvalidOperationException when the value stored under a key is not a
        /// string.
        /// </summary>
        internal static string str_Utilities_DegreeSymbol => ResourceManager.GetString("str_Utilities_DegreeSymbol", Culture);
    }
}
