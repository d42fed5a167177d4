/*
 * Each method forwards to the UnitConversion method of the same name. Those that depend on units
 * read the working drawing's units at each call.
 */
namespace Autodesk.Civil.IDDA.Data.Utils;

/// <summary>
/// The conversions of <see cref="UnitConversion"/> written after the value, for the readers'
/// object initialisers.
/// </summary>
public static class UnitConversionExtensions
{
    /// <summary>
    /// A value is multiplied by the foot length only in a feet drawing; in a metric drawing it
    /// comes back unchanged.
    /// </summary>
    public static double ConvertValueToMetres(this double value) => UnitConversion.ConvertValueToMetres(value);

    public static double ConvertValueToMm(this double value) => UnitConversion.ConvertValueToMm(value);

    public static double ConvertValueToKm2(this double value) => UnitConversion.ConvertValueToKm2(value);

    public static double ConvertValueToMinutes(this double value) => UnitConversion.ConvertValueToMinutes(value);

    /// <summary>
    /// Multiplies by 60 whatever the drawing's units are.
    /// </summary>
    public static double ConvertValueToSeconds(this double value) => UnitConversion.ConvertValueToSeconds(value);

    public static double ConvertValueToMetersPerHour(this double value) => UnitConversion.ConvertValueToMetersPerHour(value);

    public static double ConvertPercentages(this double value) => UnitConversion.ConvertPercentages(value);
}
