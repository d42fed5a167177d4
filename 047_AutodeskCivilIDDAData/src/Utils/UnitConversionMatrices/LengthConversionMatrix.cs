/*
 * Holds a fixed table of length conversion multipliers in the same two-level shape as the area
 * table. The outer key is the source unit, and its value is a tuple of that unit's Resources
 * string and a frozen map from each target unit key to the number a length in the source unit is
 * multiplied by. For example, 3 Foot to Inch is 3 × 12 = 36, and 2 Mile to Foot is 2 × 5280 =
 * 10560. The whole structure is built once on first use of the class and then frozen, so no units
 * can be added or changed at run time.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using Autodesk.Civil.IDDA.Data.Resources;

namespace Autodesk.Civil.IDDA.Data.Utils.UnitConversionMatrices;

/// <summary>
/// Conversion factors from the row unit to the column unit.
/// </summary>
internal static class LengthConversionMatrix
{

    /// <summary>
    /// Every row carries all ten keys, including itself at 1, so any pair among Millimeter,
    /// Centimeter, Decimeter, Meter, Kilometer, Inch, Foot, FootUS, Yard and Mile resolves. Foot
    /// and FootUS are distinct keys whose factors are close to 1 but not equal to it: Foot to
    /// FootUS is 0.999998000004 and FootUS to Foot is 1.000002. Other entries build on that ratio,
    /// for example Mile to FootUS is 5280 × 0.999998 = 5279.98944 and Yard to FootUS is 3 ×
    /// 0.999998000004 = 2.999994000012. Changing the Foot–FootUS ratio therefore means updating
    /// those entries too, and each reverse factor lives in another row.
    /// </summary>
    public static readonly FrozenDictionary<string, (string, FrozenDictionary<string, double>)> from =
        new Dictionary<string, (string, FrozenDictionary<string, double>)>
        {
            {
                "Millimeter",
                (Resources.Resources.LENGTH_UNIT_MILLIMETER, new Dictionary<string, double>() {
                    { "Millimeter", 1 },
                    { "Centimeter", 0.1 },
                    { "Meter", 0.001},
                    { "Inch", 0.03937007874015748 },
                    { "Foot", 0.0032808398950131233 },
                    { "FootUS", 0.003280833333346457 },
                    { "Decimeter", 0.01 },
                    { "Kilometer", 0.000001 },
                    { "Mile", 0.000000621371192237334 },
                    { "Yard", 0.0010936132983377078 },
                }.ToFrozenDictionary())
            },
            {
                "Centimeter",
                (Resources.Resources.LENGTH_UNIT_CENTIMETER, new Dictionary<string, double>() {
                    { "Centimeter", 1 },
                    { "Millimeter", 10 },
                    { "Meter", 0.01},
                    { "Inch", 0.39370078740157477 },
                    { "Foot", 0.03280839895013123 },
                    { "FootUS", 0.03280833333346457 },
                    { "Decimeter", 0.1 },
                    { "Kilometer", 0.00001 },
                    { "Mile", 0.00000621371192237334 },
                    { "Yard", 0.010936132983377079 },
                }.ToFrozenDictionary())
            },
            {
                "Meter",
                (Resources.Resources.LENGTH_UNIT_METER, new Dictionary<string, double>() {
                    { "Meter", 1 },
                    { "Millimeter", 1000 },
                    { "Centimeter", 100 },
                    { "Inch", 39.37007874 },
                    { "Foot", 3.28084 },
                    { "FootUS", 3.28083333 },
                    { "Decimeter", 10 },
                    { "Kilometer", 0.001 },
                    { "Mile", 0.0006213711922373339 },
                    { "Yard", 1.093613 },
                }.ToFrozenDictionary())
            },
            {
                "Inch",
                (Resources.Resources.LENGTH_UNIT_INCH, new Dictionary<string, double>() {
                    { "Inch", 1 },
                    { "Millimeter", 25.4 },
                    { "Centimeter", 2.54 },
                    { "Meter", 0.0254000000001016 },
                    { "Foot", 0.08333333333333333 },
                    { "FootUS", 0.083333166667 },
                    { "Decimeter", 0.254000000001016 },
                    { "Kilometer", 0.0000254000000001016000 },
                    { "Mile", 0.000015782828282828283 },
                    { "Yard", 0.027777777777777776 },
                }.ToFrozenDictionary())
            },
            {
                "Foot",
                (Resources.Resources.LENGTH_UNIT_FOOT, new Dictionary<string, double>() {
                    { "Foot", 1 },
                    { "Millimeter", 304.8 },
                    { "Centimeter", 30.48 },
                    { "Meter", 0.3047999902464003 },
                    { "Inch", 12 },
                    { "FootUS",  0.999998000004 },
                    { "Decimeter", 3.048 },
                    { "Kilometer", 0.00030480000000121917 },
                    { "Mile", 0.0001893939393939394 },
                    { "Yard", 0.3333333333333333 },
                }.ToFrozenDictionary())
            },
            {
                "FootUS",
                (Resources.Resources.LENGTH_UNIT_FOOTUS, new Dictionary<string, double>() {
                    { "Inch", 12.000024 },
                    { "Millimeter", 304.8006096 },
                    { "Centimeter", 30.48006096 },
                    { "Meter", 0.30480060991089725 },
                    { "Foot", 1.000002 },
                    { "FootUS", 1 },
                    { "Decimeter", 3.048006096 },
                    { "Kilometer", 0.00030480060960431596 },
                    { "Mile", 0.0001893939336547293 },
                    { "Yard", 0.33333400000133334 },
                }.ToFrozenDictionary())
            },
            {
                "Decimeter",
                (Resources.Resources.LENGTH_UNIT_DECIMETER, new Dictionary<string, double>() {
                    { "Decimeter", 1 },
                    { "Millimeter", 100 },
                    { "Centimeter", 10 },
                    { "Meter", 0.1 },
                    { "Inch", 3.937007874 },
                    { "Foot", 0.32808398950131235 },
                    { "FootUS", 0.3280833333346457 },
                    { "Kilometer", 0.0001 },
                    { "Mile", 0.00006213711922373339 },
                    { "Yard", 0.10936132983377078 },
                }.ToFrozenDictionary())
            },
            {
                "Kilometer",
                (Resources.Resources.LENGTH_UNIT_KILOMETER, new Dictionary<string, double>() {
                    { "Decimeter", 10000 },
                    { "Millimeter", 1000000 },
                    { "Centimeter", 100000 },
                    { "Meter", 1000 },
                    { "Inch", 39370.07874015748 },
                    { "Foot", 3280.839895013123 },
                    { "FootUS", 3280.833333346457 },
                    { "Kilometer", 1 },
                    { "Mile", 0.621371192237334 },
                    { "Yard", 1093.6132983377079 },
                }.ToFrozenDictionary())
            },
            {
                "Mile",
                (Resources.Resources.LENGTH_UNIT_MILE, new Dictionary<string, double>() {
                    { "Decimeter", 16093.44 },
                    { "Millimeter", 1609344 },
                    { "Centimeter", 160934.4 },
                    { "Meter", 1609.344 },
                    { "Inch", 63360 },
                    { "Foot", 5280 },
                    { "FootUS", 5279.98944 },
                    { "Kilometer", 1.609344 },
                    { "Mile", 1 },
                    { "Yard", 1760 },
                }.ToFrozenDictionary())
            },
            {
                "Yard",
                (Resources.Resources.LENGTH_UNIT_YARD, new Dictionary<string, double>() {
                    { "Decimeter", 9.144 },
                    { "Millimeter", 914.4 },
                    { "Centimeter", 91.44 },
                    { "Meter", 0.9144 },
                    { "Inch", 36 },
                    { "Foot", 3 },
                    { "FootUS", 2.999994000012 },
                    { "Kilometer", 0.0009144 },
                    { "Mile", 0.0005681818181818182 },
                    { "Yard", 1 },
                }.ToFrozenDictionary())
            },
        }.ToFrozenDictionary();

}
