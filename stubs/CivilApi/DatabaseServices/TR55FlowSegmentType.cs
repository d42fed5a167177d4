// Stand-in for the civil layer: the kind of a time-of-concentration flow segment.
namespace Autodesk.Civil.DatabaseServices
{
    public enum TR55FlowSegmentType
    {
        Sheet = 0,
        ShallowConcentrated = 1,
        Channel = 2,
        Channelized = Channel,
        ShallowConcentrate = ShallowConcentrated,
        ShallowFlow,
        SheetFlow,
    }
}
