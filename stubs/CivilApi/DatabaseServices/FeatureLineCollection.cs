// Stand-in for the civil layer: the corridor feature lines of one code.
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// Copies one code's corridor feature lines into a list at construction, beside the corridor
    /// and code info.
    /// </summary>
    public class FeatureLineCollection : IEnumerable<CorridorFeatureLine>
    {
        private readonly List<CorridorFeatureLine> lines;

        internal FeatureLineCollection(ObjectId corridorId, FeatureLineCodeInfo info, IEnumerable<CorridorFeatureLine> lines)
        {
            CorridorId = corridorId;
            FeatureLineCodeInfo = info;
            this.lines = new List<CorridorFeatureLine>(lines);
        }

        public ObjectId CorridorId { get; }

        public FeatureLineCodeInfo FeatureLineCodeInfo { get; }

        public int Count => lines.Count;

        public IEnumerator<CorridorFeatureLine> GetEnumerator() => lines.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
