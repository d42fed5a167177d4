// Stand-in for the civil layer: a channel cross section given by its points.
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class ChannelDesignCrossSectionCustom : ChannelDesignCrossSection
    {
        public override CrossSectionType CrossSectionType => CrossSectionType.Custom;
        public new Point2dCollection Points { get; set; } = new Point2dCollection();
        /// <summary>The section points as the drainage analysis reads them (offset, elevation).</summary>
        public Point2dCollection SectionPointsForDrainageAnalysis => Points;

        protected override Point2dCollection GetSectionPoints() => Points;

        /// <summary>Takes the points of the subassembly's links that carry the code, in order, as the section.</summary>
        public void ImportPointsFromSubassembly(ObjectId subassemblyId, string linkCode)
        {
            var subassembly = (Subassembly)subassemblyId.GetObject(OpenMode.ForRead);
            var points = new Point2dCollection();
            foreach (var link in subassembly.Links.Where(l => l.CodeNames.Contains(linkCode)))
                foreach (var p in link.Points)
                {
                    var next = new Point2d(p.Offset, p.Elevation);
                    if (points.Count == 0 || points[points.Count - 1].GetDistanceTo(next) > 1e-9)
                        points.Add(next);
                }
            if (points.Count < 2)
                throw new ArgumentException("The subassembly has no links with the code " + linkCode + ".", nameof(linkCode));
            Points = points;
        }
    }
}
