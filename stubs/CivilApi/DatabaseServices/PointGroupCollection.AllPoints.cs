// Stand-in for the civil layer: the drawing's group of all its points.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed partial class PointGroupCollection
    {
        /// <summary>The name the group of all points carries.</summary>
        public const string AllPointsGroupName = "_All Points";

        /// <summary>The group of all points; the null id where the drawing has none.</summary>
        public ObjectId AllPointsPointGroupId => this[AllPointsGroupName];
    }
}
