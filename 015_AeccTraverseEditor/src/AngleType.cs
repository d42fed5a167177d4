/*
 * Enumerates the ways a traverse angle can be expressed, with fixed integer codes 0 through 7.
 */
namespace AeccTraverseEditor
{
    public enum AngleType
    {
        eBearing=0,
        eCourseAngleRight=1,
        eCourseAngleLeft=2,
        eDeflectionAngleRight=3,
        eDeflectionAngleLeft=4,
        eAzimuth=5,
        eInternalAngle=6,
        eUnknown=7
    }
}
