// Stand-in for the civil layer: the settings of the add-section-view-offset-elevation-label command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddSectionViewOffElevLbl : SettingsAmbient
    {
        public SettingsCmdAddSectionViewOffElevLbl() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId SectionViewOffsetElevationLabelStyleId { get; } = new PropertyObjectId();
        }
    }
}
