// Stand-in for the civil layer: whether an alignment line's start and end directions are given or follow its neighbours.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed partial class AlignmentLine
    {
        public new DirectionConstraintType Constraint1 { get; set; } = DirectionConstraintType.Fixed;

        public new DirectionConstraintType Constraint2 { get; set; } = DirectionConstraintType.Fixed;
    }
}
