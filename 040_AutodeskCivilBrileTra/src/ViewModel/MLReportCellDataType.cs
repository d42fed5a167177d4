namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>What a mill-and-level report point stands for.</summary>
    public enum MLReportCellDataType
    {
        SamplingPoint,
        SamplePoint,
        ReductionPoint,
        ReductionPointAndSamplePoint,
        HighLowPoint,
        EdgePoint
    }
}
