// Stand-in for the host GIS layer's workflow framework: writes an activity with its content-serialized parameter bindings to workflow markup.
using System.Workflow.ComponentModel.Serialization;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    public class DynamicPropertySerializer : WorkflowMarkupSerializer
    {
    }
}
