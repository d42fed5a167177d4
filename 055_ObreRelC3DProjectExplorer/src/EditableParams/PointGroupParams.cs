/*
 * Numbers point group fields 1 to 10, with None at 0. Each override flag sits next to what it
 * governs; for example, RawDescriptionOverride is 8 and IsRawDescriptionOverridden is 9.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum PointGroupParams
    {
        None = 0,
        Name = 1,
        PointStyle = 2,
        PointLabelStyle = 3,
        IsLocked = 4,
        IsPointStyleOverridden = 5,
        IsPointLabelStyleOverridden = 6,
        IsElevationOverridden = 7,
        RawDescriptionOverride = 8,
        IsRawDescriptionOverridden = 9,
        Description = 10
    }
}
