// Stand-in for the civil layer: a superelevation curve of an alignment, the critical stations between its ends.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class SuperelevationCurve
    {
        public string Name { get; set; } = string.Empty;

        public ObjectId ParentAlignmentId { get; set; }

        public SuperelevationCriticalStationCollection CriticalStations { get; }

        public double StartStation => CriticalStations.Count == 0 ? 0.0 : CriticalStations[0].Station;

        public double EndStation => CriticalStations.Count == 0 ? 0.0 : CriticalStations[CriticalStations.Count - 1].Station;

        public SuperelevationCurve() { CriticalStations = new SuperelevationCriticalStationCollection(this); }
    }
}
