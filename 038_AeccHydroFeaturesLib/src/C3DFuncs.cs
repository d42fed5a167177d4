#pragma warning disable CS0618, CS0162 // type members / unreachable code

using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Surface = Autodesk.Civil.DatabaseServices.Surface;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.DatabaseServices;

namespace AeccHydroFeaturesLib
{
    /// <summary>
    /// The drawing side of the hydrology tools: lists the civil objects the dialogs offer, picks
    /// surfaces and alignments, gathers sample lines with their sections and writes the HEC-RAS
    /// geometry file through ExportFuncs.
    /// </summary>
    public sealed class C3DFuncs
    {
        /// <summary>
        /// Chooses which kind of object LoadC3DObjectList collects; the site and alignment names
        /// narrow only the alignment and sample-line-group kinds.
        /// </summary>
        public enum eC3DObjectType
        {
            C3DTypeSurface,
            C3DTypeSite,
            C3DTypeAlignment,
            C3DTypeGroupSampleLines,
        }

        /// <summary>One vertex of a sample line in plan.</summary>
        public sealed class VertexData
        {
            public double m_X;
            public double m_Y;
        }

        /// <summary>One section point: offset from the alignment and elevation.</summary>
        public sealed class SectionPointLocation
        {
            public double m_Offset;
            public double m_Elevation;
        }

        /// <summary>The surface section under one sample line, left to right.</summary>
        public sealed class SectionData
        {
            public List<SectionPointLocation> m_Points = new List<SectionPointLocation>();
        }

        /// <summary>A sample line as the export writes it: station, cut line and section.</summary>
        public sealed class SampleLineData
        {
            public string m_Name = "";
            public double m_Station;
            public List<VertexData> m_Vertices = new List<VertexData>();
            public SectionData m_Section = new SectionData();
        }

        /// <summary>Set by the export dialog: write bank positions and overbank reach lengths.</summary>
        public static bool IsUsingBanks;

        /// <summary>The bank lines picked in the drawing (polyline or alignment): 0 left, 1 right.</summary>
        public static ObjectId[] BankIds = new ObjectId[2];

        /// <summary>
        /// The display name for alignments outside any site; InSite and SelectAlignment compare
        /// against it ignoring case.
        /// </summary>
        public static string GetNoneName()
        {
            return "<None>";
        }

        /// <summary>The host program's name (its PRODUCT variable), the title of the tools' message boxes.</summary>
        public static string GetCivilAppName()
        {
            return Convert.ToString(Application.GetSystemVariable("PRODUCT"));
        }

        /// <summary>ENGLISH for a drawing in feet, METRIC otherwise.</summary>
        public static string GetUnitsString()
        {
            // With no active civil document the units test is skipped and METRIC is returned.
            var doc = CivilApplication.ActiveDocument;
            if (doc != null && doc.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits == global::Autodesk.Civil.DrawingUnitType.Feet)
                return "ENGLISH";
            return "METRIC";
        }

        /// <summary>
        /// Null when no civil document is active; LoadC3DObjectList and ExportHECRASInfo check for
        /// that and return an empty list or false.
        /// </summary>
        private static Database ActiveDatabase()
        {
            return CivilApplication.ActiveDocument?.Database;
        }

        /// <summary>
        /// The names of the drawing's objects of a kind: surfaces, sites, the alignments of a site
        /// (or outside any site for the None site, or all when no site is given) and the
        /// sample-line groups of an alignment.
        /// </summary>
        public static string[] LoadC3DObjectList(eC3DObjectType ObjType, string SiteName = "", string AlignName = "")
        {
            var names = new List<string>();
            Database db = ActiveDatabase();
            // Returns an empty array rather than null when no drawing is active.
            if (db == null)
                return names.ToArray();
            // An open-close transaction is enough because every object is opened for read only;
            // nothing is changed, so the commit only ends it.
            using (var tr = db.TransactionManager.StartOpenCloseTransaction())
            {
                foreach (ObjectId id in ModelSpaceIds(db, tr))
                {
                    var obj = tr.GetObject(id, OpenMode.ForRead);
                    switch (ObjType)
                    {
                        case eC3DObjectType.C3DTypeSurface:
                            if (obj is Surface surface)
                                names.Add(surface.Name);
                            break;
                        case eC3DObjectType.C3DTypeSite:
                            if (obj is Site site)
                                names.Add(site.Name);
                            break;
                        case eC3DObjectType.C3DTypeAlignment:
                            // Alignments pass only if InSite accepts them, and an empty SiteName
                            // accepts all.
                            if (obj is Alignment alignment && InSite(alignment, SiteName, tr))
                                names.Add(alignment.Name);
                            break;
                        case eC3DObjectType.C3DTypeGroupSampleLines:
                            if (obj is SampleLineGroup group)
                            {
                                // Groups are matched through their parent alignment: its name must
                                // equal AlignName ignoring case and it must lie in the site, so
                                // groups of same-named alignments in other sites are left out.
                                var parent = tr.GetObject(group.ParentAlignmentId, OpenMode.ForRead) as Alignment;
                                if (parent != null && string.Compare(parent.Name, AlignName, true) == 0 && InSite(parent, SiteName, tr))
                                    names.Add(group.Name);
                            }
                            break;
                    }
                }
                tr.Commit();
            }
            return names.ToArray();
        }

        private static bool InSite(Alignment alignment, string SiteName, Transaction tr)
        {
            // An empty site name means no site filter.
            if (string.IsNullOrEmpty(SiteName))
                return true;
            // An alignment without a site matches only when the None name was asked for.
            if (alignment.SiteId.IsNull)
                return string.Compare(SiteName, GetNoneName(), true) == 0;
            var site = tr.GetObject(alignment.SiteId, OpenMode.ForRead) as Site;
            return site != null && string.Compare(site.Name, SiteName, true) == 0;
        }

        /// <summary>
        /// Collects the model space ids up front and skips erased ones; only model space is
        /// searched, so objects in other blocks do not appear in these lists or lookups.
        /// </summary>
        private static List<ObjectId> ModelSpaceIds(Database db, Transaction tr)
        {
            var ids = new List<ObjectId>();
            var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead);
            foreach (ObjectId id in modelSpace)
                if (!id.IsErased)
                    ids.Add(id);
            return ids;
        }

        /// <summary>
        /// Returns the first model-space object of type T whose name equals the given one ignoring
        /// case and that passes the optional test, or ObjectId.Null when none does; with duplicate
        /// names the block's order decides.
        /// </summary>
        private static ObjectId FindByName<T>(Database db, Transaction tr, string name, Func<T, string> nameOf, Func<T, bool> test = null) where T : DBObject
        {
            foreach (ObjectId id in ModelSpaceIds(db, tr))
            {
                if (tr.GetObject(id, OpenMode.ForRead) is T obj && string.Compare(nameOf(obj), name, true) == 0 && (test == null || test(obj)))
                    return id;
            }
            return ObjectId.Null;
        }

        /// <summary>Asks for one surface in the drawing; gives its name, or a message when none was picked.</summary>
        public static bool SelectSurface(string sPrompt, ref string sSurfaceName, ref string sMsg)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var options = new PromptEntityOptions("\n" + sPrompt);
            options.SetRejectMessage("\nNot a surface.");
            // Passing false lets subclasses of Surface through, so a concrete surface type can be
            // picked; other entities get the reject message.
            options.AddAllowedClass(typeof(Surface), false);
            var result = doc.Editor.GetEntity(options);
            // A cancel or any other non-OK status clears the message and leaves the name as it
            // was.
            if (result.Status != PromptStatus.OK)
            {
                sMsg = "";
                return false;
            }
            using (var tr = doc.Database.TransactionManager.StartOpenCloseTransaction())
            {
                // The prompt's class filter lets only surfaces through, so the picked id is read
                // directly as one.
                sSurfaceName = ((Surface)tr.GetObject(result.ObjectId, OpenMode.ForRead)).Name;
                tr.Commit();
            }
            return true;
        }

        /// <summary>Asks for one alignment; gives its name and its site's (the None name outside a site).</summary>
        public static bool SelectAlignment(string sPrompt, ref string sAlignName, ref string sSiteName, ref string sMsg)
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var options = new PromptEntityOptions("\n" + sPrompt);
            options.SetRejectMessage("\nNot an alignment.");
            options.AddAllowedClass(typeof(Alignment), false);
            var result = doc.Editor.GetEntity(options);
            if (result.Status != PromptStatus.OK)
            {
                sMsg = "";
                return false;
            }
            using (var tr = doc.Database.TransactionManager.StartOpenCloseTransaction())
            {
                var alignment = (Alignment)tr.GetObject(result.ObjectId, OpenMode.ForRead);
                sAlignName = alignment.Name;
                // A null SiteId means the alignment belongs to no site, so the None name is
                // reported; LoadC3DObjectList and ExportHECRASInfo can later filter by that name.
                sSiteName = alignment.SiteId.IsNull ? GetNoneName() : ((Site)tr.GetObject(alignment.SiteId, OpenMode.ForRead)).Name;
                tr.Commit();
            }
            return true;
        }

        /// <summary>
        /// Where the bank line of a side crosses the sample line: the bank position as a fraction
        /// of the cut line's length, and the station along the bank line. A side without a bank
        /// line takes the cut line's end and the centerline station.
        /// </summary>
        public static void CreateBanks(Alignment ReachAlign, SampleLineData SampleLineDataObj, ref double LeftBank, ref double RightBank, ref double LeftStation, ref double RightStation)
        {
            // Defaults: bank fractions 0 and 1 are the cut line's two ends, and both bank stations
            // equal the sample line's station; they stay when a side has no bank line or no
            // crossing.
            LeftBank = 0;
            RightBank = 1;
            LeftStation = SampleLineDataObj.m_Station;
            RightStation = SampleLineDataObj.m_Station;
            for (int side = 0; side <= 1; side++)
            {
                ObjectId bankId = BankIds[side];
                // A null or invalid id means the side has no bank line, as left by
                // ClearSelectionSet.
                if (bankId.IsNull || !bankId.IsValid)
                    continue;
                double fraction = 0, station = 0;
                if (CutLineCrossing(bankId, SampleLineDataObj, ref fraction, ref station))
                {
                    if (side == 0)
                    {
                        LeftBank = fraction;
                        LeftStation = station;
                    }
                    else
                    {
                        RightBank = fraction;
                        RightStation = station;
                    }
                }
            }
        }

        /// <summary>
        /// Finds where the cut line meets the bank line, as a fraction of the cut line's plan
        /// length and as a distance along the bank. Cut segments are tried in order, and within
        /// each segment the bank legs are tried in order. The first cut segment that meets the bank
        /// decides, and within it the first bank leg that meets it.
        /// </summary>
        private static bool CutLineCrossing(ObjectId bankId, SampleLineData line, ref double fraction, ref double station)
        {
            var bank = bankId.GetObject(OpenMode.ForRead);
            var legs = new List<Point2d[]>();
            if (bank is Polyline pline)
            {
                // A polyline bank is taken as straight legs between consecutive vertices, so arc
                // bulges are read as chords.
                for (int i = 0; i + 1 < pline.NumberOfVertices; i++)
                    legs.Add(new[] { pline.GetPoint2dAt(i), pline.GetPoint2dAt(i + 1) });
            }
            else if (bank is Alignment bankAlign)
            {
                // Only the straight entities of an alignment bank become legs; other entities are
                // skipped.
                foreach (AlignmentEntity entity in bankAlign.Entities)
                {
                    if (entity is AlignmentLine leg)
                        legs.Add(new[] { leg.StartPoint, leg.EndPoint });
                }
            }
            // The cut line's total plan length is the divisor of the fraction; with fewer than two
            // vertices, or all vertices in one spot, it is 0 and no crossing is reported.
            double cutLength = 0;
            for (int i = 0; i + 1 < line.m_Vertices.Count; i++)
                cutLength += Distance(line.m_Vertices[i], line.m_Vertices[i + 1]);
            if (cutLength <= 0)
                return false;
            double along = 0;
            for (int i = 0; i + 1 < line.m_Vertices.Count; i++)
            {
                var a = new Point2d(line.m_Vertices[i].m_X, line.m_Vertices[i].m_Y);
                var b = new Point2d(line.m_Vertices[i + 1].m_X, line.m_Vertices[i + 1].m_Y);
                // Reset for each cut segment, since the bank legs are walked from the start each
                // time.
                double bankAlong = 0;
                foreach (var leg in legs)
                {
                    if (Cross(a, b, leg[0], leg[1], out double u, out double v))
                    {
                        // Worked example: cut vertices (0,0), (10,0), (20,0) give cutLength 20,
                        // and a crossing at u = 0.5 on the second segment gives (10 + 10 × 0.5) /
                        // 20 = 0.75. The station is the bank length before this leg plus v of this
                        // leg's length.
                        fraction = (along + a.GetDistanceTo(b) * u) / cutLength;
                        station = bankAlong + leg[0].GetDistanceTo(leg[1]) * v;
                        // Alignment banks add their starting station; polyline banks keep the
                        // plain distance from their first vertex.
                        if (bank is Alignment ba)
                            station += ba.StartingStation;
                        return true;
                    }
                    bankAlong += leg[0].GetDistanceTo(leg[1]);
                }
                // Grows by whole cut segments, giving the distance to the next segment's start.
                along += a.GetDistanceTo(b);
            }
            return false;
        }

        private static double Distance(VertexData a, VertexData b)
        {
            return Math.Sqrt((b.m_X - a.m_X) * (b.m_X - a.m_X) + (b.m_Y - a.m_Y) * (b.m_Y - a.m_Y));
        }

        /// <summary>
        /// Intersects segment a-b with segment p-q. u and v are the parameters along a-b and along
        /// p-q, 0 at the start and 1 at the end, found from 2D cross products of r = b - a, s = q -
        /// p and the vector from a to p.
        /// </summary>
        private static bool Cross(Point2d a, Point2d b, Point2d p, Point2d q, out double u, out double v)
        {
            u = v = 0;
            Vector2d r = b - a, s = q - p;
            double den = r.X * s.Y - r.Y * s.X;
            // A near-zero cross product means the segments are parallel or collinear, and that is
            // reported as no crossing.
            if (Math.Abs(den) < 1e-12)
                return false;
            Vector2d ap = p - a;
            // Example: a (0,0), b (10,0), p (5,-5), q (5,5) give den 100, u = (5×10 − (−5)×0) /
            // 100 = 0.5 and v = (5×0 − (−5)×10) / 100 = 0.5.
            u = (ap.X * s.Y - ap.Y * s.X) / den;
            v = (ap.X * r.Y - ap.Y * r.X) / den;
            // The small tolerance keeps crossings that fall exactly at a segment end, so a bank
            // passing through a cut vertex is still found.
            return u >= -1e-9 && u <= 1 + 1e-9 && v >= -1e-9 && v <= 1 + 1e-9;
        }

        /// <summary>The sample lines of a group with their sections of the surface (left to right), sorted by station.</summary>
        public static SampleLineData[] GetSampleLineDatas(ObjectId groupId, ObjectId surfaceId, Transaction tr)
        {
            // Works inside the caller's transaction, opening everything for read; nothing is
            // committed here.
            var group = (SampleLineGroup)tr.GetObject(groupId, OpenMode.ForRead);
            var datas = new List<SampleLineData>();
            foreach (ObjectId id in group.GetSampleLineIds())
            {
                var line = (SampleLine)tr.GetObject(id, OpenMode.ForRead);
                var data = new SampleLineData { m_Name = line.Name, m_Station = line.Station };
                foreach (var vertex in line.Vertices)
                    data.m_Vertices.Add(new VertexData { m_X = vertex.Location.X, m_Y = vertex.Location.Y });
                // Each point of the sample line's section of the given surface keeps its offset
                // and elevation.
                foreach (var point in line.GetSection(surfaceId).SectionPoints)
                    data.m_Section.m_Points.Add(new SectionPointLocation { m_Offset = point.Offset, m_Elevation = point.Elevation });
                // The section points are ordered over the full index range before the line is
                // stored.
                SortFunctions.QuickSortSampleLineVertices(ref data.m_Section, 0, data.m_Section.m_Points.Count - 1);
                datas.Add(data);
            }
            SampleLineData[] sorted = datas.ToArray();
            // The lines are read in the group's order first and are ordered only once all of them
            // are read.
            SortFunctions.QuickSortSampleLines(ref sorted, 0, sorted.Length - 1);
            return sorted;
        }

        /// <summary>
        /// The reach's centerline as 4-value records (X, Y, surface elevation, station) at each
        /// vertex of the alignment; the elevation is 0 where the surface does not reach.
        /// </summary>
        public static double[] GetReachCoords(Alignment ReachAlign, Surface surface)
        {
            var coords = new List<double>();
            // Stations start at the alignment's starting station and grow by each straight leg's
            // plan length.
            double station = ReachAlign.StartingStation;
            Point2d? last = null;
            foreach (AlignmentEntity entity in ReachAlign.Entities)
            {
                // Only straight entities add records or station; other entity kinds are passed
                // over.
                if (!(entity is AlignmentLine leg))
                    continue;
                // The first leg also writes its start point, so each later leg adds just its end.
                // Example: starting station 0 and legs of 100 and 50 give records at stations 0,
                // 100 and 150, 12 values in all.
                if (last == null)
                    AddRecord(coords, leg.StartPoint, surface, station);
                station += leg.StartPoint.GetDistanceTo(leg.EndPoint);
                AddRecord(coords, leg.EndPoint, surface, station);
                last = leg.EndPoint;
            }
            return coords.ToArray();
        }

        private static void AddRecord(List<double> coords, Point2d p, Surface surface, double station)
        {
            // The elevation stays 0 when FindElevationAtXY throws PointNotOnEntityException for a
            // point off the surface; other exceptions pass on to the caller.
            double z = 0;
            try
            {
                z = surface.FindElevationAtXY(p.X, p.Y);
            }
            catch (global::Autodesk.Civil.PointNotOnEntityException)
            {
            }
            coords.Add(p.X);
            coords.Add(p.Y);
            coords.Add(z);
            coords.Add(station);
        }

        /// <summary>
        /// Writes the HEC-RAS geometry file: the header, the reach's stream network and a cross
        /// section for each sample line of the group, cut from the surface. The river name is the
        /// stream and the alignment the reach.
        /// </summary>
        public static bool ExportHECRASInfo(string FileName, string ReachName, string SurfaceName, string AlignName, string SiteName, string SampleLinesGroup)
        {
            Database db = ActiveDatabase();
            if (db == null)
                return false;
            using (var tr = db.TransactionManager.StartOpenCloseTransaction())
            {
                // Names are resolved back to ids in order: the alignment must lie in the given
                // site, and the group must belong to that alignment, so the alignment has to be
                // found before the group.
                ObjectId surfaceId = FindByName<Surface>(db, tr, SurfaceName, s => s.Name);
                ObjectId alignId = FindByName<Alignment>(db, tr, AlignName, a => a.Name, a => InSite(a, SiteName, tr));
                ObjectId groupId = FindByName<SampleLineGroup>(db, tr, SampleLinesGroup, g => g.Name, g => g.ParentAlignmentId == alignId);
                // If any name is not found, false is returned before the file is opened, so an
                // existing file is left untouched.
                if (surfaceId.IsNull || alignId.IsNull || groupId.IsNull)
                    return false;
                var surface = (Surface)tr.GetObject(surfaceId, OpenMode.ForRead);
                var reachAlign = (Alignment)tr.GetObject(alignId, OpenMode.ForRead);
                // All drawing data is gathered before the file is opened.
                SampleLineData[] datas = GetSampleLineDatas(groupId, surfaceId, tr);
                double[] reachCoords = GetReachCoords(reachAlign, surface);

                // FreeFile gives an unused VB file number; OpenMode.Output creates the file or
                // replaces its contents.
                int fileNumber = Microsoft.VisualBasic.FileSystem.FreeFile();
                Microsoft.VisualBasic.FileSystem.FileOpen(fileNumber, FileName, Microsoft.VisualBasic.OpenMode.Output);
                try
                {
                    // The header, the stream network and the cross sections are written in this
                    // order, and the header receives the count of sample lines.
                    ExportFuncs.ExportHECRASHeader(fileNumber, ReachName, datas.Length);
                    ExportFuncs.ExportHECRASStreamNetwork(fileNumber, ReachName, false, AlignName, ref reachCoords, reachAlign.StartingStation);
                    ExportFuncs.ExportHECRASSampleLines(fileNumber, datas, reachAlign, ReachName, AlignName, tr);
                }
                finally
                {
                    // The file is closed even when an export step throws; the exception then
                    // leaves the method without the commit.
                    Microsoft.VisualBasic.FileSystem.FileClose(fileNumber);
                }
                // Nothing was changed, so the commit only ends the read.
                tr.Commit();
            }
            return true;
        }
    }
}
