// Stand-in for the civil layer: a cant critical station of a rail alignment.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class CANTCriticalStation
    {
        public double Station { get; set; }

        public SuperelevationCriticalStationType StationType { get; set; }

        public SuperelevationAttainmentRegionType TransitionRegionType { get; set; }

        public string TransitionDescription { get; set; } = string.Empty;

        public ObjectId ParentAlignmentId { get; set; }

        public string CANTCurveName { get; set; } = string.Empty;

        public double AppliedCANT { get; set; }

        public double CantDeficiency { get; set; }

        public double CantGradient { get; set; }

        public double EquilibriumCant { get; set; }

        public double LateralAcceleration { get; set; }

        public double LeftRailElevationDifference { get; set; }

        public double RightRailElevationDifference { get; set; }

        public double VerticalSpeed { get; set; }

        public double CurveRadius { get; set; }

        public double EquilibriumCantGradient { get; set; }

        public double EquilibriumCantVerticalSpeed { get; set; }

        public double CantDeficiencyGradient { get; set; }

        public double CantDeficiencyVerticalSpeed { get; set; }

        public double DesignSpeed { get; set; }

        public double CantJerk { get; set; }

        public double CantRatio { get; set; }
    }
}
