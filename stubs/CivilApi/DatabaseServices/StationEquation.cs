// Stand-in for the civil layer: a station equation of an alignment.

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class StationEquation
    {
        public StationEquation(double rawStationBack, double stationAhead, StationEquationType equationType)
        {
            RawStationBack = rawStationBack;
            StationAhead = stationAhead;
            EquationType = equationType;
        }

        public double RawStationBack { get; }
        /// <summary>The station back as the equations before this one give it.</summary>
        public double StationBack { get; internal set; }
        public double StationAhead { get; set; }
        public StationEquationType EquationType { get; set; }
    }
}
