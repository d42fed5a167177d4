/*
 * Three layout choices; None is 0, so an unset field defaults to it.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    internal enum BaseObjectTableLayout
    {
        None,
        UseDataColumns,
        UseDataRows
    }
}
