// Stand-in for the civil layer: a detention pond.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class Pond : StormWaterControl
    {
        [DrawingField]
        private List<PondContour> contours = new List<PondContour>();

        [DrawingField]
        private PondStageStorageCalculationMethod calculationMethod = PondStageStorageCalculationMethod.ConicApproximation;

        public Pond() { }

        /// <summary>A pond made of contours has them; one graded from a surface has none here.</summary>
        public PondType PondType => contours.Count > 0 ? PondType.ContourBased : PondType.Unknown;

        /// <summary>Creates a pond with the name and contours in the model space of the drawing.</summary>
        public static ObjectId Create(Database database, string name, PondContourCollection contours)
        {
            var pond = new Pond { Name = name };
            pond.SetContours(contours);
            return DrawingObjects.AddToModelSpace(database, pond);
        }

        public PondContourCollection GetContours() => new PondContourCollection(contours.Select(c => c.Copy()));

        /// <summary>Takes the contours and works out the pond's levels and stage-storage table from them.</summary>
        public void SetContours(PondContourCollection value)
        {
            contours = (value ?? new PondContourCollection()).Select(c => c.Copy()).OrderByDescending(c => c.Elevation).ToList();
            Update();
        }

        public PondStageStorageCalculationMethod GetStageStorageCalculationMethod() => calculationMethod;

        public void SetStageStorageCalculationMethod(PondStageStorageCalculationMethod method)
        {
            calculationMethod = method;
            Update();
        }

        /// <summary>The outline of the largest contour, where the pond's volume turns.</summary>
        public Polyline GetOuterBoundaryPolyline() => contours.OrderByDescending(c => c.Area).FirstOrDefault()?.ToPolyline();

        /// <summary>The pond's surface: bands between contours of as many corners, the lowest contour's outline fanned into its floor.</summary>
        public SubDMesh GetMesh()
        {
            var vertices = new Point3dCollection();
            var faces = new Int32Collection();
            var starts = new List<int>();
            foreach (var contour in contours)
            {
                starts.Add(vertices.Count);
                foreach (var v in contour.Vertices)
                    vertices.Add(new Point3d(v.X, v.Y, contour.Elevation));
            }
            for (int k = 0; k + 1 < contours.Count; k++)
            {
                int n = contours[k].Vertices.Count;
                if (contours[k + 1].Vertices.Count != n)
                    continue;
                for (int i = 0; i < n; i++)
                    faces.AddRange(new[] { 4, starts[k] + i, starts[k] + (i + 1) % n, starts[k + 1] + (i + 1) % n, starts[k + 1] + i });
            }
            if (contours.Count > 0)
            {
                int last = contours.Count - 1, first = starts[last];
                for (int i = 1; i + 1 < contours[last].Vertices.Count; i++)
                    faces.AddRange(new[] { 3, first, first + i, first + i + 1 });
            }
            var mesh = new SubDMesh();
            mesh.SetSubDMesh(vertices, faces, 0);
            return mesh;
        }

        /// <summary>
        /// Levels from the highest and lowest contour; a stage per contour from the floor up, its
        /// volume summed band by band by the pond's calculation method.
        /// </summary>
        private void Update()
        {
            var stages = new List<StageStorageItem>();
            if (contours.Count > 0)
            {
                TopElevation = contours[0].Elevation;
                BottomElevation = contours[contours.Count - 1].Elevation;
                Depth = TopElevation - BottomElevation;
                double volume = 0;
                PondContour below = null;
                foreach (var contour in Enumerable.Reverse(contours))
                {
                    if (below != null)
                        volume += BandVolume(below, contour);
                    stages.Add(new StageStorageItem { Depth = contour.Elevation - BottomElevation, Area = contour.Area, Volume = volume });
                    below = contour;
                }
            }
            SetStageStorage(stages);
        }

        private double BandVolume(PondContour lower, PondContour upper)
        {
            double h = upper.Elevation - lower.Elevation, a1 = lower.Area, a2 = upper.Area;
            switch (calculationMethod)
            {
                case PondStageStorageCalculationMethod.AverageEndArea:
                    return (a1 + a2) / 2 * h;
                case PondStageStorageCalculationMethod.SurfaceVolume:
                    // The ground between two contours of as many corners is ruled from corner to
                    // corner: its area halfway up gives the prismoidal volume exactly.
                    if (lower.Vertices.Count == upper.Vertices.Count)
                    {
                        var middle = lower.Vertices.Select((v, i) => new Point2d((v.X + upper.Vertices[i].X) / 2, (v.Y + upper.Vertices[i].Y) / 2)).ToList();
                        return h / 6 * (a1 + 4 * Math.Abs(PondContour.SignedArea(middle)) + a2);
                    }
                    goto default;
                default:
                    return h / 3 * (a1 + a2 + Math.Sqrt(a1 * a2));
            }
        }
    }
}
