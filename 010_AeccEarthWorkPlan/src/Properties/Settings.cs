using System.Configuration;

namespace AeccEarthWorkPlan.Properties
{
    /// <summary>The user settings of the earthwork plan (the plan's own settings are kept by EO_Setting).</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;
    }
}
