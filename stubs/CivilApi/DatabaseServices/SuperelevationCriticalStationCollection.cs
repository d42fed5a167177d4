// Stand-in for the civil layer: the critical stations of a superelevation curve, in station order.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class SuperelevationCriticalStationCollection : List<SuperelevationCriticalStation>
    {
        private readonly SuperelevationCurve curve;

        internal SuperelevationCriticalStationCollection(SuperelevationCurve curve) { this.curve = curve; }

        public SuperelevationCriticalStation Add(double station, SuperelevationCriticalStationType type, SuperelevationAttainmentRegionType region)
        {
        var critical = new SuperelevationCriticalStation { Station = station, StationType = type, TransitionRegionType = region, ParentAlignmentId = curve.ParentAlignmentId, SuperelevationCurveName = curve.Name };

        Add(critical);

        Sort((a, b) => a.Station.CompareTo(b.Station));

        return critical;

        }
    }
}
