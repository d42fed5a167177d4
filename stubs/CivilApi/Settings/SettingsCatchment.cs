// Stand-in for the civil layer: the catchment settings of a drawing (default styles).
namespace Autodesk.Civil.Settings
{
    public class SettingsCatchment : SettingsAmbient
    {
        public SettingsCatchment() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId CatchmentStyleId { get; } = new PropertyObjectId();
        }
    }
}
