// Stand-in for the host GIS layer's workflow framework: the design-time checks of an activity.
using System.Collections.Generic;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    public class ActivityValidationInfo
    {
        public List<ActivityValidationItems> RequiredProperties { get; } = new List<ActivityValidationItems>();
    }
}
