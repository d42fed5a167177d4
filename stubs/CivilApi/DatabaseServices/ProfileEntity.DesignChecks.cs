// Stand-in for the civil layer: the design checks applied to a profile entity and their evaluation.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class ProfileEntity
    {
        private readonly List<ProfileDesignCheck> designChecks = new List<ProfileDesignCheck>();

        /// <summary>Applies a design check to the entity.</summary>
        public void AddDesignCheck(ProfileDesignCheck check) => designChecks.Add(check);

        public ProfileDesignCheck[] DesignChecks() => designChecks.ToArray();

        /// <summary>Checks the entity's value (the stand-in's entities carry no separate curve values, so both curve options read the same).</summary>
        public bool ValidateDesignCheck(ProfileDesignCheck check, ProfileApplyCurveType applyCurveType) => check.Holds(this);
    }
}
