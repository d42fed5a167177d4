namespace Autodesk.Civil.IDDA.Data.Utils;

/// <summary>
/// The display units of the drawing, per result category, as the analysis page receives them.
/// </summary>
public class CivilUnits
{
    public UnitConversion.CivilUnitGroup connections { get; set; } = new();
    public UnitConversion.CivilUnitGroup structures { get; set; } = new();
    public UnitConversion.CivilUnitGroup inflows { get; set; } = new();
    public UnitConversion.CivilUnitGroup runs { get; set; } = new();

    public void Deconstruct(out UnitConversion.CivilUnitGroup connectionUnits, out UnitConversion.CivilUnitGroup structureUnits,
        out UnitConversion.CivilUnitGroup inflowUnits, out UnitConversion.CivilUnitGroup runUnits)
    {
        connectionUnits = connections;
        structureUnits = structures;
        inflowUnits = inflows;
        runUnits = runs;
    }
}
