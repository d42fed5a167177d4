// Stand-in for the civil layer's COM interop: a point of vertical intersection of a profile.

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccProfilePVI
    {
        public AeccProfilePVI(double station, double elevation, double gradeIn, double gradeOut)
        {
            Station = station;
            Elevation = elevation;
            GradeIn = gradeIn;
            GradeOut = gradeOut;
        }

        public double Station { get; }
        public double Elevation { get; }
        /// <summary>Grade before the point, rise over run (0 at the first point).</summary>
        public double GradeIn { get; }
        /// <summary>Grade after the point, rise over run (0 at the last point).</summary>
        public double GradeOut { get; }
        /// <summary>A profile of straight grades has no vertical curves.</summary>
        public AeccProfilePVICurveType CurveType => AeccProfilePVICurveType.aeccProfileTangent;
        public double CurveLength => 0;
    }
}
