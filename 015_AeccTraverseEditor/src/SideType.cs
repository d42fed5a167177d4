/*
 * Classifies each traverse side's kind with explicit integer codes 0 through 4.
 */
namespace AeccTraverseEditor
{
    public enum SideType
    {
        ePoint=0,
        eLine = 1,
        eChordArc =2,
        eRadialArc=3,
			eSideShot = 4
    }
}
