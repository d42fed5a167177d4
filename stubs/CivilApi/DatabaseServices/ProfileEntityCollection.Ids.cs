// Stand-in for the civil layer: a profile's entities by id (the id of an entity is its position in the profile).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileEntityCollection
    {
        /// <summary>The id of the first entity; -1 where the profile has none.</summary>
        public int FirstEntity => Count == 0 ? -1 : 0;

        public ProfileEntity EntityAtId(int entityId) => this[entityId];
    }
}
