// Stand-in for the civil layer: the settings of the add-note-label command (its styles are the general settings' label styles).
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddNoteLabel : SettingsGeneral
    {
        public SettingsCmdAddNoteLabel() { }
    }
}
