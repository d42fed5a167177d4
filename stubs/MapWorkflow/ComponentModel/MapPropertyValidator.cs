// Stand-in for the host GIS layer's workflow framework: design-time check that a map activity's required inputs are set.
using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    /// <summary>
    /// Adds an error for each required input of a map activity that has no binding and no value or
    /// an empty string, unless its inputs are asked for at run time.
    /// </summary>
    public class MapPropertyValidator : ActivityValidator
    {
        public override ValidationErrorCollection Validate(ValidationManager manager, object obj)
        {
            ValidationErrorCollection errors = base.Validate(manager, obj);
            MapSequence activity = obj as MapSequence;
            if (activity == null || activity.PromptAtRuntime)
                return errors;
            foreach (ActivityValidationItems items in activity.ValidationInfo.RequiredProperties)
            {
                foreach (ActivityValidationItem item in items.Items)
                {
                    FieldInfo field = activity.GetType().GetField(item.PropertyName + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                    DependencyProperty dp = field == null ? null : field.GetValue(null) as DependencyProperty;
                    if (dp != null && activity.IsBindingSet(dp))
                        continue;
                    PropertyInfo property = activity.GetType().GetProperty(item.PropertyName);
                    object value = property == null ? null : property.GetValue(activity, null);
                    if (value == null || (value is string && ((string)value).Length == 0))
                        errors.Add(new ValidationError(item.Message, 0x116, false, item.PropertyName));
                }
            }
            return errors;
        }
    }
}
