// Stand-in for the civil layer's COM interop: the area settings.

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsArea : AeccSettingsFormat<AeccAreaUnitType>
    {
        public AeccSettingsArea(AeccAreaUnitType unit, AeccProperty<int> precision) : base(unit, precision) { }
    }
}
