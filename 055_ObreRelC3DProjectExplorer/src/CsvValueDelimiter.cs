/*
 * Five delimiter choices whose implicit values 0 to 4 match their comments.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    public enum CsvValueDelimiter
    {
        CommaDelimited, //0
        SemiColonDelimited, //1
        PipeDelimited, //2
        CaretDelimited, //3
        SpaceDelimited //4
    }
}
