// ReSharper disable RedundantNameQualifier

using System.Globalization;
using Lanvitec.Core.Configuration;
using Lanvitec.Core.Extensions.StringExtensions;

namespace Autodesk.Civil.CivilView
{
    /// <summary>
    /// Process-wide switches held in static properties, so every caller sees the same values. Until
    /// GetAppGlobalsOverrides runs they hold only the type defaults of false and 0.
    /// </summary>
    public static class AppGlobals
    {
        public static bool CommandLineOutput { get; set; }
        public static bool OfferCorridorRebuild { get; set; }
        public static bool DoublePrecision { get; set; }
        public static bool ExportVesper { get; set; }
        public static bool IncludeAlignmentEntityData { get; set; }
        public static bool IncludeAlignmentSubEntityData { get; set; }
        public static bool IncludeProfileEntityData { get; set; }
        public static bool IncludeProfilePVIData { get; set; }
        public static bool IncludeAppliedSubassemblyShapes { get; set; }
        /// <summary>
        /// Defaults to 1E-08. Only a setting that parses as a floating-point number under the
        /// invariant culture replaces it.
        /// </summary>
        public static double AccuracyEpsilon { get; set; }

        /// <summary>
        /// Settings store shared by all calls. Its string indexer is read with key names that are
        /// not always the property names; for example, DoublePrecisionOutput feeds DoublePrecision.
        /// </summary>
        private static readonly AssemblySettings Settings = new AssemblySettings();

        /// <summary>
        /// Resets every switch, so a key removed from the settings since an earlier call falls back
        /// to its default instead of keeping the older override.
        /// </summary>
        private static void InitializeAppGlobals()
        {
            CommandLineOutput = false;
            OfferCorridorRebuild = true;
            DoublePrecision = false;
            ExportVesper = true;
            IncludeAlignmentEntityData = false;
            IncludeAlignmentSubEntityData = false;
            IncludeProfileEntityData = false;
            IncludeProfilePVIData = false;
            IncludeAppliedSubassemblyShapes = false;
            AccuracyEpsilon = 1E-08;
        }

        /// <summary>
        /// Values come from three layers in this order: hard defaults, then a fresh reload of the
        /// settings, then one override per key. A key is applied only when its text is non-empty
        /// and parses; otherwise the default stays. For example, "False" or " true " parses, while
        /// "yes" or "1" leaves the default untouched.
        /// </summary>
        public static void GetAppGlobalsOverrides()
        {
            // Initialize to defaults, then override them if necessary
            InitializeAppGlobals();

            // Reloaded on every call, so edits made to the settings after startup are picked up
            // the next time this runs.
            Settings.Reload();

            if (Settings["CommandLineOutput"].IsNotEmpty() && bool.TryParse(Settings["CommandLineOutput"], out bool commandLineOut))
                CommandLineOutput = commandLineOut;

            if (Settings["OfferCorridorRebuild"].IsNotEmpty() && bool.TryParse(Settings["OfferCorridorRebuild"], out bool offerCorridorRebuild))
                OfferCorridorRebuild = offerCorridorRebuild;

            // The key name carries an Output suffix that the DoublePrecision property lacks.
            if (Settings["DoublePrecisionOutput"].IsNotEmpty() && bool.TryParse(Settings["DoublePrecisionOutput"], out bool dblPrecisionOutput))
                DoublePrecision = dblPrecisionOutput;

            if (Settings["ExportVesper"].IsNotEmpty() && bool.TryParse(Settings["ExportVesper"], out bool exportVesper))
                ExportVesper = exportVesper;

            if (Settings["IncludeAlignmentEntityData"].IsNotEmpty() && bool.TryParse(Settings["IncludeAlignmentEntityData"], out bool includeAlignEntityData))
                IncludeAlignmentEntityData = includeAlignEntityData;

            if (Settings["IncludeAlignmentSubEntityData"].IsNotEmpty() && bool.TryParse(Settings["IncludeAlignmentSubEntityData"], out bool includeAlignSubEntityData))
                IncludeAlignmentSubEntityData = includeAlignSubEntityData;

            if (Settings["IncludeProfileEntityData"].IsNotEmpty() && bool.TryParse(Settings["IncludeProfileEntityData"], out bool includeProfileEntityData))
                IncludeProfileEntityData = includeProfileEntityData;

            if (Settings["IncludeProfilePVIData"].IsNotEmpty() && bool.TryParse(Settings["IncludeProfilePVIData"], out bool includeProfilePVIData))
                IncludeProfilePVIData = includeProfilePVIData;

            if (Settings["IncludeAppliedSubassemblyShapes"].IsNotEmpty() && bool.TryParse(Settings["IncludeAppliedSubassemblyShapes"], out bool includeAppliedSub))
                IncludeAppliedSubassemblyShapes = includeAppliedSub;

            // Parsed with the invariant culture, so a value such as 1E-06 or 0.000001 does not depend
            // on the machine's decimal separator.
            if (Settings["AccuracyEpsilon"].IsNotEmpty() && double.TryParse(Settings["AccuracyEpsilon"], NumberStyles.Float, CultureInfo.InvariantCulture, out double epsilon))
                AccuracyEpsilon = epsilon;
        }
    }
}
