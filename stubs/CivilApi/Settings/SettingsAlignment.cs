// Stand-in for the civil layer: the alignment settings of a drawing (default styles).
namespace Autodesk.Civil.Settings
{
    public class SettingsAlignment : SettingsAmbient
    {
        public SettingsAlignment() { }

        public SettingsStyles StyleSettings { get; } = new SettingsStyles();

        /// <summary>The default styles the settings name (null ids where none is set).</summary>
        public sealed class SettingsStyles
        {
            public PropertyObjectId AlignmentStyleId { get; } = new PropertyObjectId();

            public PropertyObjectId AlignmentLabelSetId { get; } = new PropertyObjectId();
        }
    }
}
