// Stand-in for the civil layer: a pipe-network part (pipe or structure).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class Part : Entity
    {
        public override string Name { get; set; } = string.Empty;
        public override string Description { get; set; } = string.Empty;
        /// <summary>The pipe network the part belongs to.</summary>
        public ObjectId NetworkId { get; set; }
        public PartType PartType { get; set; } = PartType.Junction;
    }
}
