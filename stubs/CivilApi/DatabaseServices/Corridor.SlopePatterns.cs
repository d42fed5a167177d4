// Stand-in for the civil layer: a corridor's code set style and its slope patterns.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Corridor
    {
        public ObjectId CodeSetStyleId { get; set; }

        private readonly List<CorridorSlopePattern> slopePatterns = new List<CorridorSlopePattern>();

        public IList<CorridorSlopePattern> SlopePatterns => slopePatterns.AsReadOnly();

        /// <summary>Adds a slope pattern between the baseline's first feature lines of the two codes; false where the baseline has no line of one of them.</summary>
        public bool AddSlopePattern(Baseline baseline, string code1, string code2)
        {
            var map = baseline.MainBaselineFeatureLines.FeatureLineCollectionMap;
            var line1 = map.Where(c => c.FeatureLineCodeInfo.CodeName == code1).SelectMany(c => c).FirstOrDefault();
            var line2 = map.Where(c => c.FeatureLineCodeInfo.CodeName == code2).SelectMany(c => c).FirstOrDefault();
            if (line1 == null || line2 == null)
                return false;
            slopePatterns.Add(new CorridorSlopePattern(baseline.BaselineGuid, line1, line2));
            return true;
        }
    }
}
