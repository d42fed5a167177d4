// Stand-in for the civil layer: the settings of the add-profile-view-depth-label command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddProfileViewDepthLbl : SettingsAmbient
    {
        public SettingsCmdAddProfileViewDepthLbl() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId ProfileDepthLabelStyleId { get; } = new PropertyObjectId();
        }
    }
}
