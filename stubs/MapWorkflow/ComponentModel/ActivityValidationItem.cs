// Stand-in for the host GIS layer's workflow framework: one required input of an activity and its message.
using System;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    public class ActivityValidationItem
    {
        public ActivityValidationItem(string propertyName, Type propertyType, string message)
        {
            PropertyName = propertyName;
            PropertyType = propertyType;
            Message = message;
        }

        public string PropertyName { get; }
        public Type PropertyType { get; }
        public string Message { get; }
    }
}
