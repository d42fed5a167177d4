using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// A surface the subassembly can reach: elevations across the section, daylight crossings and
    /// sampled strips. Points are given relative to the subassembly origin.
    /// </summary>
    public abstract class SurfaceTarget : Target
    {
        /// <summary>
        /// A surface has no single value.
        /// </summary>
        public override double Value
        {
            get { return 0.0; }
        }

        /// <summary>
        /// Where a line from fromPoint at the given slope (rise over run, run taken toward the
        /// right or the left) meets the surface; null when it does not.
        /// </summary>
        public abstract Point getDaylightPoint(Point fromPoint, double slope, bool isTowardRight);

        /// <summary>
        /// The surface point at the given (absolute) offset; null where the surface has none.
        /// </summary>
        public abstract Point getPointOnOffset(double offset);

        public abstract bool hasDaylightPoint(Point fromPoint, double slope, bool isTowardRight);

        /// <summary>
        /// The surface between two (absolute) offsets as links.
        /// </summary>
        public abstract List<Link> sampleSection(double offset1, double offset2);
    }
}
