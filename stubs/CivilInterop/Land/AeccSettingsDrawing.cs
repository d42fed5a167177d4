// Stand-in for the civil layer's COM interop: the drawing settings.
using Autodesk.Civil.Settings;

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsDrawing
    {
        public AeccSettingsDrawing(SettingsDrawing drawing)
        {
            UnitZoneSettings = new AeccSettingsUnitZone(drawing.UnitZoneSettings);
            AmbientSettings = new AeccSettingsAmbient(drawing.AmbientSettings, UnitZoneSettings.DrawingUnits != AeccDrawingUnitType.aeccDrawingUnitFeet);
        }

        public AeccSettingsAmbient AmbientSettings { get; }
        public AeccSettingsUnitZone UnitZoneSettings { get; }
    }
}
