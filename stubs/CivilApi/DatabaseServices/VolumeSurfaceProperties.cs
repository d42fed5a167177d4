// Stand-in for the civil layer: a volume surface's surfaces and volumes, unadjusted and with the cut and fill factors applied.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class VolumeSurfaceProperties
    {
        internal VolumeSurfaceProperties(ObjectId baseSurface, ObjectId comparisonSurface, double cut, double fill, double cutFactor, double fillFactor)
        {
            BaseSurface = baseSurface;
            ComparisonSurface = comparisonSurface;
            UnadjustedCutVolume = cut;
            UnadjustedFillVolume = fill;
            CutFactor = cutFactor;
            FillFactor = fillFactor;
        }

        public ObjectId BaseSurface { get; }

        public ObjectId ComparisonSurface { get; }

        public double CutFactor { get; }

        public double FillFactor { get; }

        public double UnadjustedCutVolume { get; }

        public double UnadjustedFillVolume { get; }

        /// <summary>Fill less cut.</summary>
        public double UnadjustedNetVolume => UnadjustedFillVolume - UnadjustedCutVolume;

        public double AdjustedCutVolume => UnadjustedCutVolume * CutFactor;

        public double AdjustedFillVolume => UnadjustedFillVolume * FillFactor;

        public double AdjustedNetVolume => AdjustedFillVolume - AdjustedCutVolume;
    }
}
