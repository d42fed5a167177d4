// Stand-in for the civil layer: the design checks applied to an alignment sub-entity and their evaluation.
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class AlignmentSubEntity
    {
        private readonly List<AlignmentDesignCheck> designChecks = new List<AlignmentDesignCheck>();

        /// <summary>Applies a design check to the sub-entity.</summary>
        public void AddDesignCheck(AlignmentDesignCheck check) => designChecks.Add(check);

        public AlignmentDesignCheck[] DesignChecks() => designChecks.ToArray();

        public bool ValidateDesignCheck(AlignmentDesignCheck check) => check.Holds(this);
    }
}
