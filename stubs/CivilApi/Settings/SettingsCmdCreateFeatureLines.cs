// Stand-in for the civil layer: the settings of the create-feature-lines command.
namespace Autodesk.Civil.Settings
{
    public class SettingsCmdCreateFeatureLines : SettingsAmbient
    {
        public SettingsCmdCreateFeatureLines() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId FeatureLineStyleId { get; } = new PropertyObjectId();
        }
    }
}
