// Stand-in for the FDO data access library: the spatial conditions a provider can evaluate.
namespace OSGeo.FDO.Filter
{
    public enum SpatialOperations
    {
        SpatialOperations_Contains,
        SpatialOperations_Crosses,
        SpatialOperations_Disjoint,
        SpatialOperations_Equals,
        SpatialOperations_Intersects,
        SpatialOperations_Overlaps,
        SpatialOperations_Touches,
        SpatialOperations_Within,
        SpatialOperations_CoveredBy,
        SpatialOperations_Inside,
        SpatialOperations_EnvelopeIntersects,
    }
}
