// Stand-in for the civil layer: the point settings of a drawing (the styles new points take).
namespace Autodesk.Civil.Settings
{
    public sealed class SettingsPoint
    {
        internal SettingsPoint() { }

        public SettingsPointStyles Styles { get; } = new SettingsPointStyles();
    }
}
