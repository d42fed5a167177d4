// Stand-in for the civil layer: the frequencies at which a corridor region applies its assembly.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>The region's rebuild steps along tangents by FrequencyAlongTangents; the other settings are kept as set.</summary>
    public class AppliedAssemblySetting
    {
        public double FrequencyAlongTangents { get; set; } = 25.0;

        public double FrequencyAlongCurves { get; set; } = 25.0;

        public double FrequencyAlongSpirals { get; set; } = 25.0;

        public CorridorAlongCurveOption CorridorAlongCurvesOption { get; set; } = CorridorAlongCurveOption.AtIncrement;

        public double MODAlongCurves { get; set; } = 1.0;

        public bool AppliedAtHorizontalGeometryPoints { get; set; } = true;

        public bool AppliedAtSuperelevationCriticalPoints { get; set; } = true;

        public double FrequencyAlongProfileCurves { get; set; } = 25.0;

        public bool AppliedAtProfileGeometryPoints { get; set; } = true;

        public bool AppliedAtProfileHighLowPoints { get; set; } = true;

        public bool AppliedAtOffsetTargetGeometryPoints { get; set; }

        public bool AppliedAdjacentToOffsetTargetStartEnd { get; set; }

        public CorridorAlongOffsetTargetCurveOption TargetCurveOption { get; set; } = CorridorAlongOffsetTargetCurveOption.AtIncrement;

        public double FrequencyAlongTargetCurves { get; set; } = 25.0;

        public double MODAlongTargetCurves { get; set; } = 1.0;

        internal AppliedAssemblySetting Copy() => (AppliedAssemblySetting)MemberwiseClone();
    }
}
