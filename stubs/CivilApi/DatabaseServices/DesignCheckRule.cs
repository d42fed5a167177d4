// Stand-in for the civil layer: the rule of a design check, a lower and/or upper limit on one numeric property of the checked entity.
using System;
using System.Reflection;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class DesignCheckRule
    {
        public string Name { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        /// <summary>The name of the entity's numeric property the check limits (for example "Radius" or "Length").</summary>
        public string Property { get; set; } = string.Empty;

        public double? Minimum { get; set; }

        public double? Maximum { get; set; }

        /// <summary>True where the entity's value lies within the limits; an entity without the property throws ArgumentException.</summary>
        internal bool Holds(object entity)
        {
            var p = entity.GetType().GetProperty(Property, BindingFlags.Instance | BindingFlags.Public);
            if (p == null)
                throw new ArgumentException("The entity has no value " + Property + " to check.");
            double value = Convert.ToDouble(p.GetValue(entity));
            return (!Minimum.HasValue || value >= Minimum.Value - 1e-9) && (!Maximum.HasValue || value <= Maximum.Value + 1e-9);
        }
    }
}
