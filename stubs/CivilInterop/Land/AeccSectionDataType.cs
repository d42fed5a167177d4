// Stand-in for the civil layer's COM interop: the enum AeccSectionDataType.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccSectionDataType
    {
        aeccSectionDataNotSet = 7,
        aeccSectionDataGridSurface = 6,
        aeccSectionDataMaterial = 5,
        aeccSectionDataPipeNetwork = 4,
        aeccSectionDataCorridorSurface = 3,
        aeccSectionDataCorridor = 2,
        aeccSectionDataGrading = 1,
        aeccSectionDataTIN = 0,
    }
}
