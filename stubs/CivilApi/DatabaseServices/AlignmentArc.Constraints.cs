// Stand-in for the civil layer: the values an arc was laid out from (its two parameter constraints).
namespace Autodesk.Civil.DatabaseServices
{
    public sealed partial class AlignmentArc
    {
        public new Autodesk.Civil.AlignmentEntityParameterType Constraint1 { get; set; } = Autodesk.Civil.AlignmentEntityParameterType.Undefined;

        public new Autodesk.Civil.AlignmentEntityParameterType Constraint2 { get; set; } = Autodesk.Civil.AlignmentEntityParameterType.Undefined;
    }
}
