// Stand-in for the civil layer: a COGO point's label, scale, grid and geographic values, and its state.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class CogoPoint
    {
        /// <summary>The first point group that includes the point.</summary>
        public ObjectId PrimaryPointGroupId
        {
            get
            {
                foreach (var group in DrawingObjects.Where<PointGroup>(Database, g => Array.IndexOf(g.GetPointNumbers(), PointNumber) >= 0))
                    return group.ObjectId;
                return ObjectId.Null;
            }
        }

        public string FullDescription => string.IsNullOrEmpty(DescriptionFormat) ? RawDescription : DescriptionFormat.Replace("$*", RawDescription);

        public string DescriptionFormat { get; set; } = string.Empty;

        /// <summary>Grid values: the drawing has no coordinate system here, so grid is plan.</summary>
        public double GridEasting { get => Easting; set => Easting = value; }

        public double GridNorthing { get => Northing; set => Northing = value; }

        /// <summary>Gives the point the number, or the next free one above it; returns the number given.</summary>
        public long Renumber(uint newPointNumber)
        {
            Renumber(newPointNumber, PointNumberResolveType.Resolve);
            return PointNumber;
        }

        public double Convergence => 0.0;

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public Point3d LabelLocation { get; set; }

        public double LabelRotation { get; set; }

        public double ScaleXY { get; set; } = 1.0;

        public double ScaleZ { get; set; } = 1.0;

        public bool IsSurveyPoint { get; set; }

        public bool IsCheckedOut { get; set; }

        public bool IsLocked { get; set; }

        public bool IsMovable => !IsLocked;

        public bool IsProjectPoint { get; set; }

        public int ProjectVersion { get; set; }

        /// <summary>The values of the drawing's point user-defined properties the point carries.</summary>
        public UDPValues UDPValues { get; } = new UDPValues();

        public bool GetUDPValue(UDPBoolean udp) => UDPValues.Get(udp) is bool b && b;

        public double GetUDPValue(UDPDouble udp) => UDPValues.Get(udp) is double d ? d : 0.0;

        public int GetUDPValue(UDPInteger udp) => UDPValues.Get(udp) is int i ? i : 0;

        public string GetUDPValue(UDPString udp) => UDPValues.Get(udp) as string ?? string.Empty;

        public string GetUDPValue(UDPEnumeration udp) => UDPValues.Get(udp) as string ?? string.Empty;

        public void SetUDPValue(UDP udp, object value) => UDPValues.Set(udp, value);

        /// <summary>Puts the label back at the point.</summary>
        public void ResetLabelLocation() => LabelLocation = Location;

        /// <summary>Puts the label back at the point, unrotated.</summary>
        public void ResetLabel()
        {
            ResetLabelLocation();
            LabelRotation = 0.0;
        }
    }
}
