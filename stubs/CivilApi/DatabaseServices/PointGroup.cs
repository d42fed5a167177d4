// Stand-in for the civil layer: a point group, a named selection of COGO points by number.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PointGroup : Entity
    {
        public PointGroup() { }

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        /// <summary>The numbers of the points the group includes.</summary>
        public List<uint> IncludeNumbers { get; set; } = new List<uint>();

        public bool IsOutOfDate => false;

        public uint PointsCount => (uint)IncludeNumbers.Distinct().Count();

        /// <summary>The group then includes the numbers the query names.</summary>
        public void SetQuery(StandardPointGroupQuery query) => IncludeNumbers = query.IncludedNumbers().ToList();

        public uint[] GetPointNumbers() => IncludeNumbers.Distinct().OrderBy(n => n).ToArray();

        /// <summary>Creates a point group with the name in the model space of the drawing.</summary>
        public static ObjectId Create(Database db, string groupName)
        {
            return DrawingObjects.AddToModelSpace(db, new PointGroup { Name = groupName });
        }
    }
}
