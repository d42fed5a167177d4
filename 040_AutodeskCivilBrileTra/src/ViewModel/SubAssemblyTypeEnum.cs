namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>Kind of stock subassembly a lane is built from; see SubAssemblyType.</summary>
    public enum SubAssemblyTypeEnum
    {
        NotRehab,
        RehabLevel,
        RehabLevelAndMill,
        RehabMill,
        RehabMillCrown,
        RehabLevelAndMillCrown,
        RehabLevelCrown,
        stConfigurableMedian,
        stConfigurableBarrier,
        stCurb
    }
}
