namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>What a mill-and-level header column stands for.</summary>
    public enum MLHeaderColumnDataType
    {
        SamplePoint,
        HighLowPoint,
        EdgePoint
    }
}
