// Stand-in for the civil layer: how an alignment entity is held to its neighbours at its start and end.
namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class AlignmentEntity
    {
        public AlignmentConstraintType Constraint1 { get; set; } = AlignmentConstraintType.Fixed;

        public AlignmentConstraintType Constraint2 { get; set; } = AlignmentConstraintType.Fixed;
    }
}
