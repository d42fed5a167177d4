/*
 * Lists three pane arrangements for property set definitions and the objects they apply to,
 * numbered 0 to 2.
 */
namespace ObreRel.C3D.ProjectExplorer.CvxUiLayouts
{
    public enum PropertySetDefsPanesLayout
    {
        PropertySetDefsAndAppliedObjects = 0,
        PropertySetDefsAndAppliedObjectsAlt = 1,
        PropertySetDefsOnly = 2
    }
}
