/*
 * Holds a fixed table of speed conversion multipliers keyed by source unit. Each entry pairs that
 * unit's Resources string with a frozen map from all seven target unit keys to the factor applied
 * to a speed in the source unit. A conversion multiplies by one looked-up factor: 10 MeterPerSec
 * to KilometerPerHour is 10 × 3.6 = 36, and 60 MilePerHour to KilometerPerHour is 60 × 1.609344 =
 * 96.56064. The table is built once when the class is first used and frozen afterwards, so it
 * cannot be changed at run time.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using Autodesk.Civil.IDDA.Data.Resources;

namespace Autodesk.Civil.IDDA.Data.Utils.UnitConversionMatrices;

/// <summary>
/// Conversion factors from the row unit to the column unit.
/// </summary>
internal static class SpeedConversionMatrix
{
    /// <summary>
    /// The rows mix per-second and per-hour units, so some factors fold in the 3600 seconds of an
    /// hour: FootPerSec to InchPerHour is 12 × 3600 = 43200, and MeterPerSec to MillimeterPerHour
    /// is 1000 × 3600 = 3600000. Each of the seven rows lists all seven keys, including itself at
    /// 1, and keys match only in exact case. Each direction of a pair is stored as its own literal
    /// in a different row, such as KilometerPerHour to MeterPerHour 1000 and MeterPerHour to
    /// KilometerPerHour 0.001, so a change to one factor has to be repeated in its reverse.
    /// </summary>
    public static readonly FrozenDictionary<string, (string, FrozenDictionary<string, double>)> from =
        new Dictionary<string, (string, FrozenDictionary<string, double>)>()
        {
            {
                "MeterPerSec",
                (Resources.Resources.SPEED_UNIT_METERPERSECOND, new Dictionary<string, double>() {
                    { "MeterPerSec", 1 },
                    { "KilometerPerHour", 3.6 },
                    { "MeterPerHour", 3600 },
                    { "FootPerSec", 3.280839895 },
                    { "MilePerHour", 2.2369362921 },
                    { "InchPerHour", 141732.28346457 },
                    { "MillimeterPerHour", 3600000 },
                }.ToFrozenDictionary())
            },
            {
                "KilometerPerHour",
                (Resources.Resources.SPEED_UNIT_KILOMETERPERHOUR, new Dictionary<string, double>() {
                    { "KilometerPerHour", 1 },
                    { "MeterPerSec", 0.27777777777777778 },
                    { "MeterPerHour", 1000 },
                    { "FootPerSec", 0.9113444152814232 },
                    { "MilePerHour", 0.6213711922373340 },
                    { "InchPerHour", 39370.079 },
                    { "MillimeterPerHour", 1000000 },
                }.ToFrozenDictionary())
            },
            {
                "MeterPerHour",
                (Resources.Resources.SPEED_UNIT_METERPERHOUR, new Dictionary<string, double>() {
                    { "MeterPerHour", 1 },
                    { "KilometerPerHour", 0.001 },
                    { "MeterPerSec", 0.0002777777777777778 },
                    { "FootPerSec", 0.0009113444152814232 },
                    { "MilePerHour", 0.0006213727366498068 },
                    { "InchPerHour", 39.37007874 },
                    { "MillimeterPerHour", 1000 },
                }.ToFrozenDictionary())
            },
            {
                "FootPerSec",
                (Resources.Resources.SPEED_UNIT_FOOTPERSECOND, new Dictionary<string, double>() {
                    { "FootPerSec", 1 },
                    { "MeterPerSec", 0.3048000000012192 },
                    { "KilometerPerHour", 1.09728 },
                    { "MeterPerHour", 1097.28 },
                    { "MilePerHour", 0.6818182128099188 },
                    { "InchPerHour", 43200 },
                    { "MillimeterPerHour", 1097280 },
                }.ToFrozenDictionary())
            },
            {
                "MilePerHour",
                (Resources.Resources.SPEED_UNIT_MILEPERHOUR, new Dictionary<string, double>() {
                    { "MilePerHour", 1 },
                    { "MeterPerSec", 0.44703999999088756 },
                    { "KilometerPerHour", 1.609344 },
                    { "MeterPerHour", 1609.344 },
                    { "FootPerSec", 1.4666666 },
                    { "InchPerHour", 63360 },
                    { "MillimeterPerHour", 1609344 },
                }.ToFrozenDictionary())
            },
            {
                "InchPerHour",
                (Resources.Resources.SPEED_UNIT_INCHPERHOUR, new Dictionary<string, double>() {
                    { "InchPerHour", 1 },
                    { "MeterPerHour", 0.0254000000001016 },
                    { "FootPerSec", 2.3148148148148147e-5 },
                    { "MeterPerSec", 0.000007055555555554025 },
                    { "KilometerPerHour", 2.5399999832360004e-5 },
                    { "MilePerHour", 0.000015782828282828283 },
                    { "MillimeterPerHour", 25.4 },
                }.ToFrozenDictionary())
            },
            {
                "MillimeterPerHour",
                (Resources.Resources.SPEED_UNIT_MILLIMETERPERHOUR, new Dictionary<string, double>() {
                    { "MillimeterPerHour", 1 },
                    { "MeterPerHour", 0.001 },
                    { "MeterPerSec", 2.7777777777777776e-7 },
                    { "FootPerSec", 0.0000009113444152814231 },
                    { "KilometerPerHour", 0.000001 },
                    { "MilePerHour", 0.000000621371192237334 },
                    { "InchPerHour", 0.03937007874015748 },
                }.ToFrozenDictionary())
            },
        }.ToFrozenDictionary();
}
