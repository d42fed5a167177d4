// Stand-in for the civil layer: the parameters of an applied subassembly, its subassembly's values with the overrides made at its station.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class AppliedSubassembly
    {
        internal BaselineRegion Region { get; set; }

        internal double Station { get; set; }

        /// <summary>Doubles, whole numbers, flags and texts of the subassembly, in that order.</summary>
        public IList<IAppliedSubassemblyParam> Parameters
        {
            get
            {
                var result = new List<IAppliedSubassemblyParam>();
                var sub = SubassemblyId.IsNull ? null : SubassemblyId.GetObject(OpenMode.ForRead) as Subassembly;
                if (sub == null)
                    return result;
                foreach (var p in sub.ParamsDouble)
                    result.Add(new AppliedSubassemblyParam<double>(this, p.Key, p.Value));
                foreach (var p in sub.ParamsLong)
                    result.Add(new AppliedSubassemblyParam<int>(this, p.Key, p.Value));
                foreach (var p in sub.ParamsBool)
                    result.Add(new AppliedSubassemblyParam<bool>(this, p.Key, p.Value));
                foreach (var p in sub.ParamsString)
                    result.Add(new AppliedSubassemblyParam<string>(this, p.Key, p.Value));
                return result;
            }
        }

        /// <summary>The parameter of that key and type; throws when the subassembly has none.</summary>
        public AppliedSubassemblyParam<T> GetParameter<T>(string key)
        {
            foreach (var p in Parameters)
            {
                var typed = p as AppliedSubassemblyParam<T>;
                if (typed != null && p.KeyName == key)
                    return typed;
            }
            throw new System.ArgumentException("The subassembly has no parameter " + key + ".");
        }

        internal bool TryGetOverride(string key, out object value)
        {
            value = null;
            return Region != null && Region.ParameterOverrides.TryGetValue(BaselineRegion.OverrideKey(Station, SubassemblyId, key), out value);
        }

        internal void SetOverride(string key, object value)
        {
            if (Region == null)
                throw new System.InvalidOperationException("The subassembly is not applied in a corridor region.");
            Region.ParameterOverrides[BaselineRegion.OverrideKey(Station, SubassemblyId, key)] = value;
        }

        internal void ClearOverride(string key)
        {
            Region?.ParameterOverrides.Remove(BaselineRegion.OverrideKey(Station, SubassemblyId, key));
        }
    }
}
