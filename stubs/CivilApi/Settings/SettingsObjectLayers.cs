// Stand-in for the civil layer: the default layer of each object kind in a drawing's settings.
using System.Collections.Generic;

namespace Autodesk.Civil.Settings
{
    public sealed class SettingsObjectLayers
    {
        private readonly Dictionary<SettingsObjectLayerType, SettingsObjectLayer> layers = new Dictionary<SettingsObjectLayerType, SettingsObjectLayer>();

        /// <summary>The layer setting of the kind; a kind not set yet gets layer "C-" and its name.</summary>
        public SettingsObjectLayer GetObjectLayerSetting(SettingsObjectLayerType settingsType)
        {
            if (!layers.TryGetValue(settingsType, out var setting))
                layers[settingsType] = setting = new SettingsObjectLayer { ObjectType = settingsType, LayerName = "C-" + settingsType.ToString().Replace("sobjLayer", string.Empty).ToUpperInvariant() };
            return setting;
        }
    }
}
