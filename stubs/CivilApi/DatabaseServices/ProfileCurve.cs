// Stand-in for the civil layer: a vertical curve of a profile, between two grades about a PVI.
using System;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class ProfileCurve : ProfileEntity
    {
        public double GradeIn { get; internal set; }
        public double GradeOut { get; internal set; }
        public double PVIStation { get; internal set; }
        public double PVIElevation { get; internal set; }

        public double GradeChange => GradeOut - GradeIn;

        /// <summary>Length per percent of grade change.</summary>
        public double K { get => GradeChange == 0 ? 0 : Length / Math.Abs(GradeChange * 100); set => Length = value * Math.Abs(GradeChange * 100); }

        public VerticalCurveType CurveType => GradeChange < 0 ? VerticalCurveType.Crest : VerticalCurveType.Sag;

        /// <summary>Vertical distance between the PVI and the curve (parabolic): A·L/8.</summary>
        public double TangentOffsetAtPVI => Math.Abs(GradeChange) * Length / 8;

        /// <summary>Where the curve turns (grade zero); at an end where it does not turn within.</summary>
        public double HighLowPointStation
        {
            get
            {
                if (GradeChange == 0)
                    return StartStation;
                double x = -GradeIn / GradeChange * Length;
                return StartStation + Math.Max(0, Math.Min(Length, x));
            }
        }

        public double HighLowPointElevation
        {
            get
            {
                double x = HighLowPointStation - StartStation;
                return StartElevation + GradeIn * x + (Length == 0 ? 0 : GradeChange * x * x / (2 * Length));
            }
        }

        /// <summary>Middle ordinate, equal to the tangent offset at the PVI for a parabola.</summary>
        public double M => TangentOffsetAtPVI;

        /// <summary>The radius at the PVI: length over grade change.</summary>
        public double Radius { get => GradeChange == 0 ? double.PositiveInfinity : Length / Math.Abs(GradeChange); set => Length = value * Math.Abs(GradeChange); }
    }
}
