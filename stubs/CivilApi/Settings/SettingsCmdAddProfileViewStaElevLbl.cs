// Stand-in for the civil layer: the settings of the add-profile-view-station-elevation-label command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddProfileViewStaElevLbl : SettingsAmbient
    {
        public SettingsCmdAddProfileViewStaElevLbl() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId ProfileStationAndElevationLabelStyleId { get; } = new PropertyObjectId();
        }
    }
}
