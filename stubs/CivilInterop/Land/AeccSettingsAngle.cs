// Stand-in for the civil layer's COM interop: the angle settings.

namespace Autodesk.AECC.Interop.Land
{
    public class AeccSettingsAngle : AeccSettingsFormat<AeccAngleUnitType>
    {
        public AeccSettingsAngle(AeccProperty<int> precision) : base(AeccAngleUnitType.aeccAngleUnitDegree, precision) { }

        public AeccProperty<AeccFormatType> Format { get; } = new AeccProperty<AeccFormatType>(AeccFormatType.aeccFormatDegreeMinuteSecond);
    }
}
