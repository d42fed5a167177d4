using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
using Surface = Autodesk.Civil.DatabaseServices.Surface;

namespace AeccHydroFeatures
{
    /// <summary>
    /// The civil side of the basin tools: a surface's contours as closed outlines, the drawing's
    /// precisions, and the help topics.
    /// </summary>
    public class AeccC3DCOM
    {
        /// <summary>Elevation step between the contours taken from a surface.</summary>
        public double ContourInterval = 1.0;

        /// <summary>Opens the host's help at the topic.</summary>
        public static void OpenHelp(string sTopic)
        {
            Application.InvokeHelp(sTopic);
        }

        /// <summary>Places of decimals for areas, elevations and volumes, from the drawing's settings.</summary>
        public void GetSurfacePrecisions(ref int AreaPrec, ref int ElevPrec, ref int VolPrec)
        {
            var ambient = CivilApplication.ActiveDocument.Settings.DrawingSettings.AmbientSettings;
            AreaPrec = ambient.Area.Precision.Value;
            ElevPrec = ambient.Elevation.Precision.Value;
            VolPrec = ambient.Volume.Precision.Value;
        }

        /// <summary>
        /// The surface's contours at each multiple of ContourInterval strictly between its lowest
        /// and highest points, traced across the triangles. Open contours are dropped when
        /// ClosedOnly is set. With AddToDrawing each contour is also drawn as a polyline at its
        /// elevation, on LayerName when ChangeLayer is set. False when no surface has the name.
        /// </summary>
        public bool GetSurfaceContours(string SurfaceName, bool ClosedOnly, bool AddToDrawing, bool ChangeLayer, string LayerName, ref List<CoreStuff.PlineData> Polylines)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForRead);
                Surface surface = null;
                foreach (ObjectId id in space)
                {
                    if (!id.IsErased && tr.GetObject(id, OpenMode.ForRead) is Surface s && string.Compare(s.Name, SurfaceName, true) == 0)
                    {
                        surface = s;
                        break;
                    }
                }
                if (surface == null)
                    return false;
                IList<Point3d> corners = surface.TriangleCorners;
                if (corners.Count < 3)
                    return true;
                double low = corners.Min(c => c.Z), high = corners.Max(c => c.Z);
                for (double level = Math.Floor(low / ContourInterval + 1) * ContourInterval; level < high - 1e-9; level += ContourInterval)
                {
                    foreach (var loop in Trace(corners, level))
                    {
                        bool closed = loop.Count > 3 && loop[0].GetDistanceTo(loop[loop.Count - 1]) < 1e-9;
                        if (ClosedOnly && !closed)
                            continue;
                        var pline = new Polyline { Elevation = level };
                        int n = closed ? loop.Count - 1 : loop.Count;
                        for (int i = 0; i < n; i++)
                            pline.AddVertexAt(i, loop[i], 0, 0, 0);
                        pline.Closed = closed;
                        Polylines.Add(CoreStuff.ToPlineData(pline));
                        if (AddToDrawing)
                        {
                            pline.SetDatabaseDefaults(db);
                            if (ChangeLayer && LayerName.Length > 0)
                                pline.Layer = LayerName;
                            space.UpgradeOpen();
                            space.AppendEntity(pline);
                            tr.AddNewlyCreatedDBObject(pline, true);
                        }
                    }
                }
                tr.Commit();
            }
            return true;
        }

        /// <summary>The contour lines at a level, chained into polylines (a closed one ends where it starts).</summary>
        private static List<List<Point2d>> Trace(IList<Point3d> corners, double level)
        {
            var segments = new List<Point2d[]>();
            for (int t = 0; t + 2 < corners.Count; t += 3)
            {
                var cut = new List<Point2d>();
                for (int e = 0; e < 3; e++)
                {
                    Point3d a = corners[t + e], b = corners[t + (e + 1) % 3];
                    // A corner at the level counts as above it, so each crossing is found once.
                    if ((a.Z >= level) != (b.Z >= level))
                        cut.Add(Crossing(a, b, level));
                }
                if (cut.Count == 2 && cut[0].GetDistanceTo(cut[1]) > 1e-12)
                    segments.Add(cut.ToArray());
            }
            var loops = new List<List<Point2d>>();
            var used = new bool[segments.Count];
            for (int s = 0; s < segments.Count; s++)
            {
                if (used[s])
                    continue;
                used[s] = true;
                var chain = new List<Point2d> { segments[s][0], segments[s][1] };
                Extend(chain, segments, used);
                chain.Reverse();
                Extend(chain, segments, used);
                loops.Add(chain);
            }
            return loops;
        }

        private static void Extend(List<Point2d> chain, List<Point2d[]> segments, bool[] used)
        {
            bool grown = true;
            while (grown && chain[0].GetDistanceTo(chain[chain.Count - 1]) > 1e-9)
            {
                grown = false;
                Point2d end = chain[chain.Count - 1];
                for (int s = 0; s < segments.Count; s++)
                {
                    if (used[s])
                        continue;
                    int at = segments[s][0].GetDistanceTo(end) < 1e-9 ? 0 : segments[s][1].GetDistanceTo(end) < 1e-9 ? 1 : -1;
                    if (at < 0)
                        continue;
                    used[s] = true;
                    chain.Add(segments[s][1 - at]);
                    grown = true;
                    break;
                }
            }
        }

        /// <summary>Where the edge a-b passes the level; the edge's ends are taken in a fixed order so both triangles of an edge give the same point.</summary>
        private static Point2d Crossing(Point3d a, Point3d b, double level)
        {
            if (a.X > b.X || (a.X == b.X && a.Y > b.Y))
            {
                Point3d swap = a;
                a = b;
                b = swap;
            }
            double t = (level - a.Z) / (b.Z - a.Z);
            return new Point2d(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t);
        }
    }
}
