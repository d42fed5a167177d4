// Stand-in for the civil layer: a baseline region's name, its subassembly targets and the parameter overrides made at its stations.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class BaselineRegion
    {
        public string Name { get; set; } = string.Empty;

        public List<SubassemblyTargetInfo> Targets { get; set; } = new List<SubassemblyTargetInfo>();

        /// <summary>Copies of the targets: a change counts once written back with SetTargets.</summary>
        public SubassemblyTargetInfo[] GetTargets() => Targets.Select(t => t.Copy()).ToArray();

        /// <summary>Overridden parameter values, by station, subassembly and parameter key.</summary>
        internal Dictionary<string, object> ParameterOverrides { get; } = new Dictionary<string, object>();

        internal static string OverrideKey(double station, Autodesk.AutoCAD.DatabaseServices.ObjectId subassemblyId, string key) =>
            System.Math.Round(station, 6).ToString(System.Globalization.CultureInfo.InvariantCulture) + "|" + subassemblyId + "|" + key;
    }
}
