// Stand-in for the civil layer's COM interop: the distance, coordinate and elevation settings.

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsDistance : AeccSettingsFormat<AeccCoordinateUnitType>
    {
        public AeccSettingsDistance(AeccCoordinateUnitType unit, AeccProperty<int> precision) : base(unit, precision) { }
    }
}
