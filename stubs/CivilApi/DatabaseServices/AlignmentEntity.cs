// Stand-in for the civil layer: an element of an alignment (line, arc, spiral or a group of them).

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class AlignmentEntity
    {
        internal AlignmentEntityCollection owner;

        public int EntityId { get; internal set; }
        public abstract AlignmentEntityType EntityType { get; }

        /// <summary>Id of the element before this one, or 0 at the start.</summary>
        public int EntityBefore => owner?.IdBefore(EntityId) ?? 0;

        /// <summary>Id of the element after this one, or 0 at the end.</summary>
        public int EntityAfter => owner?.IdAfter(EntityId) ?? 0;

        public virtual int SubEntityCount => 1;

        public abstract AlignmentSubEntity this[int index] { get; }
    }
}
