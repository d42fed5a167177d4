// Stand-in for the civil layer: an assembly applied at one station of a corridor region.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// Each subassembly's points are placed at the station, at the subassembly's offset from the
    /// assembly plus the point's own offset, and at the point's elevation above the profile; its
    /// links join those points, and its shapes those links (matched by index).
    /// </summary>
    public partial class AppliedAssembly
    {
        private readonly BaselineRegion region;

        internal AppliedAssembly(BaselineRegion region, double station)
        {
            this.region = region;
            Station = station;
        }

        public double Station { get; }

        public ObjectId AssemblyId => region.AssemblyId;

        public ObjectId CorridorId => region.CorridorId;

        /// <summary>
        /// This stub places each subassembly's stored points at their fixed offsets and elevations
        /// at every station, and parameter overrides do not move them. Civil 3D instead runs each
        /// subassembly's code at each station when the corridor is built, so there the points
        /// follow the parameters and targets.
        /// </summary>
        public AppliedSubassemblyCollection GetAppliedSubassemblies()
        {
            var result = new AppliedSubassemblyCollection();
            var assembly = (Assembly)AssemblyId.GetObject(OpenMode.ForRead);
            foreach (ObjectId subId in assembly.SubassemblyIds)
            {
                var sub = (Subassembly)subId.GetObject(OpenMode.ForRead);
                var applied = new AppliedSubassembly
                {
                    SubassemblyId = subId,
                    CorridorId = CorridorId,
                    BaselineHookedTo = region.Baseline,
                    Region = region,
                    Station = Station,
                    OriginStationOffsetElevationToBaseline = new Point3d(Station, sub.OffsetToAssembly.X, sub.OffsetToAssembly.Y),
                };
                var points = new Dictionary<int, CalculatedPoint>();
                foreach (var p in sub.Points)
                {
                    var calculated = Place(applied, sub, p);
                    points[p.Index] = calculated;
                    applied.Points.Add(calculated);
                }
                var links = new Dictionary<int, CalculatedLink>();
                foreach (var link in sub.Links)
                {
                    var calculated = new CalculatedLink { CorridorId = CorridorId, SubassemblyBelongedTo = applied };
                    calculated.CorridorCodes.AddRange(link.CodeNames);
                    foreach (var p in link.Points)
                        calculated.CalculatedPoints.Add(points.TryGetValue(p.Index, out var known) ? known : Place(applied, sub, p));
                    if (!links.ContainsKey(link.Index))
                        links.Add(link.Index, calculated);
                    applied.Links.Add(calculated);
                }
                foreach (var shape in sub.Shapes)
                {
                    var calculated = new CalculatedShape { CorridorId = CorridorId, SubassemblyBelongedTo = applied, Area = Area(shape) };
                    calculated.CorridorCodes.AddRange(shape.CodeNames);
                    foreach (var link in shape.Links)
                        if (links.TryGetValue(link.Index, out var known))
                            calculated.CalculatedLinks.Add(known);
                    applied.Shapes.Add(calculated);
                }
                result.Add(applied);
            }
            return result;
        }

        /// <summary>The area of the polygon the points of the shape's links bound.</summary>
        private static double Area(Shape shape)
        {
            var outline = new List<Point>();
            foreach (var link in shape.Links)
                foreach (var p in link.Points)
                    if (outline.Count == 0 || outline[outline.Count - 1].Index != p.Index)
                        outline.Add(p);
            if (outline.Count > 1 && outline[0].Index == outline[outline.Count - 1].Index)
                outline.RemoveAt(outline.Count - 1);
            double twice = 0.0;
            for (int i = 0; i < outline.Count; i++)
            {
                var a = outline[i];
                var b = outline[(i + 1) % outline.Count];
                twice += a.Offset * b.Elevation - b.Offset * a.Elevation;
            }
            return System.Math.Abs(twice) / 2.0;
        }

        private CalculatedPoint Place(AppliedSubassembly applied, Subassembly sub, Point p)
        {
            var point = new CalculatedPoint
            {
                CorridorId = CorridorId,
                SubassemblyBelongedTo = applied,
                Offset = sub.OffsetToAssembly.X + p.Offset,
                Elevation = sub.OffsetToAssembly.Y + p.Elevation,
                StationOffsetElevationToSubassembly = new Point3d(Station, p.Offset, p.Elevation),
            };
            point.StationOffsetElevationToBaseline = new Point3d(Station, point.Offset, point.Elevation);
            point.CorridorCodes.AddRange(p.CodeNames);
            return point;
        }
    }
}
