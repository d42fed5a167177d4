// Stand-in for the civil layer's COM interop: the drawing units settings.
using Autodesk.Civil;
using Autodesk.Civil.Settings;

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsUnitZone
    {
        private readonly SettingsUnitZone zone;

        public AeccSettingsUnitZone(SettingsUnitZone zone)
        {
            this.zone = zone;
        }

        public AeccDrawingUnitType DrawingUnits
        {
            get => zone.DrawingUnits == DrawingUnitType.Feet ? AeccDrawingUnitType.aeccDrawingUnitFeet : AeccDrawingUnitType.aeccDrawingUnitMeters;
            set => zone.DrawingUnits = value == AeccDrawingUnitType.aeccDrawingUnitFeet ? DrawingUnitType.Feet : DrawingUnitType.Meters;
        }

        /// <summary>
        /// Kept only here; the civil layer reads this flag from the drawing.
        /// </summary>
        public AeccFootToMeterConversionFlag FootToMeterConversionFlag { get; set; } = AeccFootToMeterConversionFlag.aeccUseUsSurveyFoot;
    }
}
