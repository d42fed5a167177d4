/*
 * Five filter choices numbered 0 to 4; ShowAll is 0 and so is the default value.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    public enum CvxAlignmentPiFilter
    {
        ShowAll, //0

        PI, //1

        CurvePI, //2

        SpiralPI, //3

        CurveAndSpiralPI //4
    }
}
