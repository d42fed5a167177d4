// Stand-in for the civil layer: a COGO point, a numbered survey point in the drawing.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class CogoPoint : Entity
    {
        public CogoPoint() { }

        public uint PointNumber { get; set; }
        public string PointName { get; set; } = string.Empty;
        public string RawDescription { get; set; } = string.Empty;
        /// <summary>Rotation of the point's marker, radians.</summary>
        public double MarkerRotation { get; set; }
        public double Easting { get; set; }
        public double Northing { get; set; }
        public double Elevation { get; set; }

        /// <summary>X is the easting, Y the northing and Z the elevation.</summary>
        public Point3d Location => new Point3d(Easting, Northing, Elevation);

        public override ObjectId StyleId { get; set; }
        public ObjectId LabelStyleId { get; set; }

        /// <summary>The stand-in keeps no graphics of its own: nothing to regenerate.</summary>
        public void RecordGraphicsModified(bool setModified) { }

        /// <summary>The drawing holds no description key sets, so no key matches and the point keeps its styles.</summary>
        public void ApplyDescriptionKeys() { }

        /// <summary>
        /// Gives the point a new number. Where another point of the drawing has it, this point
        /// takes the next higher number no point has.
        /// </summary>
        public void Renumber(uint newPointNumber, PointNumberResolveType resolveType)
        {
            var db = Database ?? HostApplicationServices.WorkingDatabase;
            var points = Autodesk.Civil.ApplicationServices.CivilDocument.GetCivilDocument(db).CogoPoints;
            uint number = newPointNumber;
            while (points.GetPointByPointNumber(number) is ObjectId other && !other.IsNull && other != ObjectId)
                number++;
            PointNumber = number;
        }

        /// <summary>A point at the location, with this point's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            var point = new DBPoint(Location);
            point.SetPropertiesFrom(this);
            entitySet.Add(point);
        }
    }
}
