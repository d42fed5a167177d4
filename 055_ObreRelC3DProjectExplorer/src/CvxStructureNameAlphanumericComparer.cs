/*
 * Sorts CvxStructure objects by StructureName through CvxUtilities.AlphanumericCompare.
 */
namespace ObreRel.C3D.ProjectExplorer;

class CvxStructureNameAlphanumericComparer : IComparer<CvxStructure>
{
    public int Compare(CvxStructure x, CvxStructure y)
    {
        string xVal = x.StructureName;
        string yVal = y.StructureName;
        return CvxUtilities.AlphanumericCompare(xVal, yVal);
    }
}
