// Stand-in for the civil layer: a point group's query, lock and updates.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class PointGroup
    {
        public bool IsLocked { get; set; }

        /// <summary>The query the group includes its points by.</summary>
        public StandardPointGroupQuery GetQuery() => new StandardPointGroupQuery { IncludeNumbers = string.Join(",", GetPointNumbers()) };

        /// <summary>Brings the group up to date with its query (the numbers are kept current).</summary>
        public void Update() { }

        /// <summary>Applies the description keys to the group's points.</summary>
        public void ApplyDescriptionKeys() { }
    }
}
