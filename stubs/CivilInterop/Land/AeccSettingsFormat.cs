// Stand-in for the civil layer's COM interop: the format settings of one kind of value (precision, rounding, sign, unit).

namespace Autodesk.AECC.Interop.Land
{
    /// <summary>Distance, coordinate, elevation, area, angle, direction and station settings share this shape.</summary>
    public class AeccSettingsFormat<TUnit>
    {
        public AeccSettingsFormat(TUnit unit, AeccProperty<int> precision)
        {
            Unit = new AeccProperty<TUnit>(unit);
            Precision = precision;
        }

        public AeccProperty<TUnit> Unit { get; }
        public AeccProperty<int> Precision { get; }
        public AeccProperty<AeccRoundingType> Rounding { get; } = new AeccProperty<AeccRoundingType>(AeccRoundingType.aeccRoundingNormal);
        public AeccProperty<AeccSignType> Sign { get; } = new AeccProperty<AeccSignType>(AeccSignType.aeccSignNegative);
    }
}
