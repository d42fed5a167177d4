// Stand-in for the civil layer: a cant curve of a rail alignment, the cant critical stations between its ends.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class CANTCurve
    {
        public string Name { get; set; } = string.Empty;

        public ObjectId ParentAlignmentId { get; set; }

        public CantPivotMethodType CantPivotMethod { get; set; }

        public CANTCriticalStationCollection CANTCriticalStations { get; }

        public double StartStation => CANTCriticalStations.Count == 0 ? 0.0 : CANTCriticalStations[0].Station;

        public double EndStation => CANTCriticalStations.Count == 0 ? 0.0 : CANTCriticalStations[CANTCriticalStations.Count - 1].Station;

        public CANTCurve() { CANTCriticalStations = new CANTCriticalStationCollection(this); }
    }
}
