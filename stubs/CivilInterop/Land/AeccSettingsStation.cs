// Stand-in for the civil layer's COM interop: the station settings.

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsStation : AeccSettingsFormat<AeccCoordinateUnitType>
    {
        public AeccSettingsStation(AeccCoordinateUnitType unit, AeccProperty<int> precision) : base(unit, precision) { }

        /// <summary>
        /// Fixed local defaults; the civil layer reads these from the drawing.
        /// </summary>
        public AeccProperty<AeccStationDelimiterCharacterType> StationDelimiterCharacter { get; } = new AeccProperty<AeccStationDelimiterCharacterType>(AeccStationDelimiterCharacterType.aeccStationDelimiterPlusSign);
        public AeccProperty<AeccStationDelimiterPositionType> StationDelimiterPosition { get; } = new AeccProperty<AeccStationDelimiterPositionType>(AeccStationDelimiterPositionType.aeccStationDelimiter1000);
    }
}
