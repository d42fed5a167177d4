// Stand-in for the civil layer: a profile's entities by id (ids count from 1 along the profile; 0 names no entity).
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileEntityCollection
    {
        /// <summary>The id of the first entity along the profile; 0 where the profile has none.</summary>
        public uint FirstEntity => Count == 0 ? 0u : (uint)this.OrderBy(e => e.StartStation).First().EntityId;

        /// <summary>The entity of the id; an id no entity has throws ArgumentException.</summary>
        public ProfileEntity EntityAtId(uint entityId)
            => this.FirstOrDefault(e => e.EntityId == entityId) ?? throw new System.ArgumentException("No entity of the profile has the id " + entityId + ".");

        public ProfileEntity EntityAtId(int entityId) => EntityAtId((uint)entityId);
    }
}
