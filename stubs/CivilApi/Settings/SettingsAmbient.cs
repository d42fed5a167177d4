// Stand-in for the civil layer: the ambient settings, how each kind of value is shown.
namespace Autodesk.Civil.Settings
{
    /// <summary>Precisions as a new drawing has them: places of decimals, or of angle parts.</summary>
    public class SettingsAmbient
    {
        internal SettingsAmbient() { }

        public SettingsAmbientDistance Distance { get; } = new SettingsAmbientDistance(3, LinearUnitType.Meter);
        public SettingsAmbientFormat Area { get; } = new SettingsAmbientFormat(2);
        public SettingsAmbientFormat Coordinate { get; } = new SettingsAmbientFormat(3);
        public SettingsAmbientFormat Elevation { get; } = new SettingsAmbientFormat(3);
        public SettingsAmbientFormat Volume { get; } = new SettingsAmbientFormat(2);
        public SettingsAmbientFormat Station { get; } = new SettingsAmbientFormat(2);
        public SettingsAmbientFormat Angle { get; } = new SettingsAmbientFormat(4);
        public SettingsAmbientDirection Direction { get; } = new SettingsAmbientDirection(4, AngleUnitType.Degree);
    }
}
