// Stand-in for the civil layer: the kinds of pipe geometry, read against a pipe's sub-entity type.
namespace Autodesk.Civil.DatabaseServices
{
    public static class SubentityType
    {
        public const PipeSubEntityType Straight = PipeSubEntityType.Straight;

        public const PipeSubEntityType Curve = PipeSubEntityType.Curved;

        public const PipeSubEntityType PressureCurve = PipeSubEntityType.Curved;
    }
}
