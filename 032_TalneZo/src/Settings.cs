/*
 * Exposes three read-only application-scoped settings through one shared instance; each property
 * looks up its value by its own name and falls back to the default in its attribute.
 */
using System.Configuration;

namespace TalneZo
{
    /// <summary>Settings read from TalneZo.exe.config (applicationSettings), with these defaults.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so threads reading Default share one thread-safe
        /// settings object.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string AutodeskUcfFile => (string)this[nameof(AutodeskUcfFile)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string ReplacedUcfFile => (string)this[nameof(ReplacedUcfFile)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("0")]
        public int MSSecondRunWaitSeconds => (int)this[nameof(MSSecondRunWaitSeconds)];
    }
}
