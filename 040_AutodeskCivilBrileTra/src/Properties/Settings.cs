/*
 * Keeps report choices for each user through one thread-synchronized settings instance.
 */
using System.Configuration;

namespace Autodesk.Civil.BrileTra.Properties
{
    /// <summary>The report choices kept between sessions (user settings).</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// Until the user saves another value, the count reads as 5; the getter casts the stored
        /// object to int.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int NumOfColorRanges
        {
            get { return (int)this["NumOfColorRanges"]; }
            set { this["NumOfColorRanges"] = value; }
        }
    }
}
