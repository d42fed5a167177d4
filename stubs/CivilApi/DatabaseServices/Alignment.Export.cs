// Stand-in for the civil layer: an alignment's design settings, offset-alignment data and location with bearing.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Alignment
    {
        public string DisplayName => Name;

        public override string StyleName { get; set; } = "Standard";

        /// <summary>Where no site holds it, the alignment is siteless.</summary>
        public bool IsSiteless => SiteId.IsNull;

        public bool IsOffsetAlignment => AlignmentType == AlignmentType.Offset;

        public bool IsReferenceObject => false;

        public AlignmentCreationModeType CreationMode { get; set; } = AlignmentCreationModeType.Normal;

        /// <summary>The parent and offset of an offset alignment.</summary>
        public OffsetAlignmentInfo OffsetAlignmentInfo { get; set; } = new OffsetAlignmentInfo();

        public ObjectId DesignCheckSetId { get; set; }

        public bool UseDesignCheckSet { get; set; }

        public string CriteriaFileName { get; set; } = string.Empty;

        public bool UseDesignCriteriaFile { get => useDesignCriteriaFile ?? !string.IsNullOrEmpty(CriteriaFileName); set => useDesignCriteriaFile = value; }

        public bool UseDesignSpeed { get => useDesignSpeed ?? DesignSpeed > 0; set => useDesignSpeed = value; }

        public bool HasRoundabout => false;

        /// <summary>The design speeds along the alignment: the one design speed from the start.</summary>
        public IList<DesignSpeed> DesignSpeeds
        {
            get
            {
                var speeds = new List<DesignSpeed>();
                if (DesignSpeed > 0)
                    speeds.Add(new DesignSpeed { Station = StartingStation, Value = DesignSpeed, SpeedNumber = 1, Comment = string.Empty });
                return speeds;
            }
        }

        /// <summary>The point the stationing counts from: the start of the alignment.</summary>
        public Point2d ReferencePoint { get => referencePoint ?? (vertices.Count == 0 ? Point2d.Origin : vertices[0]); set => referencePoint = value; }

        public double ReferencePointStation { get => StartingStation; set => StartingStation = value; }

        /// <summary>Stations are indexed every 100 drawing units.</summary>
        public double StationIndexIncrement { get; set; } = 100.0;

        /// <summary>The offset alignments made from this one (static or dynamic).</summary>
        public ObjectIdCollection GetChildOffsetAlignmentIds(bool dynamicOnly)
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var a in DrawingObjects.Where<Alignment>(Database, a => a.IsOffsetAlignment && a.OffsetAlignmentInfo.ParentAlignmentId == id
                && (a.OffsetAlignmentInfo.UpdateMode == UpdateModeType.Dynamic) == dynamicOnly))
                ids.Add(a.ObjectId);
            return ids;
        }

        /// <summary>The radius at the station: straight legs have none, so this throws.</summary>
        public double GetInstantaneousRadius(double station)
        {
            if (station < StartingStation - 1e-9 || station > EndingStation + 1e-9)
                throw new PointNotOnEntityException("The station is not on the alignment.");
            throw new InvalidOperationException("The alignment is straight at station " + station + ".");
        }

        /// <summary>The point at the station and offset, with the bearing (direction of travel, radians from east) there.</summary>
        public void PointLocation(double station, double offset, double tolerance, ref double easting, ref double northing, ref double bearing)
        {
            PointLocation(station, offset, ref easting, ref northing);
            double length = StartingStation;
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                double segmentLength = vertices[i].GetDistanceTo(vertices[i + 1]);
                if (station <= length + segmentLength + tolerance || i + 2 == vertices.Count)
                {
                    bearing = Math.Atan2(vertices[i + 1].Y - vertices[i].Y, vertices[i + 1].X - vertices[i].X);
                    return;
                }
                length += segmentLength;
            }
        }
    }
}
