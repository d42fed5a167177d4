// Stand-in for the civil layer: the drawing settings (ambient formats, units and zone).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.Settings
{
    public sealed class SettingsDrawing
    {
        internal SettingsDrawing(Database database)
        {
            AmbientSettings = new SettingsAmbient();
            UnitZoneSettings = new SettingsUnitZone(database);
        }

        public SettingsAmbient AmbientSettings { get; }

        public SettingsUnitZone UnitZoneSettings { get; }

        public SettingsAbbreviation AbbreviationsSettings { get; } = new SettingsAbbreviation();

        public SettingsObjectLayers ObjectLayerSettings { get; } = new SettingsObjectLayers();
    }
}
