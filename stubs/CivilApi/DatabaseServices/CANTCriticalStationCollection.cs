// Stand-in for the civil layer: the cant critical stations of a cant curve, in station order.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class CANTCriticalStationCollection : List<CANTCriticalStation>
    {
        private readonly CANTCurve curve;

        internal CANTCriticalStationCollection(CANTCurve curve) { this.curve = curve; }

        public CANTCriticalStation Add(double station, SuperelevationCriticalStationType type, SuperelevationAttainmentRegionType region)
        {
        var critical = new CANTCriticalStation { Station = station, StationType = type, TransitionRegionType = region, ParentAlignmentId = curve.ParentAlignmentId, CANTCurveName = curve.Name };

        Add(critical);

        Sort((a, b) => a.Station.CompareTo(b.Station));

        return critical;

        }
    }
}
