// Stand-in for the host GIS layer's workflow framework: a yes/no choice that can also leave a setting as it is.
namespace Autodesk.Gis.Map.Workflow.TypeConverters
{
    public enum YesNoEnum
    {
        Unchanged,
        Yes,
        No,
    }
}
