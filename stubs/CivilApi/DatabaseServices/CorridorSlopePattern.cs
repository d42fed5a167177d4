// Stand-in for the civil layer: a slope pattern of a corridor, ticks drawn between two of a baseline's feature lines.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class CorridorSlopePattern
    {
        internal CorridorSlopePattern(Guid baselineGuid, CorridorFeatureLine featureLine1, CorridorFeatureLine featureLine2)
        {
            BaselineGuid = baselineGuid;
            FeatureLine1 = featureLine1;
            FeatureLine2 = featureLine2;
        }

        public Guid BaselineGuid { get; }

        /// <summary>The feature lines the pattern runs between (top and toe of the slope).</summary>
        public CorridorFeatureLine FeatureLine1 { get; }

        public CorridorFeatureLine FeatureLine2 { get; }

        /// <summary>The pattern's ticks: a line from the first feature line to the second at each station both have.</summary>
        public DBObjectCollection GetGeometries()
        {
            var result = new DBObjectCollection();
            foreach (var p in FeatureLine1.FeatureLinePoints)
            {
                var q = FeatureLine2.FeatureLinePoints.FirstOrDefault(o => Math.Abs(o.Station - p.Station) < 1e-6);
                if (q != null && !p.XYZ.IsEqualTo(q.XYZ))
                    result.Add(new Line(p.XYZ, q.XYZ));
            }
            return result;
        }
    }
}
