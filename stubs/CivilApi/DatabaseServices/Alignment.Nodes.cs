// Stand-in for the civil layer: an alignment's stations, superelevation and cant, labels and neighbours.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Alignment
    {
        private bool? useDesignSpeed;

        private bool? useDesignCriteriaFile;

        private Point2d? referencePoint;

        /// <summary>Creates a named alignment of the type in the model space of the document's drawing.</summary>
        public static ObjectId Create(CivilDocument document, string alignmentName, ObjectId siteId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId, AlignmentType alignmentType)
        {
            ObjectId id = Create(document, alignmentName, siteId, layerId, styleId, labelSetId);
            using (var tr = document.Database.TransactionManager.StartTransaction())
            {
                var alignment = (Alignment)tr.GetObject(id, OpenMode.ForWrite);
                alignment.AlignmentType = alignmentType;
                alignment.SiteId = siteId;
                alignment.LayerId = layerId;
                alignment.StyleId = styleId;
                tr.Commit();
            }
            return id;
        }

        public ObjectIdCollection GetChildOffsetAlignmentIds() => GetChildOffsetAlignmentIds(false);

        /// <summary>The cross slope of a critical-station segment: outside (outer) and inside (inner) segments are the outer and inner lanes and shoulders.</summary>
        public double GetCrossSlopeAtStation(double station, SuperelevationCrossSegmentType segment, bool interpolate)
        {
            // Both enums list the eight segments in the same order; the outer/inner names repeat them from 8 on.
            return GetCrossSlopeAtStation(station, (Autodesk.Civil.SuperelevationCrossSegmentType)((int)segment % 8), interpolate);
        }

        /// <summary>The station and offset of a point within the tolerance of the alignment's ends.</summary>
        public void StationOffset(double easting, double northing, double tolerance, ref double station, ref double offset)
        {
            StationOffset(easting, northing, ref station, ref offset);
        }

        /// <summary>Parameters run along the alignment from 0 at its start, one unit of length each.</summary>
        public override double EndParam => Length;

        public override Point3d GetPointAtParameter(double value)
        {
            double e = 0, n = 0;
            PointLocation(StartingStation + value, 0, ref e, ref n);
            return new Point3d(e, n, 0);
        }

        /// <summary>Takes one leg off: the last one, or an inner one by joining its neighbours.</summary>
        internal void RemoveLeg(int index)
        {
            if (index < 0 || index + 1 >= vertices.Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            vertices.RemoveAt(index + 1);
            if (vertices.Count == 1)
                vertices.Clear();
        }

        public string DesignCheckSetName => DesignCheckSetId.IsNull ? string.Empty : (DesignCheckSetId.GetObject(OpenMode.ForRead) as Styles.StyleBase)?.Name ?? string.Empty;

        public List<SuperelevationCurve> SuperelevationCurves { get; } = new List<SuperelevationCurve>();

        public List<SuperelevationCriticalStation> SuperelevationCriticalStations { get; } = new List<SuperelevationCriticalStation>();

        public CANTCurveCollection CANTCurves { get; } = new CANTCurveCollection();

        public List<CANTCriticalStation> CANTCriticalStaitons { get; } = new List<CANTCriticalStation>();

        /// <summary>The name of the label set last applied.</summary>
        public string LabelSetName { get; private set; } = string.Empty;

        public void ImportLabelSet(string labelSetName) => LabelSetName = labelSetName;

        /// <summary>Numbers the entities again in their order along the alignment.</summary>
        public void RenumerateTags() { }

        /// <summary>Brings the alignment up to date with what it is built from.</summary>
        public void Update() { }

        /// <summary>The alignment's legs as a polyline in the model plane.</summary>
        public Curve BaseCurve
        {
            get
            {
                var polyline = new Polyline();
                for (int i = 0; i < vertices.Count; i++)
                    polyline.AddVertexAt(i, vertices[i], 0, 0, 0);
                return polyline;
            }
        }

        /// <summary>The profile views of the alignment's profiles in the drawing.</summary>
        public ObjectIdCollection GetProfileViewIds()
        {
            var ids = new ObjectIdCollection();
            var blockTable = (BlockTable)Database.BlockTableId.GetObject(OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            foreach (ObjectId id in modelSpace)
                if (id.GetObject(OpenMode.ForRead) is ProfileView view && view.AlignmentId == ObjectId)
                    ids.Add(id);
            return ids;
        }

        /// <summary>The stations of the kinds asked for: start, end and leg ends as geometry points, and every interval.</summary>
        public Station[] GetStationSet(StationTypes types, double interval = 0.0)
        {
            var stations = new List<Station>();
            double raw = StartingStation;
            Station At(double r, StationTypes kind, AlignmentGeometryPointStationType geometry)
            {
                double e = 0, n = 0;
                PointLocation(r, 0, ref e, ref n);
                return new Station { RawStation = r, StationValue = GetStationWithEquations(r), StationType = kind, GeometryStationType = geometry, Location = new Point2d(e, n) };
            }
            if (types.HasFlag(StationTypes.GeometryPoint) || types.HasFlag(StationTypes.IPPoint))
            {
                for (int i = 0; i < vertices.Count; i++)
                {
                    bool end = i == 0 || i == vertices.Count - 1;
                    var geometry = i == 0 ? AlignmentGeometryPointStationType.AlignmentBeginning : i == vertices.Count - 1 ? AlignmentGeometryPointStationType.AlignmentEnd : AlignmentGeometryPointStationType.Pi;
                    if (types.HasFlag(StationTypes.GeometryPoint) || !end)
                        stations.Add(At(raw, end || !types.HasFlag(StationTypes.IPPoint) ? StationTypes.GeometryPoint : StationTypes.IPPoint, geometry));
                    if (i + 1 < vertices.Count)
                        raw += vertices[i].GetDistanceTo(vertices[i + 1]);
                }
            }
            if (types.HasFlag(StationTypes.Major) && interval > 0)
                for (double s = Math.Ceiling(StartingStation / interval) * interval; s <= EndingStation + 1e-9; s += interval)
                    stations.Add(At(s, StationTypes.Major, AlignmentGeometryPointStationType.NormalTie));
            if (types.HasFlag(StationTypes.SuperTransPoint))
                foreach (var critical in SuperelevationCriticalStations)
                    stations.Add(At(critical.Station, StationTypes.SuperTransPoint, AlignmentGeometryPointStationType.NormalTie));
            return stations.OrderBy(s => s.RawStation).ToArray();
        }

        /// <summary>The station and offset of a point, also beyond the ends (measured along the first or last leg).</summary>
        public void StationOffsetAcceptOutOfRange(double easting, double northing, ref double offset, ref double station, ref bool isTangent)
        {
            var point = new Point2d(easting, northing);
            double best = double.MaxValue, along = 0;
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                Vector2d segment = vertices[i + 1] - vertices[i];
                double length = segment.Length;
                Vector2d unit = segment / length;
                double t = (point - vertices[i]).DotProduct(unit);
                if (i > 0) t = Math.Max(t, 0);
                if (i + 2 < vertices.Count) t = Math.Min(t, length);
                Vector2d toPoint = point - vertices[i];
                double off = unit.X * toPoint.Y - unit.Y * toPoint.X;
                double distance = (point - (vertices[i] + unit * t)).Length;
                if (distance < best)
                {
                    best = distance;
                    station = StartingStation + along + t;
                    offset = -off;
                    isTangent = true;
                }
                along += length;
            }
        }

        /// <summary>The distance at a station to another alignment, square to this one, and the other's station there.</summary>
        public void DistanceToAlignment(double station, Alignment other, AlignmentSide side, ref double distance, ref double otherStation)
        {
            double e = 0, n = 0, bearing = 0;
            PointLocation(station, 0, 0, ref e, ref n, ref bearing);
            double otherOffset = 0, s = 0;
            bool tangent = false;
            other.StationOffsetAcceptOutOfRange(e, n, ref otherOffset, ref s, ref tangent);
            if (s < other.StartingStation || s > other.EndingStation)
                throw new ArgumentException("The alignments do not overlap at the station.");
            distance = Math.Abs(otherOffset);
            otherStation = s;
        }
    }
}
