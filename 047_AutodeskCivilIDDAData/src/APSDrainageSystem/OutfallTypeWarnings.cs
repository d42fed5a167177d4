using System.Collections.Generic;
using Autodesk.Civil.IDDA.API.Data.AnalysisCriteria;

namespace Autodesk.Civil.IDDA.Data.APSDrainageSystem;
/// <summary>
/// Process-wide list of outfalls recorded for outfall type warnings (structure guid, index of the
/// outfall detail, outfall type); it is kept until Clear is called.
/// </summary>
public static class OutfallTypeWarnings
{
    public static List<(string outfallguid, int outfallcounter, OutfallType outfallname)> Outfalls { get; set; } = [];

    public static void Clear()
    {
        Outfalls.Clear();
    }
}
