// Stand-in for the host GIS layer's workflow framework: a set of required inputs checked together.
using System.Collections.Generic;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    public class ActivityValidationItems
    {
        public List<ActivityValidationItem> Items { get; } = new List<ActivityValidationItem>();
    }
}
