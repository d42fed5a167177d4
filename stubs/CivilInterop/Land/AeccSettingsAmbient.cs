// Stand-in for the civil layer's COM interop: the ambient settings of a drawing or of one kind of object.
using Autodesk.Civil.Settings;

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsAmbient
    {
        /// <summary>Precisions come from the drawing's own civil settings where it keeps them.</summary>
        public AeccSettingsAmbient(SettingsAmbient ambient, bool metric)
        {
            var lengthUnit = metric ? AeccCoordinateUnitType.aeccCoordinateUnitMeter : AeccCoordinateUnitType.aeccCoordinateUnitFoot;
            DistanceSettings = new AeccSettingsDistance(lengthUnit, Wrap(ambient.Distance.Precision));
            CoordinateSettings = new AeccSettingsDistance(lengthUnit, Wrap(ambient.Coordinate.Precision));
            // Elevation and volume precisions are fixed values (3 and 2) kept only in this object,
            // unlike the civil layer, which reads both from the drawing's ambient settings.
            ElevationSettings = new AeccSettingsDistance(lengthUnit, new AeccProperty<int>(3));
            AreaSettings = new AeccSettingsArea(metric ? AeccAreaUnitType.aeccAreaUnitSquareMeter : AeccAreaUnitType.aeccAreaUnitSquareFoot, Wrap(ambient.Area.Precision));
            VolumeSettings = new AeccSettingsFormat<AeccVolumeUnitType>(metric ? AeccVolumeUnitType.aeccVolumeUnitCubicMeter : AeccVolumeUnitType.aeccVolumeUnitCubicFoot, new AeccProperty<int>(2));
            AngleSettings = new AeccSettingsAngle(Wrap(ambient.Angle.Precision));
            DirectionSettings = new AeccSettingsDirection(Wrap(ambient.Direction.Precision));
            StationSettings = new AeccSettingsStation(lengthUnit, Wrap(ambient.Station.Precision));
        }

        private static AeccProperty<int> Wrap(Property<int> p) => new AeccProperty<int>(() => p.Value, v => p.Value = v);

        public AeccSettingsDistance DistanceSettings { get; }
        public AeccSettingsDistance CoordinateSettings { get; }
        public AeccSettingsDistance ElevationSettings { get; }
        public AeccSettingsArea AreaSettings { get; }
        public AeccSettingsFormat<AeccVolumeUnitType> VolumeSettings { get; }
        public AeccSettingsAngle AngleSettings { get; }
        public AeccSettingsDirection DirectionSettings { get; }
        public AeccSettingsStation StationSettings { get; }
    }
}
