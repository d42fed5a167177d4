// Stand-in for the civil layer: a point of vertical intersection of a profile.
namespace Autodesk.Civil.DatabaseServices
{
    public class ProfilePVI
    {
        public ProfileEntityType PVIType { get; internal set; } = ProfileEntityType.Tangent;
        public double Station { get; internal set; }

        /// <summary>The station without station equations.</summary>
        public double RawStation
        {
            get => Station;
            set
            {
                Owner?.MoveVertex(Index, value, Elevation);
                Station = value;
            }
        }

        /// <summary>The profile the PVI was read from, and its vertex there.</summary>
        internal Profile Owner { get; set; }

        internal int Index { get; set; }
        public double Elevation { get; set; }
        public double GradeIn { get; set; }
        public double GradeOut { get; set; }
        public int EntityBefore { get; internal set; }
        public int EntityAfter { get; internal set; }

        /// <summary>The vertical curve at the PVI; none where the grades meet without one.</summary>
        public ProfileCurve VerticalCurve { get; internal set; }

        /// <summary>Sight distances over a curve; none without one.</summary>
        public double HeadlightSightDistance { get; internal set; }
        public double PassingSightDistance { get; internal set; }
        public double StoppingSightDistance { get; internal set; }
    }
}
