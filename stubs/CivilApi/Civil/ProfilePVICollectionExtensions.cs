// Stand-in for the civil layer: adding a PVI to a profile's PVIs.
using System;
using System.Collections.Generic;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.Civil
{
    public static class ProfilePVICollectionExtensions
    {
        /// <summary>Adds a PVI at the station and elevation to the profile the PVIs were read from.</summary>
        public static ProfilePVI AddPVI(this IList<ProfilePVI> pvis, double station, double elevation)
        {
            if (!(pvis is ProfilePVICollection collection))
                throw new InvalidOperationException("The PVIs were not read from a profile.");
            collection.Profile.AddVertex(station, elevation);
            var pvi = new ProfilePVI { Station = station, Elevation = elevation };
            collection.Add(pvi);
            return pvi;
        }
    }
}
