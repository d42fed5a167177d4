// Stand-in for the civil layer: the general settings of a drawing (default note and segment label styles).
namespace Autodesk.Civil.Settings
{
    public class SettingsGeneral : SettingsAmbient
    {
        public SettingsGeneral() { }

        public SettingsStyles Styles { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId NoteLabelStyleId { get; } = new PropertyObjectId();

            public PropertyObjectId LineLabelStyleId { get; } = new PropertyObjectId();

            public PropertyObjectId CurveLabelStyleId { get; } = new PropertyObjectId();
        }
    }
}
