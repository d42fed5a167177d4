namespace Autodesk.Aec.Ifc.Interop
{
    /// <summary>
    /// Kinds of civil object the factory tells apart; the values run from 0 without gaps, as Sort
    /// uses them as bucket indexes.
    /// </summary>
    public enum AC3DObjectTypeEnum
    {
        kC3DObjTypeEnum_Unknown = 0,
        kC3DObjTypeEnum_Alignment = 1,
    }
}
