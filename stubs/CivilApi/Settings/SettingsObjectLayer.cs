// Stand-in for the civil layer: the default layer of one object kind, with its name modifier.
namespace Autodesk.Civil.Settings
{
    public sealed class SettingsObjectLayer
    {
        public SettingsObjectLayerType ObjectType { get; set; }

        public string LayerName { get; set; } = string.Empty;

        public ObjectLayerModifierType Modifier { get; set; } = ObjectLayerModifierType.None;

        /// <summary>The prefix or suffix, "*" standing for the object's name.</summary>
        public string ModifierValue { get; set; } = string.Empty;
    }
}
