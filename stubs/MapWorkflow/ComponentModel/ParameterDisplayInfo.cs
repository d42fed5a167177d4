// Stand-in for the host GIS layer's workflow framework: one input as the designer summarises it on an activity.
namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    public class ParameterDisplayInfo
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public bool IsBindingSet { get; set; }
    }
}
