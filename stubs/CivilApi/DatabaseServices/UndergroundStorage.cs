// Stand-in for the civil layer: an underground storage facility.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class UndergroundStorage : StormWaterControl
    {
        [DrawingField]
        private List<Point2d> boundary = new List<Point2d>();

        [DrawingField]
        private StageDesignCollection stageDesign = new StageDesignCollection();

        public UndergroundStorage() { }

        /// <summary>
        /// Creates an underground storage under the outline, its top at the elevation and its
        /// floor the depth below, in the model space of the drawing.
        /// </summary>
        public static ObjectId Create(Database database, string name, Point2dCollection points, double topElevation, double depth)
        {
            var storage = new UndergroundStorage { Name = name };
            storage.BoundaryPoints = points;
            var stages = new StageDesignCollection();
            stages.Add(0);
            stages.Add(depth);
            storage.stageDesign = stages;
            storage.Location = new Point3d(storage.Centre.X, storage.Centre.Y, topElevation);
            return DrawingObjects.AddToModelSpace(database, storage);
        }

        /// <summary>The outline, its first corner repeated at the end.</summary>
        public Point2dCollection BoundaryPoints
        {
            get
            {
                var points = new Point2dCollection();
                foreach (var p in boundary)
                    points.Add(p);
                if (boundary.Count > 0)
                    points.Add(boundary[0]);
                return points;
            }
            set
            {
                boundary = value?.Cast<Point2d>().ToList() ?? new List<Point2d>();
                if (boundary.Count > 1 && boundary[0].GetDistanceTo(boundary[boundary.Count - 1]) < 1e-9)
                    boundary.RemoveAt(boundary.Count - 1);
                Update();
            }
        }

        /// <summary>The insertion point; its elevation is the storage's top.</summary>
        public override Point3d Location
        {
            get => base.Location;
            set
            {
                base.Location = value;
                Update();
            }
        }

        /// <summary>Depths of the stages (from the floor up) and the share of each that holds water.</summary>
        public StageDesignCollection GetStageDesign() => stageDesign.Copy();

        public void SetStageDesign(StageDesignCollection value)
        {
            stageDesign = value.Copy();
            Update();
        }

        /// <summary>The storage as a solid: its outline from the floor to the top.</summary>
        public Solid3d GetSolid()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sat");
            try
            {
                int n = boundary.Count;
                var lines = new List<string> { "solid" };
                foreach (double z in new[] { BottomElevation, TopElevation })
                    lines.AddRange(boundary.Select(p => string.Format(CultureInfo.InvariantCulture, "v {0:R} {1:R} {2:R}", p.X, p.Y, z)));
                bool ccw = PondContour.SignedArea(boundary) >= 0;
                var floor = Enumerable.Range(0, n).ToList();
                var roof = Enumerable.Range(n, n).ToList();
                if (ccw) floor.Reverse(); else roof.Reverse();
                lines.Add("f " + string.Join(" ", floor));
                lines.Add("f " + string.Join(" ", roof));
                for (int i = 0; i < n; i++)
                {
                    int j = (i + 1) % n;
                    lines.Add(ccw ? $"f {i} {j} {n + j} {n + i}" : $"f {j} {i} {n + i} {n + j}");
                }
                lines.Add("end");
                File.WriteAllLines(file, lines);
                return Body.AcisIn(file).OfType<Solid3d>().Single();
            }
            finally
            {
                File.Delete(file);
            }
        }

        private Point2d Centre => boundary.Count == 0 ? Point2d.Origin
            : new Point2d(boundary.Average(p => p.X), boundary.Average(p => p.Y));

        /// <summary>
        /// Levels from the top and the deepest stage; the stage table holds the outline's area at
        /// each stage and the water stored up to it, each band at the void ratio of the stage below it.
        /// </summary>
        private void Update()
        {
            TopElevation = Location.Z;
            Depth = stageDesign.Count == 0 ? 0 : stageDesign[stageDesign.Count - 1].Depth;
            BottomElevation = TopElevation - Depth;
            double area = Math.Abs(PondContour.SignedArea(boundary));
            double volume = 0;
            var stages = new List<StageStorageItem>();
            for (int i = 0; i < stageDesign.Count; i++)
            {
                if (i > 0)
                {
                    var below = stageDesign[i - 1];
                    double ratio = stageDesign.UseOverallVoidRatio ? stageDesign.OverallVoidRatio : below.VoidRatio;
                    volume += area * (stageDesign[i].Depth - below.Depth) * ratio;
                }
                stages.Add(new StageStorageItem { Depth = stageDesign[i].Depth, Area = area, Volume = volume });
            }
            SetStageStorage(stages);
        }
    }
}
