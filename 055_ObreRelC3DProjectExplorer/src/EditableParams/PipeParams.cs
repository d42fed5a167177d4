/*
 * Declares two field lists, one for single pipes and one for pipe runs, each with None at 0 as its
 * default. The two are separate types, so equal numbers mean different fields; WallThickness, for
 * example, is 7 in PipeParams and 11 in PipeRunParams.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum PipeParams
    {
        None = 0,
        Name = 1,
        InnerDiameterOrWidth = 2,
        Slope = 3,
        Shape = 4,
        StartInvertLevel = 5,
        EndInvertLevel = 6,
        WallThickness = 7,
        FlowMethod = 8,
        StartStructure = 9,
        EndStructure = 10,
        HydraulicGradeLineUp = 11,
        HydraulicGradeLineDown = 12,
        EnergyGradeLineUp = 13,
        EnergyGradeLineDown = 14,
        FlowRate = 15,
        JunctionLoss = 16,
        ReturnPeriod = 17,
        StartEasting = 18,
        StartNorthing = 19,
        EndEasting = 20,
        EndNorthing = 21,
        StartCenterlineLevel = 22,
        EndCenterlineLevel = 23,
        StartCrownLevel = 24,
        EndCrownLevel = 25,
        InnerHeight = 26,
        Length2D = 27,
        Length3D = 28,
        ObjectStyle = 29,
        RuleSetStyle = 30,
        RefAlignmentId = 31,
        RefSurfaceId = 32,
        /// <summary>
        /// Pipe values run 1 to 33 with no gaps, so a new field added at the end takes 34.
        /// </summary>
        Description = 33
    }

    /// <summary>
    /// Run fields come in out and in pairs for invert, centre and crown levels, followed by slope,
    /// inner width, inner length and wall thickness, numbered 1 to 11.
    /// </summary>
    internal enum PipeRunParams
    {
        None = 0,
        Name = 1,
        PipeInvertOut = 2,
        PipeInvertIn = 3,
        PipeCenterOut = 4,
        PipeCenterIn = 5,
        PipeCrownOut = 6,
        PipeCrownIn = 7,
        PipeSlope = 8,
        InnerWidth = 9,
        InnerLength = 10,
        WallThickness = 11,
    }
}
