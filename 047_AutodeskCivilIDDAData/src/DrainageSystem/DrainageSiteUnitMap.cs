/*
 * Converts stored payload values into the units a report shows them in, and gives each unit its
 * label. ConvertToTargetUnit passes a field's UnitMapWithPrecision to Convert. Convert chooses a
 * table by dimension: the Length, Area or Speed matrix, a slope matrix built per value, or the
 * ToBase factors for everything else. The result is then rounded to the map's precision.
 * InputTargetDimensionMap builds a field-to-unit map for each object category, with metric or
 * imperial targets chosen from the drawing's unit, and GetUnitSymbol turns a target unit into its
 * label.
 */
using System.Collections.Frozen;
using Autodesk.Civil.IDDA.Data.Utils;
using Autodesk.Civil.IDDA.Data.Utils.UnitConversionMatrices;

namespace Autodesk.Civil.IDDA.Data.DrainageSystem;

/// <summary>
/// Converts payload values into the units a report shows them in, and names those units.
/// </summary>
public static class DrainageSiteUnitMap
{
    /// <summary>Factors into the SI unit of each dimension that has no conversion matrix.</summary>
    private static readonly FrozenDictionary<string, double> ToBase = new Dictionary<string, double>
    {
        { "CubicMeter", 1.0 },
        { "Liter", 0.001 },
        { "CubicFoot", 0.028316846592 },
        { "CubicYard", 0.764554857984 },
        { "AcreFoot", 1233.48183754752 },
        { "LiterPerSecond", 0.001 },
        { "CubicMeterPerSecond", 1.0 },
        { "CubicFootPerSecond", 0.028316846592 },
        { "GallonPerMinute", 0.0000630901964 },
        { "Second", 1.0 },
        { "Minute", 60.0 },
        { "Hour", 3600.0 },
        { "Day", 86400.0 },
        { "MillimeterPerHour", 1.0 },
        { "InchPerHour", 25.4 },
    }.ToFrozenDictionary();

    /// <summary>
    /// Both MeterPerSec and MeterPerSecond, and both FootPerSec and FootPerSecond, have entries, so
    /// either spelling gets the same symbol.
    /// </summary>
    private static readonly FrozenDictionary<string, string> Symbols = new Dictionary<string, string>
    {
        { "Millimeter", "mm" }, { "Centimeter", "cm" }, { "Decimeter", "dm" }, { "Meter", "m" }, { "Kilometer", "km" },
        { "Inch", "in" }, { "Foot", "ft" }, { "FootUS", "ft" }, { "Yard", "yd" }, { "Mile", "mi" },
        { "SquareMeter", "m²" }, { "SquareKilometer", "km²" }, { "Hectare", "ha" }, { "Acre", "ac" },
        { "SquareFoot", "ft²" }, { "SquareMile", "mi²" }, { "SquareYard", "yd²" },
        { "CubicMeter", "m³" }, { "Liter", "L" }, { "CubicFoot", "ft³" }, { "CubicYard", "yd³" }, { "AcreFoot", "ac-ft" },
        { "LiterPerSecond", "L/s" }, { "CubicMeterPerSecond", "m³/s" }, { "CubicFootPerSecond", "ft³/s" }, { "GallonPerMinute", "gpm" },
        { "MeterPerSec", "m/s" }, { "MeterPerSecond", "m/s" }, { "KilometerPerHour", "km/h" }, { "MeterPerHour", "m/h" },
        { "FootPerSec", "ft/s" }, { "FootPerSecond", "ft/s" }, { "MilePerHour", "mph" }, { "InchPerHour", "in/h" }, { "MillimeterPerHour", "mm/h" },
        { "Second", "s" }, { "Minute", "min" }, { "Hour", "h" }, { "Day", "d" },
        { "Percent", "%" }, { "Decimal", "" }, { "PerMille", "‰" }, { "RiseRun", ":1" }, { "RunRise", "1:" },
    }.ToFrozenDictionary();

    /// <summary>The short symbol of the unit a value is shown in ("m", "ft³/s", "%").</summary>
    public static string GetUnitSymbol(this UnitMapWithPrecision map)
    {
        if (map == null)
            return string.Empty;
        // A unit with no entry is shown by its own name. "Decimal" maps to an empty symbol, so
        // such values appear with no unit.
        return Symbols.TryGetValue(map.TargetUnit, out var symbol) ? symbol : map.TargetUnit;
    }

    /// <summary>
    /// The value in the map's target unit, rounded to its precision. A unit pair with no known
    /// factor keeps the value as it is.
    /// </summary>
    public static double ConvertToTargetUnit(this double value, UnitMapWithPrecision map)
    {
        if (map == null)
            return value;
        double converted = Convert(value, map.UnitDimension, map.OriginalUnit, map.TargetUnit);
        // Precision is clamped to 0..15, the digit range Math.Round accepts, so a negative or
        // large Precision doesn't throw. Midpoints round away from zero: 0.125 at precision 2
        // gives 0.13, where the default banker's rounding would give 0.12.
        return Math.Round(converted, Math.Max(0, Math.Min(15, map.Precision)), MidpointRounding.AwayFromZero);
    }

    private static double Convert(double value, string dimension, string from, string to)
    {
        // Identical units return the value before any table lookup, so Minute-to-Minute times and
        // Percent-to-Percent slopes are only rounded. The comparison is ordinal, so case must
        // match.
        if (string.Equals(from, to, StringComparison.Ordinal))
            return value;
        switch (dimension)
        {
            case "Length":
                // Length and Area return directly: a pair missing from its matrix keeps the value
                // and never reaches ToBase.
                return Factor(LengthConversionMatrix.from, from, to, out var lf) ? value * lf : value;
            case "Area":
                return Factor(AreaConversionMatrix.from, from, to, out var af) ? value * af : value;
            case "Speed":
                // Speed names are aliased before the lookup. When the matrix has no factor, the
                // switch breaks and the pair is tried in ToBase, which holds MillimeterPerHour and
                // InchPerHour: 50.8 mm/h * 1.0 / 25.4 gives 2 in/h.
                if (Factor(SpeedConversionMatrix.from, Alias(from), Alias(to), out var sf))
                    return value * sf;
                break;
            case "Slope":
                // Zero returns zero without building a slope matrix.
                if (value == 0.0)
                    return 0.0;
                // This matrix is built for the given value and holds converted values rather than
                // factors, so the entry found is returned as the result itself.
                var slope = new GradeSlopeConversionMatrix(value);
                if (slope.from.TryGetValue(from, out var row) && row.Item2.TryGetValue(to, out var result))
                    return result;
                return value;
        }
        // Volume, FlowRate, Time and any unlisted dimension convert through the SI base as value *
        // from-factor / to-factor. For example, 1 CubicMeter to CubicFoot is 1 * 1.0 /
        // 0.028316846592 ≈ 35.3147, shown as 35.31 at precision 2.
        if (ToBase.TryGetValue(from, out var a) && ToBase.TryGetValue(to, out var b))
            return value * a / b;
        // If either unit is missing from ToBase, the value is left unchanged.
        return value;
    }

    /// <summary>
    /// Maps the payload's "...Second" spellings to the "...Sec" names used for the Speed matrix
    /// lookup; other names pass through unchanged.
    /// </summary>
    private static string Alias(string unit) => unit switch
    {
        "MeterPerSecond" => "MeterPerSec",
        "FootPerSecond" => "FootPerSec",
        _ => unit,
    };

    /// <summary>
    /// Returns true only when both the from row and the to column exist; callers use factor only in
    /// that case.
    /// </summary>
    private static bool Factor(FrozenDictionary<string, (string, FrozenDictionary<string, double>)> matrix, string from, string to, out double factor)
    {
        factor = 1.0;
        return matrix.TryGetValue(from, out var row) && row.Item2.TryGetValue(to, out factor);
    }

    /// <summary>
    /// How one payload value is shown: the unit it is stored in, the unit it is shown in, its
    /// dimension (Length, Area, Volume, FlowRate, Speed, Time, Slope) and the digits kept.
    /// </summary>
    public class UnitMapWithPrecision
    {
        public string UnitDimension { get; set; } = string.Empty;
        public string OriginalUnit { get; set; } = string.Empty;
        public string TargetUnit { get; set; } = string.Empty;
        public int Precision { get; set; } = 2;
    }

    /// <summary>
    /// The units the input sheets of a report show each payload field in, per kind of object: the
    /// payload's metric unit on one side, the drawing's unit system on the other.
    /// </summary>
    public static class InputTargetDimensionMap
    {
        public enum ObjectCategory
        {
            Connection,
            Structure,
            Inflow,
            SWC,
            ANALYSIS_CRITERIA,
        }

        public static string GetUnitSymbol(UnitMapWithPrecision map) => DrainageSiteUnitMap.GetUnitSymbol(map);

        public static double ConvertToTargetUnit(double value, UnitMapWithPrecision map) => DrainageSiteUnitMap.ConvertToTargetUnit(value, map);

        /// <summary>The field-to-unit map of a kind of object, for the working drawing's units.</summary>
        public static FrozenDictionary<string, UnitMapWithPrecision> GetAvailableDimensionMap(ObjectCategory category)
        {
            // Only a Feet drawing unit selects imperial targets; any other drawing unit gets the
            // metric ones.
            bool imperial = UnitConversion.GetDrawingUnit() == DrawingUnitType.Feet;

            // Each helper returns a new object per call, so map entries share no mutable object.
            // In a metric drawing, Length keeps Meter to Meter, so only rounding applies: 12.34567
            // becomes 12.346.
            UnitMapWithPrecision Length(int precision = 3) => new() { UnitDimension = "Length", OriginalUnit = "Meter", TargetUnit = imperial ? "Foot" : "Meter", Precision = precision };
            UnitMapWithPrecision Size() => new() { UnitDimension = "Length", OriginalUnit = "Millimeter", TargetUnit = imperial ? "Inch" : "Millimeter", Precision = 1 };
            // Depth differs from Size only in its precision: sizes keep one decimal and depths
            // keep two.
            UnitMapWithPrecision Depth() => new() { UnitDimension = "Length", OriginalUnit = "Millimeter", TargetUnit = imperial ? "Inch" : "Millimeter", Precision = 2 };
            UnitMapWithPrecision Area() => new() { UnitDimension = "Area", OriginalUnit = "SquareKilometer", TargetUnit = imperial ? "Acre" : "Hectare", Precision = 4 };
            UnitMapWithPrecision SmallArea() => new() { UnitDimension = "Area", OriginalUnit = "SquareMeter", TargetUnit = imperial ? "SquareFoot" : "SquareMeter", Precision = 3 };
            UnitMapWithPrecision Volume() => new() { UnitDimension = "Volume", OriginalUnit = "CubicMeter", TargetUnit = imperial ? "CubicFoot" : "CubicMeter", Precision = 2 };
            UnitMapWithPrecision Speed() => new() { UnitDimension = "Speed", OriginalUnit = "MeterPerSecond", TargetUnit = imperial ? "FootPerSecond" : "MeterPerSecond", Precision = 2 };
            UnitMapWithPrecision Minutes() => new() { UnitDimension = "Time", OriginalUnit = "Minute", TargetUnit = "Minute", Precision = 2 };
            UnitMapWithPrecision Hours() => new() { UnitDimension = "Time", OriginalUnit = "Hour", TargetUnit = "Hour", Precision = 2 };
            UnitMapWithPrecision Percent() => new() { UnitDimension = "Slope", OriginalUnit = "Percent", TargetUnit = "Percent", Precision = 2 };
            // Rate is marked as Speed, so it is looked up in the Speed matrix first and then in
            // ToBase.
            UnitMapWithPrecision Rate() => new() { UnitDimension = "Speed", OriginalUnit = "MillimeterPerHour", TargetUnit = imperial ? "InchPerHour" : "MillimeterPerHour", Precision = 2 };

            // Keys must match exactly, so Inflow's capitalised "Length" and "Slope" are separate
            // fields from any lower-case ones. The default arm covers ANALYSIS_CRITERIA and any
            // other category value.
            var map = category switch
            {
                ObjectCategory.Connection => new Dictionary<string, UnitMapWithPrecision>
                {
                    { "length", Length() },
                    { "innerDiameter", Size() },
                    { "innerWidth", Size() },
                    { "innerHeight", Size() },
                    { "sideSlope", new() { UnitDimension = "Slope", OriginalUnit = "RunRise", TargetUnit = "RunRise", Precision = 2 } },
                    { "startInvertElevation", Length() },
                    { "endInvertElevation", Length() },
                },
                ObjectCategory.Structure => new Dictionary<string, UnitMapWithPrecision>
                {
                    { "easting", Length() },
                    { "northing", Length() },
                    { "coverLevel", Length() },
                    { "invertLevel", Length() },
                    { "sumpDepth", Length() },
                    { "innerDiameterLength", Length() },
                    { "innerWidth", Length() },
                    { "chamberDepth", Length() },
                    { "tailwaterElevation", Length() },
                },
                ObjectCategory.Inflow => new Dictionary<string, UnitMapWithPrecision>
                {
                    { "area", Area() },
                    { "timeOfConcentration", Minutes() },
                    { "rationalTimeOfConcentration", Minutes() },
                    { "durationOfPeak", Minutes() },
                    { "initAbstractionDepth", Depth() },
                    { "averageSlope", Percent() },
                    { "equivalentWidth", Length() },
                    { "imperviousDepressionDepth", Depth() },
                    { "perviousDepressionDepth", Depth() },
                    { "maxInfiltrationVolume", Depth() },
                    { "hortonDryingTime", new() { UnitDimension = "Time", OriginalUnit = "Day", TargetUnit = "Day", Precision = 2 } },
                    { "scsDryingTime", new() { UnitDimension = "Time", OriginalUnit = "Day", TargetUnit = "Day", Precision = 2 } },
                    { "suctionHead", Depth() },
                    { "Length", Length() },
                    { "Slope", Percent() },
                    { "Rainfall2yr24hr", Depth() },
                    { "CrossSectionArea", SmallArea() },
                    { "WettedPerimeter", Length() },
                    { "Velocity", Speed() },
                    { "TravelTime", Minutes() },
                },
                ObjectCategory.SWC => new Dictionary<string, UnitMapWithPrecision>
                {
                    { "depth", Length() },
                    { "area", SmallArea() },
                    { "volume", Volume() },
                },
                _ => new Dictionary<string, UnitMapWithPrecision>
                {
                    { "duration", Minutes() },
                    { "runtime", Hours() },
                    { "depth", Depth() },
                    { "intensity", Rate() },
                },
            };
            // A new frozen copy is built on every call, using the drawing unit as it is at that
            // moment.
            return map.ToFrozenDictionary();
        }
    }
}
