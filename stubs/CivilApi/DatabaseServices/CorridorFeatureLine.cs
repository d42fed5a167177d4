// Stand-in for the civil layer: a corridor feature line joining the points of one code along a baseline.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CorridorFeatureLine
    {
        internal CorridorFeatureLine(ObjectId corridorId, string codeName, IEnumerable<FeatureLinePoint> points)
        {
            CorridorId = corridorId;
            CodeName = codeName;
            FeatureLinePoints = new List<FeatureLinePoint>(points).AsReadOnly();
        }

        public ObjectId CorridorId { get; }

        public string CodeName { get; }

        public IList<FeatureLinePoint> FeatureLinePoints { get; }
    }
}
