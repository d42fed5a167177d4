// Stand-in for the civil layer: the settings of the add-alignment-station-offset-label command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddAlignmentOffXYLbl : SettingsAmbient
    {
        public SettingsCmdAddAlignmentOffXYLbl() { }

        public SettingsStyles StyleSettings { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId StationOffsetLabelStyleId { get; } = new PropertyObjectId();
        }
    }
}
