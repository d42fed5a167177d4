// Stand-in for the civil layer: the general text abbreviations (left, right, ...) as a new drawing has them.
namespace Autodesk.Civil.Settings
{
    public sealed class SettingsAbbreviationGeneral
    {
        internal SettingsAbbreviationGeneral() { }

        public string Left { get; set; } = "L";
        public string Right { get; set; } = "R";
    }
}
