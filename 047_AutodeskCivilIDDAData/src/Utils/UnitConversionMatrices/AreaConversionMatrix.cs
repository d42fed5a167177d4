/*
 * Holds a fixed table of area conversion multipliers. The outer key names the unit a quantity is
 * in. Its value pairs that unit's string from the Resources class with an inner table that maps
 * each target unit key to the number the quantity is multiplied by. A conversion is therefore two
 * lookups and one multiplication: 2 Acre to SquareFoot is 2 × 43560 = 87120. Both levels are
 * frozen dictionaries, built once when the class is first used and read-only after that, so
 * nothing can add or change a unit at run time.
 */
using System.Collections.Frozen;
using System.Collections.Generic;
using Autodesk.Civil.IDDA.Data.Resources;

namespace Autodesk.Civil.IDDA.Data.Utils.UnitConversionMatrices;

/// <summary>
/// Conversion factors from the row unit to the column unit.
/// </summary>
internal static class AreaConversionMatrix
{
    /// <summary>
    /// Each of the seven rows lists all seven unit keys, including itself with factor 1, so any
    /// pair of these keys resolves. Any other key, including a key in different case, is absent
    /// because the default string comparer is ordinal and case-sensitive. A factor and its reverse
    /// are stored as separate literals in two rows, such as SquareYard to SquareFoot 9 and
    /// SquareFoot to SquareYard 0.1111111111111111, or SquareMile to Acre 640 and Acre to
    /// SquareMile 0.0015625. Editing one therefore leaves the other unchanged, and a round trip
    /// multiplies two rounded numbers.
    /// </summary>
    public static readonly FrozenDictionary<string, (string, FrozenDictionary<string, double>)> from =
        new Dictionary<string, (string, FrozenDictionary<string, double>)>()
        {
            {
                "SquareMeter",
                (Resources.Resources.AREA_UNIT_SQUAREMETER, new Dictionary<string, double>() {
                    { "SquareMeter", 1 },
                    { "SquareKilometer", 0.000001 },
                    { "Acre", 0.00024710516301527604 },
                    { "Hectare", 0.0001 },
                    { "SquareFoot", 10.76391 },
                    { "SquareMile", 3.8610215854781257e-7 },
                    { "SquareYard", 1.19599 }
                }.ToFrozenDictionary())
            },
            {
                "SquareKilometer",
                (Resources.Resources.AREA_UNIT_SQUAREKILOMETER, new Dictionary<string, double>() {
                    { "SquareMeter", 1000000 },
                    { "SquareKilometer", 1 },
                    { "Acre", 247.105381 },
                    { "Hectare", 100 },
                    { "SquareFoot", 10763910.417 },
                    { "SquareMile", 0.3861021585478125 },
                    { "SquareYard", 1195990.0463 }
                }.ToFrozenDictionary())
            },
            {
                "Acre",
                (Resources.Resources.AREA_UNIT_ACRE, new Dictionary<string, double>() {
                    { "Acre", 1 },
                    { "Hectare", 0.40468564223535770 },
                    { "SquareFoot", 43560.00000000 },
                    { "SquareKilometer", 0.004046856430050789 },
                    { "SquareMeter", 4046.8564224 },
                    { "SquareMile", 0.0015625000000 },
                    { "SquareYard", 4840.0000000 },
                }.ToFrozenDictionary())
            },
            {
                "Hectare",
                (Resources.Resources.AREA_UNIT_HECTARE, new Dictionary<string, double>() {
                    { "Acre", 2.4710538147 },
                    { "Hectare", 1 },
                    { "SquareFoot", 107639.10417 },
                    { "SquareKilometer", 0.01 },
                    { "SquareMeter", 10000 },
                    { "SquareMile", 0.0038610215854781253 },
                    { "SquareYard", 11959.900463 },
                }.ToFrozenDictionary())
            },
            {
                "SquareFoot",
                (Resources.Resources.AREA_UNIT_SQUAREFOOT, new Dictionary<string, double>() {
                    { "Acre", 0.00002295684113865932 },
                    { "Hectare", 0.000009290303999749462 },
                    { "SquareFoot", 1 },
                    { "SquareKilometer", 9.290303999749463e-8 },
                    { "SquareMeter", 0.092903129906446560 },
                    { "SquareMile", 3.587006427915519e-8 },
                    { "SquareYard", 0.1111111111111111 },
                }.ToFrozenDictionary())
            },
            {
                "SquareMile",
                (Resources.Resources.AREA_UNIT_SQUAREMILESTATUTE, new Dictionary<string, double>() {
                    { "Acre", 640 },
                    { "Hectare", 258.99881103 },
                    { "SquareFoot", 27878400 },
                    { "SquareKilometer", 2.5899881103 },
                    { "SquareMeter", 2589988.1103 },
                    { "SquareMile", 1 },
                    { "SquareYard", 3097600 },
                }.ToFrozenDictionary())
            },
            {
                "SquareYard",
                (Resources.Resources.AREA_UNIT_SQUAREYARD, new Dictionary<string, double>() {
                    { "Acre", 0.00020661157024793388 },
                    { "Hectare", 0.00008361273600007553 },
                    { "SquareFoot", 9 },
                    { "SquareKilometer", 8.361273600007552e-7 },
                    { "SquareMeter", 0.8361273923695013 },
                    { "SquareMile", 0.0000003228305785123967 },
                    { "SquareYard", 1 },
                }.ToFrozenDictionary())
            },
        }.ToFrozenDictionary();
}
