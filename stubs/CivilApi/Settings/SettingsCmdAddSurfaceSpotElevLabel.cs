// Stand-in for the civil layer: the settings of the add-surface-spot-elevation-label command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddSurfaceSpotElevLabel : SettingsAmbient
    {
        public SettingsCmdAddSurfaceSpotElevLabel() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId SurfaceSpotElevationLabelStyleId { get; } = new PropertyObjectId();
        }
    }
}
