/*
 * Holds one lane's settings as plain auto-properties with no logic or validation, so unset values
 * stay at language defaults: zero for the numbers, null for the strings and the zero value of each
 * enum.
 */
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil.BrileTra.ViewModel
{    
    public class LaneInfo
    {
        public UseProfileOptions UseProfileOptions { get; set; }

        public double Offset { get; set; }

        public double LaneWidth { get; set; }

        public double SlopeTolerance { get; set; }

        public int SubAssemblyIndex { get; set; }

        public string IdealSlopeParam { get; set; }

        public string OverlaySlopeOptionsParamName { get; set; }

        public string ExSlopeParam { get; set; }

        public string CorrectedSlopeParam { get; set; }

        public string MinClearanceParam { get; set; }

        public int LaneId { get; set; }

        public LaneSideType LaneInfoSide { get; set; }
    }
}
