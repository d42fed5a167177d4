// Stand-in for the civil layer: the rail data of an alignment (track width and cant by station).
using System;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class RailAlignmentInfo
    {
        public double TrackWidth { get; set; }

        /// <summary>Cant stations, each holding from its station up to the next one.</summary>
        public List<RailCANTInfo> Cants { get; set; } = new List<RailCANTInfo>();

        /// <summary>The cant in force at the station; throws before the first cant station.</summary>
        public RailCANTInfo GetCantInfoAtStation(double station)
        {
            RailCANTInfo found = null;
            foreach (var cant in Cants)
            {
                if (cant.Station <= station + 1e-9 && (found == null || cant.Station >= found.Station))
                    found = cant;
            }
            if (found == null)
                throw new InvalidOperationException("No cant is defined at this station.");
            return found;
        }
    }
}
