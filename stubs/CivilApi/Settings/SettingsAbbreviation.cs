// Stand-in for the civil layer: the abbreviation settings of a drawing.
namespace Autodesk.Civil.Settings
{
    public sealed class SettingsAbbreviation
    {
        internal SettingsAbbreviation() { }

        public SettingsAbbreviationGeneral GeneralText { get; } = new SettingsAbbreviationGeneral();
    }
}
