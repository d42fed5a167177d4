// Stand-in for the civil layer: how the water level beyond an outfall is set.
namespace Autodesk.Civil.DatabaseServices
{
    public enum TailwaterConditionType
    {
        Normal,
        Crown,
        Fixed,
        ElevationFixed,
        MaximumCrown,
        Beyond,
        NotDefined,
        OutOfVolume,
        VariableSurcharge,
        PlotScale3DWaterSurfaceElevations,
        PointScale3DWaterSurfaceElevations,
        None,
    }
}
