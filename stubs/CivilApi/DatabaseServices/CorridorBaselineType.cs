// Stand-in for the civil layer: the kinds of corridor baseline, as read from a baseline's BaselineType.
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// A main baseline's type is BaselineType.None (only offset baselines carry a kind of their own);
    /// Main and MainBaseline name it for the callers that compare against the main baseline.
    /// </summary>
    public static class CorridorBaselineType
    {
        public const BaselineType Main = BaselineType.None;

        public const BaselineType MainBaseline = BaselineType.None;

        public const BaselineType Offset = BaselineType.OffsetBaseline;
    }
}
