// Stand-in for the civil layer: the settings of the add-segment-label command (its styles are the general settings' label styles).
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddSegmentLabel : SettingsGeneral
    {
        public SettingsCmdAddSegmentLabel() { }
    }
}
