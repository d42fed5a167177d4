namespace Autodesk.Civil.BrileTra.ViewModel
{
    /// <summary>What a mill-and-level report point stands for.</summary>
    public enum MLReportCellDataType
    {
        SamplingPoint,
        // The rows make their sampled points as SamplingPoint and the cells show them as SamplePoint: one kind.
        SamplePoint = SamplingPoint,
        ReductionPoint,
        ReductionPointAndSamplePoint,
        HighLowPoint,
        EdgePoint
    }
}
