// Stand-in for the civil layer: the settings of the add-surface-slope-label command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdAddSurfaceSlopeLabel : SettingsAmbient
    {
        public SettingsCmdAddSurfaceSlopeLabel() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId SurfaceSlopeLabelStyleId { get; } = new PropertyObjectId();
        }
    }
}
