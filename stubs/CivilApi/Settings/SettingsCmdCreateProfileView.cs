// Stand-in for the civil layer: the settings of the create-profile-view command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdCreateProfileView : SettingsAmbient
    {
        public SettingsCmdCreateProfileView() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId ProfileViewStyleId { get; } = new PropertyObjectId();
        }
    }
}
