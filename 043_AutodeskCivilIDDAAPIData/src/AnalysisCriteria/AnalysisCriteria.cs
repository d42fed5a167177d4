/*
 * Settings for one analysis run; every property can be set, and most have a default, so a new
 * instance is usable before anything is assigned.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;
public class AnalysisCriteria
{
    public double urbanCreep { get; set; }
    public bool prefillManholeSumps { get; set; }

    public string guid { get; set; } = "testGUID";
    public string name { get; set; } = "test";

    public int outputInterval { get; set; } = 1;
    public string timeStepMode { get; set; } = "Shortest";

    public string urbanCreepOption { get; set; } = "UseCatchmentValues";

    public double junctionFloodRiskMargin { get; set; } = 300;

    /// <summary>
    /// Starts empty rather than null, so rainfalls can be added straight away.
    /// </summary>
    public List<BaseRainfall> rainfalls { get; set; } = [];
}
