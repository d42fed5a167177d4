using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.ApplicationServices;
using Autodesk.Civil.Settings;

namespace Autodesk.Civil.IDDA.Data.Utils;

/// <summary>
/// Converts values between the drawing's units (feet or metres, from the civil unit settings)
/// and the metric units of the analysis payload.
/// </summary>
public static class UnitConversion
{
    public const double FeetToMetres = 0.3048;
    public const double UsSurveyFeetToMetres = 1200.0 / 3937.0;
    public const double InchesToMillimetres = 25.4;
    public const double CubicFeetToCubicMetres = FeetToMetres * FeetToMetres * FeetToMetres;
    public const double SquareFeetToSquareMetres = FeetToMetres * FeetToMetres;

    /// <summary>One unit group of a result category: its unit name and the digits shown.</summary>
    public class CivilUnit
    {
        public string CurrentUnit { get; set; } = string.Empty;
        public int Precision { get; set; } = 2;
    }

    /// <summary>The units results of one category (connections, structures, ...) are shown in.</summary>
    public class CivilUnitGroup
    {
        public CivilUnit Distance { get; set; } = new();
        public CivilUnit Elevation { get; set; } = new();
        public CivilUnit Volume { get; set; } = new();
        public CivilUnit FlowRate { get; set; } = new();
        public CivilUnit Speed { get; set; } = new();
        public CivilUnit Time { get; set; } = new();
    }

    private static Database WorkingDatabase => HostApplicationServices.WorkingDatabase;

    /// <summary>The linear unit of the working drawing.</summary>
    public static DrawingUnitType GetDrawingUnit()
    {
        var db = WorkingDatabase;
        if (db == null)
            return DrawingUnitType.Meters;
        return CivilDocument.GetCivilDocument(db).Settings.DrawingSettings.UnitZoneSettings.DrawingUnits;
    }

    /// <summary>True when imperial values convert by the international foot (not the US survey foot).</summary>
    public static bool IsInternationalFoot()
    {
        var db = WorkingDatabase;
        if (db == null)
            return true;
        return CivilDocument.GetCivilDocument(db).Settings.DrawingSettings.UnitZoneSettings.ImperialToMetricConversion != ImperialToMetricConversionType.UsSurveyFoot;
    }

    private static bool IsImperial => GetDrawingUnit() == DrawingUnitType.Feet;

    private static double FootInMetres => IsInternationalFoot() ? FeetToMetres : UsSurveyFeetToMetres;

    /// <summary>A drawing length (feet or metres) in metres.</summary>
    public static double ConvertValueToMetres(double value) => IsImperial ? value * FootInMetres : value;

    /// <summary>A drawing length the drawing may lack; a missing one counts as zero.</summary>
    public static double ConvertValueToMetres(double? value) => ConvertValueToMetres(value ?? 0.0);

    /// <summary>Same as <see cref="ConvertValueToMetres(double)"/>.</summary>
    public static double ConvertValueToM(double value) => ConvertValueToMetres(value);

    /// <summary>A length in metres in the drawing's unit (feet or metres).</summary>
    public static double ConvertValueToFeet(double value) => IsImperial ? value / FootInMetres : value;

    public static double ConvertValueToFeet(double? value) => ConvertValueToFeet(value ?? 0.0);

    /// <summary>A drawing area (square feet or square metres) in square metres.</summary>
    public static double ConvertValueToSqm(double value) => IsImperial ? value * FootInMetres * FootInMetres : value;

    /// <summary>A drawing volume (cubic feet or cubic metres) in cubic metres.</summary>
    public static double ConvertValueToMetresCubedOrFeetCubed(double value) => IsImperial ? value * FootInMetres * FootInMetres * FootInMetres : value;

    /// <summary>A drawing flow (cubic feet or cubic metres a second) in litres a second.</summary>
    public static double ConvertValueToLitersPerSecond(double value) => ConvertValueToMetresCubedOrFeetCubed(value) * 1000.0;

    /// <summary>A payload flow in litres a second in cubic metres a second.</summary>
    public static double ConvertValueToMetresCubedPerSecond(double value) => value / 1000.0;

    /// <summary>
    /// Cubic metres a second in the drawing's flow unit: cubic feet a second in an imperial
    /// drawing, unchanged in a metric one.
    /// </summary>
    public static double ConvertMetresCubedPerSecondToCubicFeetPerSecond(double value) => IsImperial ? value / (FootInMetres * FootInMetres * FootInMetres) : value;

    /// <summary>A payload flow in litres a second in cubic feet a second in an imperial drawing, unchanged in a metric one.</summary>
    public static double ConvertValueToCubicFeetPerSecond(double value) => IsImperial ? ConvertMetresCubedPerSecondToCubicFeetPerSecond(ConvertValueToMetresCubedPerSecond(value)) : value;

    /// <summary>A payload depth in millimetres in the drawing's rainfall unit (inches or millimetres).</summary>
    public static double ConvertValueToInches(double value) => IsImperial ? value / InchesToMillimetres : value;

    /// <summary>A payload intensity in millimetres an hour in inches an hour (imperial) or unchanged.</summary>
    public static double ConvertValueToInchesPerHour(double value) => IsImperial ? value / InchesToMillimetres : value;

    /// <summary>A drawing length (feet or metres) in millimetres.</summary>
    public static double ConvertValueToMm(double value) => ConvertValueToMetres(value) * 1000.0;

    /// <summary>A drawing area (square feet or square metres) in square kilometres.</summary>
    public static double ConvertValueToKm2(double value) => ConvertValueToSqm(value) / 1.0e6;

    /// <summary>A drawing volume (cubic feet or cubic metres) in cubic metres.</summary>
    public static double ConvertValueToM3(double value) => ConvertValueToMetresCubedOrFeetCubed(value);

    /// <summary>A drawing time in minutes (the unit catchment times are kept in) in minutes.</summary>
    public static double ConvertValueToMinutes(double value) => value;

    /// <summary>A drawing time in minutes in seconds.</summary>
    public static double ConvertValueToSeconds(double value) => value * 60.0;

    /// <summary>A drawing rate (inches an hour or millimetres an hour) in metres an hour.</summary>
    public static double ConvertValueToMetersPerHour(double value) => IsImperial ? value * InchesToMillimetres / 1000.0 : value / 1000.0;

    /// <summary>A percentage of the drawing (0-100) as the payload's fraction (0-1).</summary>
    public static double ConvertPercentages(double value) => value / 100.0;

    /// <summary>
    /// The units and precision results are shown in, per category: connections, structures,
    /// inflows and runs. Metric drawings show metres, cubic metres, litres a second; imperial ones
    /// feet, cubic feet, cubic feet a second.
    /// </summary>
    public static CivilUnits GetCivilUnits()
    {
        CivilUnitGroup Group()
        {
            bool imperial = IsImperial;
            return new CivilUnitGroup
            {
                Distance = new CivilUnit { CurrentUnit = imperial ? "Foot" : "Meter", Precision = 2 },
                Elevation = new CivilUnit { CurrentUnit = imperial ? "Foot" : "Meter", Precision = 3 },
                Volume = new CivilUnit { CurrentUnit = imperial ? "CubicFoot" : "CubicMeter", Precision = 2 },
                FlowRate = new CivilUnit { CurrentUnit = imperial ? "CubicFootPerSecond" : "LiterPerSecond", Precision = 2 },
                Speed = new CivilUnit { CurrentUnit = imperial ? "FootPerSecond" : "MeterPerSecond", Precision = 2 },
                Time = new CivilUnit { CurrentUnit = "Minute", Precision = 1 },
            };
        }
        return new CivilUnits { connections = Group(), structures = Group(), inflows = Group(), runs = Group() };
    }
}
