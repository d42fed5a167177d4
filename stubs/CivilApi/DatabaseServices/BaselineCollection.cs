// Stand-in for the civil layer: the baselines of a corridor, by position or by name.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BaselineCollection : List<Baseline>
    {
        /// <summary>The corridor holding the baselines (set by the corridor, not saved).</summary>
        internal Corridor Owner { get; set; }

        /// <summary>The baseline of that name, or null.</summary>
        public Baseline this[string name] => this.FirstOrDefault(b => b.Name == name);

        /// <summary>Adds a baseline of the name along the alignment and profile; the corridor is then out of date.</summary>
        public Baseline Add(string baselineName, ObjectId alignmentId, ObjectId profileId)
        {
            var baseline = new Baseline { Name = baselineName, AlignmentId = alignmentId, ProfileId = profileId };
            Add(baseline);
            baseline.Corridor = Owner;
            if (Owner != null)
                Owner.IsOutOfDate = true;
            return baseline;
        }
    }
}
