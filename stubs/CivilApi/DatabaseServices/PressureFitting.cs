// Stand-in for the civil layer: a pressure fitting (bend, tee, ...) at a point.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressureFitting : PressurePart
    {
        public PressureFitting() { }

        public override PressurePartType PartType => PressurePartType.Fitting;

        public Point3d Location { get; set; }

        public double InsertionPointStation => StationOffsetOf(Location).station;

        public double InsertionPointOffset => StationOffsetOf(Location).offset;

        /// <summary>The turn the fitting makes in plan and in elevation.</summary>
        public double ResultantHorizontalAngle { get; set; }

        public double ResultantVerticalAngle { get; set; }
    }
}
