// Stand-in for the civil layer: the kind of superelevation an alignment carries (roadway, rail cant, none).
namespace Autodesk.Civil.DatabaseServices
{
    public enum SuperelevationType
    {
        None = 0,
        Roadway,
        Cant,
        RailBank,
        Assigned,
        TransitionsOnly,
        FulfullSuperelevation,
    }
}
