/*
 * Builds, for one grade or slope number, a table that restates that number in each grade unit. The
 * table is keyed first by the unit the number is given in and then by the target unit, and each
 * row also carries that unit's Resources string. Unlike the static area, length and speed tables,
 * the entries are results computed from the constructor argument rather than multipliers. A caller
 * reads an entry directly, and needs a new instance for each number.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using Autodesk.Civil.IDDA.Data.Resources;

namespace Autodesk.Civil.IDDA.Data.Utils.UnitConversionMatrices;

/// <summary>
/// Conversion factors from the row unit to the column unit.
/// </summary>
internal class GradeSlopeConversionMatrix
{
    /// <summary>
    /// A plain mutable Dictionary that each instance rebuilds and does not freeze. Its keys are the
    /// seven strings RiseRun, RunRise, Percent, Decimal, PerMille, 2477 and 2478, used as they
    /// stand, and every row contains all seven of them.
    /// </summary>
    public Dictionary<string, (string, Dictionary<string, double>)> from;

    /// <summary>
    /// Computes every entry with double arithmetic, so a value of 0 raises no exception: reciprocal
    /// entries such as 1.0 / value become infinity, while proportional ones such as value * 10
    /// become 0. Same-unit entries return value unchanged, and so does RiseRun to RunRise; no entry
    /// swaps rise and run.
    /// </summary>
    public GradeSlopeConversionMatrix(double value)
    {
        // Worked example with value 4 from RiseRun: Percent is 100 × (1 / 4) = 25, Decimal is 0.25
        // and PerMille is 250. With value 5 from Percent: Decimal is 0.05, PerMille is 50 and
        // RiseRun is 100 / 5 = 20. Rows RiseRun, RunRise and 2477 share one set of formulas, as do
        // PerMille and 2478.
        from = new()
        {
            {
                "RiseRun",
                (Resources.Resources.GRADESLOPE_UNIT_RISERUN, new Dictionary<string, double>()
                {
                    { "RiseRun", value },
                    { "RunRise", value },
                    { "Percent", 100 * (1.0 / value) },
                    { "Decimal", 1.0 / value },
                    { "PerMille", 1.0 / value * 1000 },
                    { "2477", value },
                    { "2478", 1.0 / value * 1000 },
                })
            },
            {
                "RunRise",
                (Resources.Resources.GRADESLOPE_UNIT_RUNRISE, new Dictionary<string, double>()
                {
                    { "RiseRun", value },
                    { "RunRise", value },
                    { "Percent", 100 * (1.0 / value) },
                    { "Decimal", 1.0 / value },
                    { "PerMille", 1.0 / value * 1000 },
                    { "2477", value },
                    { "2478", 1.0 / value * 1000 },
                })
            },
            {
                "Percent",
                (Resources.Resources.GRADESLOPE_UNIT_PERCENT, new Dictionary<string, double>()
                {
                    { "RiseRun", 100 / value },
                    { "RunRise", 100 / value  },
                    { "Percent", value },
                    { "Decimal", value / 100.0},
                    { "PerMille",  value * 10 },
                    { "2477", 100 / value  },
                    { "2478",  value * 10 },
                })
            },
            {
                "Decimal",
                (Resources.Resources.GRADESLOPE_UNIT_DECIMAL, new Dictionary<string, double>()
                {
                    { "RiseRun", 1.0 / value },
                    { "RunRise",  1.0 / value },
                    { "Percent", 100.0 * value },
                    { "Decimal", value},
                    { "PerMille", value * 1000 },
                    { "2477", 1.0 / value },
                    { "2478",  value * 1000 },
                })
            },
            {
                "PerMille",
                (Resources.Resources.GRADESLOPE_UNIT_PERMILLE, new Dictionary<string, double>()
                {
                    { "RiseRun", 1000 / value },
                    { "RunRise", 1000 / value },
                    { "Percent", value / 10.0 },
                    { "Decimal",  value / 1000.0},
                    { "PerMille", value },
                    { "2477", 1000 / value },
                    { "2478", value },
                })
            },
            {
                "2477",
                (Resources.Resources.GRADESLOPE_UNIT_RUN, new Dictionary<string, double>()
                {
                    { "RiseRun", value },
                    { "RunRise", value },
                    { "Percent", 100 * (1.0 / value) },
                    { "Decimal", 1.0 / value },
                    { "PerMille", 1.0 / value * 1000 },
                    { "2477", value },
                    { "2478", 1.0 / value * 1000 },

                })
            },
            {
                "2478",
                (Resources.Resources.GRADESLOPE_UNIT_MM_M, new Dictionary<string, double>()
                {
                    { "RiseRun", 1000 / value },
                    { "RunRise", 1000 / value },
                    { "Percent", value / 10.0 },
                    { "Decimal",  value / 1000.0},
                    { "PerMille", value },
                    { "2477", 1000 / value },
                    { "2478", value },
                })
            },
        };
    }
}
