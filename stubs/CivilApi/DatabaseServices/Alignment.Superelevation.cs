// Stand-in for the civil layer: the kind of superelevation an alignment carries.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class Alignment
    {
        private SuperelevationType? superelevationType;

        /// <summary>The kind set on the alignment; else cant for one with cant curves, roadway for one with superelevation, none otherwise.</summary>
        public SuperelevationType SuperelevationType
        {
            get
            {
                if (superelevationType.HasValue)
                    return superelevationType.Value;
                if (CANTCurves.Count > 0)
                    return SuperelevationType.Cant;
                if (SuperelevationCurves.Count > 0 || SuperelevationCriticalStations.Count > 0 || SuperelevationCrossSlopes.Count > 0)
                    return SuperelevationType.Roadway;
                return SuperelevationType.None;
            }
            set => superelevationType = value;
        }
    }
}
