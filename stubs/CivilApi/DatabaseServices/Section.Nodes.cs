// Stand-in for the civil layer: a section's source, swath widths, offsets and elevations.
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Section
    {
        public ObjectId SourceId { get; set; }

        /// <summary>The sample line the section was cut at.</summary>
        public ObjectId OwnerLineId { get; set; }

        public SectionSourceType SourceType { get; set; }

        public double Station { get; set; }

        public SectionUpdateType UpdateMode { get; set; } = SectionUpdateType.Dynamic;

        public double LeftSwathWidth { get; set; }

        public double RightSwathWidth { get; set; }

        public double LeftOffset => SectionPoints.Count == 0 ? 0.0 : SectionPoints.Min(p => p.Offset);

        public double RightOffset => SectionPoints.Count == 0 ? 0.0 : SectionPoints.Max(p => p.Offset);

        public double MaximumElevation => SectionPoints.Count == 0 ? 0.0 : SectionPoints.Max(p => p.Elevation);

        public double MinmumElevation => SectionPoints.Count == 0 ? 0.0 : SectionPoints.Min(p => p.Elevation);
    }
}
