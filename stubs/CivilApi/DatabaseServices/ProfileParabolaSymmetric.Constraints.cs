// Stand-in for the civil layer: the values a symmetric vertical curve was laid out from.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileParabolaSymmetric
    {
        public new EntityVerticalConstraintType Constraint2 { get; set; } = EntityVerticalConstraintType.Unknown;
    }
}
