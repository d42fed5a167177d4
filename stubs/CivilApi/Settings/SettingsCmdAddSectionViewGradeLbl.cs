// Stand-in for the civil layer: the settings of the add-section-view-grade-label command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddSectionViewGradeLbl : SettingsAmbient
    {
        public SettingsCmdAddSectionViewGradeLbl() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId SectionViewDepthGradeLabelStyleId { get; } = new PropertyObjectId();
        }
    }
}
