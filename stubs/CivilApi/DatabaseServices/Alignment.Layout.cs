// Stand-in for the civil layer: an alignment's name, layout elements, station equations and station text.
using System;
using System.Collections.Generic;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Alignment
    {
        [DrawingField]
        private List<StationEquation> stationEquations = new List<StationEquation>();

        public override string Name { get; set; } = string.Empty;

        public override string Description { get; set; } = string.Empty;

        /// <summary>The design speed (km/h in a metric drawing, mph in feet); 0 where none is set.</summary>
        public double DesignSpeed { get; set; }

        /// <summary>Creates a named alignment in the model space of the document's drawing.</summary>
        public static ObjectId Create(CivilDocument document, string alignmentName, ObjectId siteId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
        {
            // The siteId, layerId, styleId and labelSetId arguments are ignored in this stub,
            // which sets only the name and the drawing's defaults; Civil 3D creates the alignment
            // with the given site, layer, style and label set.
            Database db = document.Database;
            var alignment = new Alignment { Name = alignmentName };
            alignment.SetDatabaseDefaults(db);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(alignment);
                tr.AddNewlyCreatedDBObject(alignment, true);
                tr.Commit();
                return id;
            }
        }

        public double Length
        {
            get
            {
                double length = 0;
                for (int i = 0; i + 1 < vertices.Count; i++)
                    length += vertices[i].GetDistanceTo(vertices[i + 1]);
                return length;
            }
        }

        public double EndingStation => StartingStation + Length;

        public AlignmentEntityCollection Entities => new AlignmentEntityCollection(this, vertices, StartingStation);

        public StationEquationCollection StationEquations => new StationEquationCollection(stationEquations);

        /// <summary>The alignment's legs, for intersections with other entities.</summary>
        protected override IEnumerable<LineSegment3d> IntersectionSegments()
        {
            for (int i = 0; i + 1 < vertices.Count; i++)
                yield return new LineSegment3d(new Point3d(vertices[i].X, vertices[i].Y, 0), new Point3d(vertices[i + 1].X, vertices[i + 1].Y, 0));
        }

        /// <summary>A line a leg, as the alignment is drawn in plan, with this alignment's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            foreach (var leg in IntersectionSegments())
            {
                var line = new Line(leg.StartPoint, leg.EndPoint);
                line.SetPropertiesFrom(this);
                entitySet.Add(line);
            }
        }

        internal void AppendLeg(Point2d start, Point2d end)
        {
            if (vertices.Count == 0)
                vertices.Add(start);
            vertices.Add(end);
        }

        /// <summary>The station with the equations applied to a raw station (distance along plus the starting station).</summary>
        public double GetStationWithEquations(double rawStation)
        {
            StationEquation last = null;
            foreach (var equation in stationEquations)
                if (equation.RawStationBack <= rawStation)
                    last = equation;
            if (last == null)
                return rawStation;
            double along = rawStation - last.RawStationBack;
            return last.EquationType == StationEquationType.Decreasing ? last.StationAhead - along : last.StationAhead + along;
        }

        /// <summary>The station text with equations applied, as "1+234.56" (metric) or "12+34.56" (feet).</summary>
        public string GetStationStringWithEquations(double rawStation)
        {
            return FormatStation(GetStationWithEquations(rawStation));
        }

        internal string FormatStation(double station)
        {
            var document = Database == null ? null : CivilDocument.GetCivilDocument(Database);
            int precision = document?.Settings.DrawingSettings.AmbientSettings.Station.Precision.Value ?? 2;
            bool feet = document != null && document.Settings.DrawingSettings.UnitZoneSettings.DrawingUnits == Autodesk.Civil.DrawingUnitType.Feet;
            double unit = feet ? 100.0 : 1000.0;
            string sign = station < 0 ? "-" : string.Empty;
            double value = Math.Round(Math.Abs(station), precision);
            double major = Math.Floor(value / unit + 1e-12);
            double minor = value - major * unit;
            string minorText = minor.ToString("F" + precision, CultureInfo.InvariantCulture);
            int width = (feet ? 2 : 3) + (precision > 0 ? precision + 1 : 0);
            return sign + major.ToString("0", CultureInfo.InvariantCulture) + "+" + minorText.PadLeft(width, '0');
        }

        /// <summary>Adds a polyline along the alignment to the model space and gives its id.</summary>
        public ObjectId GetPolyline()
        {
            var polyline = new Polyline();
            for (int i = 0; i < vertices.Count; i++)
                polyline.AddVertexAt(i, vertices[i], 0, 0, 0);
            polyline.SetDatabaseDefaults(Database);
            using (var tr = Database.TransactionManager.StartTransaction())
            {
                var blockTable = (BlockTable)tr.GetObject(Database.BlockTableId, OpenMode.ForRead);
                var modelSpace = (BlockTableRecord)tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                ObjectId id = modelSpace.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
                return id;
            }
        }

        /// <summary>The ids of the profiles drawn along this alignment.</summary>
        public ObjectIdCollection GetProfileIds()
        {
            var ids = new ObjectIdCollection();
            if (Database == null)
                return ids;
            var blockTable = (BlockTable)Database.BlockTableId.GetObject(OpenMode.ForRead);
            var modelSpace = (BlockTableRecord)blockTable[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            foreach (ObjectId id in modelSpace)
                if (id.GetObject(OpenMode.ForRead) is Profile profile && !profile.IsErased && profile.AlignmentId == ObjectId)
                    ids.Add(id);
            return ids;
        }
    }
}
