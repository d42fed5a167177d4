/*
 * Numbers sample line group fields (Name, Description) and sample line fields (Name, ObjectStyle,
 * Description), with None at 0 in each type.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum SampleLineGroupParams
    {
        None = 0,
        Name = 1,
        Description = 2
    }

    internal enum SampleLineParams
    {
        None = 0,
        Name = 1,
        ObjectStyle = 2,
        Description = 3
    }
}
