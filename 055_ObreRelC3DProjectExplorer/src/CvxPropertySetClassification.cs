namespace ObreRel.C3D.ProjectExplorer
{
    /// <summary>
    /// A classification value a property set list can be narrowed to. Callers pass no list
    /// (null) when every classification is shown.
    /// </summary>
    internal class CvxPropertySetClassification
    {
    }
}
