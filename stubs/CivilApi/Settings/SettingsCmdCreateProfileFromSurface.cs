// Stand-in for the civil layer: the settings of the create-profile-from-surface command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdCreateProfileFromSurface : SettingsAmbient
    {
        public SettingsCmdCreateProfileFromSurface() { }

        public SettingsStyles StyleSettings { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId ProfileStyleId { get; } = new PropertyObjectId();

            public PropertyObjectId ProfileLabelSetId { get; } = new PropertyObjectId();
        }
    }
}
