/*
 * Numbers the object set fields, from Name through ActionType, as 1 to 8, with None at 0 as the
 * default.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum ObjectSetParams
    {
        None = 0,
        Name = 1,
        Action = 2,
        LayoutStyle = 3,
        ReportStyle = 4,
        TableStyle = 5,
        OutputPath = 6,
        OutputFileName = 7,
        ActionType = 8,
    }
}
