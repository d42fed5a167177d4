// Stand-in for the civil layer: a pressure appurtenance (valve, ...) at a point.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressureAppurtenance : PressurePart
    {
        public PressureAppurtenance() { }

        public override PressurePartType PartType => PressurePartType.Appurtenance;

        public Point3d Location { get; set; }

        public double InsertionPointStation => StationOffsetOf(Location).station;

        public double InsertionPointOffset => StationOffsetOf(Location).offset;
    }
}
