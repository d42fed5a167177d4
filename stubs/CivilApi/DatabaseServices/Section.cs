// Stand-in for the civil layer: a section, a surface sampled along a sample line.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Section : Entity
    {
        public Section() { }

        /// <summary>The section's points from left to right.</summary>
        public List<SectionPoint> SectionPoints { get; } = new List<SectionPoint>();
    }
}
