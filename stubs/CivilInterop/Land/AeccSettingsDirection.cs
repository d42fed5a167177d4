// Stand-in for the civil layer's COM interop: the direction settings.

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccSettingsDirection : AeccSettingsAngle
    {
        public AeccSettingsDirection(AeccProperty<int> precision) : base(precision) { }

        /// <summary>
        /// These four start at fixed values and live only here; the civil layer reads them from the
        /// drawing.
        /// </summary>
        public AeccProperty<AeccDirectionType> Direction { get; } = new AeccProperty<AeccDirectionType>(AeccDirectionType.aeccDirectionShortName);
        public AeccProperty<AeccCapitalizationType> Capitalization { get; } = new AeccProperty<AeccCapitalizationType>(AeccCapitalizationType.aeccCapitalizationUpperCase);
        public AeccProperty<AeccMeasurementType> MeasurementType { get; } = new AeccProperty<AeccMeasurementType>(AeccMeasurementType.aeccMeasurementBearings);
        public AeccProperty<AeccBearingQuadrantType> BearingQuadrant { get; } = new AeccProperty<AeccBearingQuadrantType>(AeccBearingQuadrantType.aeccBearingQuadrantNorthEast);
    }
}
