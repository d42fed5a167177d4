// Stand-in for the civil layer: a parcel of a site: its number, address, tax id and area label.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Parcel : Entity
    {
        public Parcel() { }

        public int Number { get; set; }

        public string Address { get; set; } = string.Empty;

        public int TaxId { get; set; }

        /// <summary>Where the parcel's area label sits.</summary>
        public Point3d AreaLocation { get; set; }

        public Point3d AreaSelectionLabelLocation { get; set; }

        public bool IsAreaSelectionLabelPinned { get; set; }

        /// <summary>The values of the drawing's parcel user-defined properties the parcel carries.</summary>
        public UDPValues UDPValues { get; } = new UDPValues();

        public bool GetUDPValue(UDPBoolean udp) => UDPValues.Get(udp) is bool b && b;

        public double GetUDPValue(UDPDouble udp) => UDPValues.Get(udp) is double d ? d : 0.0;

        public int GetUDPValue(UDPInteger udp) => UDPValues.Get(udp) is int i ? i : 0;

        public string GetUDPValue(UDPString udp) => UDPValues.Get(udp) as string ?? string.Empty;

        public string GetUDPValue(UDPEnumeration udp) => UDPValues.Get(udp) as string ?? string.Empty;

        public void SetUDPValue(UDP udp, object value) => UDPValues.Set(udp, value);

        /// <summary>Puts the area selection label back at the area label, unpinned.</summary>
        public void ResetAreaSelectionLabel()
        {
            AreaSelectionLabelLocation = AreaLocation;
            IsAreaSelectionLabelPinned = false;
        }
    }
}
