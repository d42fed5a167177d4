// Stand-in for the host GIS layer's workflow framework: reads activity inputs for display.
using System.Workflow.ComponentModel;

namespace Autodesk.Gis.Map.Workflow.Services
{
    public static class ReflectionUtils
    {
        /// <summary>A bound input shows as "Activity.Output"; an unbound one as its value.</summary>
        public static string GetBindingValueDisplayName(Activity activity, DependencyProperty property)
        {
            if (activity.IsBindingSet(property))
            {
                ActivityBind bind = activity.GetBinding(property);
                return bind.Name + "." + bind.Path;
            }
            object value = activity.GetValue(property);
            return value == null ? string.Empty : value.ToString();
        }
    }
}
