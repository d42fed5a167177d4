// Stand-in for the civil layer: a station of a corridor region where the design was overridden.

namespace Autodesk.Civil.DatabaseServices
{
    public class OverriddenStationInfo
    {
        internal OverriddenStationInfo(double station, bool isParameterOverridden, bool isGeometryOverridden)
        {
            Station = station;
            IsParameterOverridden = isParameterOverridden;
            IsGeometryOverridden = isGeometryOverridden;
        }

        public double Station { get; }

        public bool IsParameterOverridden { get; }

        public bool IsGeometryOverridden { get; }
    }
}
