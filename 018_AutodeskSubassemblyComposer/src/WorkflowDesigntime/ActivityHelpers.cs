/*
 * Reads and writes properties of designer ModelItems and hides two storage forms. A CustomActivity
 * keeps values in its own property collection, while other activities expose them as ModelItem
 * properties, often wrapped in an InArgument with a Literal expression. GetProperty is the shared
 * lookup the typed getters build on; those getters then unwrap an InArgument to its literal value
 * or its expression text. The setters write through ModelItem properties, and SetProperty brackets
 * the write between DynamicLinkHelper.BeginSession and EndSession.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.Model;
using System.Activities.Statements;
using Autodesk.SubassemblyComposer.ActivityLibrary;


namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal static class ActivityHelpers
    {        
        /// <summary>
        /// Returns 0 when the item is null, the property is missing, the value is not an
        /// InArgument&lt;int&gt;, or it holds a non-literal expression.
        /// </summary>
        public static int GetActivityId(this ModelItem modelItem)
        {
            if (modelItem != null)
            {
                object property = GetProperty(modelItem, "ActivityId");
                if (property != null)
                {
                    return GetActivityId(property as InArgument<int>);
                }                
            }
            return default(int);
        }

        /// <summary>
        /// Only a Literal&lt;int&gt; yields its value; any other expression, such as a computed
        /// one, gives 0.
        /// </summary>
        public static int GetActivityId(InArgument<int> argument)
        {
            if (argument != null)
            {
                Literal<int> expression = argument.Expression as Literal<int>;
                if (expression != null)
                {
                    return expression.Value;
                }
            }
            return default(int);
        }

        /// <summary>
        /// GetProperty is consulted first. A non-argument value is returned as its ToString text.
        /// An argument is kept only if it is an InArgument&lt;string&gt;; otherwise both argument
        /// and property stay null and the method returns null. If nothing was found, the ModelItem
        /// property is read directly. A non-literal expression also yields null.
        /// </summary>
        public static string GetStringPropertyValue(this ModelItem modelItem, string propertyName)
        {
            if (modelItem != null)
            {
                InArgument<string> argument = null;
                ModelProperty property = null;

                // for custom activity
                object valueObj = GetProperty(modelItem, propertyName);
                if (valueObj != null)
                {
                    if (valueObj is Argument)    //generic parameter
                    {
                        argument = valueObj as InArgument<string>;                        
                    }
                    else
                    {
                        return valueObj.ToString();
                    }
                }
                else
                {
                    property = modelItem.Properties[propertyName];
                    if (property != null && property.Value != null)
                    {
                        argument = property.Value.GetCurrentValue() as InArgument<string>;
                    }
                }

                if (argument != null)
                {
                    Literal<string> expression = argument.Expression as Literal<string>;
                    if (expression != null)
                    {
                        return expression.Value;
                    }
                }
                else if (property != null && property.Value != null)
                {
                    string value = property.Value.GetCurrentValue() as string;
                    if (value != null)
                    {
                        return value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A raw bool is returned as is. For an InArgument&lt;bool&gt;, the expression text is
        /// parsed case-insensitively, so "True" gives true and "false" gives false; any other text
        /// gives true.
        /// </summary>
        public static bool GetBooleanPropertyValue(this ModelItem modelItem, string propertyName)
        {
            if (modelItem != null)
            {
                InArgument<bool> argument = null;
                ModelProperty property = null;

                // for custom activity
                object valueObj = GetProperty(modelItem, propertyName);
                if (valueObj != null)
                {
                    if (valueObj is bool)
                    {
                        return (bool)valueObj;
                    }
                    argument = valueObj as InArgument<bool>; // no generic onwards
                }
                else
                {
                    property = modelItem.Properties[propertyName];
                    if (property != null && property.Value != null)
                    {
                        argument = property.Value.GetCurrentValue() as InArgument<bool>;
                    }
                }

                if (argument != null)
                {
                    Activity<bool> expression = argument.Expression;
                    if (expression != null)
                    {
                        // An expression whose text is not "True" or "False" leaves the check on.
                        bool parsed;
                        if (Boolean.TryParse(expression.ToString(), out parsed))
                        {
                            return parsed;
                        }
                        return true;
                    }
                }
                else if (property != null && property.Value != null)
                {
                    return (bool)property.Value.GetCurrentValue();
                }
            }

            // Reached when no usable value was found: a null item, a missing property, an argument
            // with no expression, or a value that is neither bool nor InArgument<bool>.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Never returns null. A missing argument or expression gives an empty string; otherwise it
        /// gives the expression's text rather than a literal value.
        /// </summary>
        public static string GetStringInArgumentValue(InArgument<string> argument)
        {
            if (argument != null && argument.Expression != null)
            {
                return argument.Expression.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Always stores the value wrapped in a new InArgument&lt;T&gt;; for example,
        /// SetPropertyValue(item, "X", 5) stores an InArgument&lt;int&gt; holding 5. Does nothing
        /// if the item is null or the property is absent.
        /// </summary>
        public static void SetPropertyValue<T>(ModelItem modelItem, string propertyName, T value)
        {
            if (modelItem != null)
            {
                ModelProperty property = modelItem.Properties[propertyName];
                if (property != null)
                {
                    property.SetValue(new InArgument<T>(value));
                }
            }
        }

        public static object GetProperty(ModelItem modelItem, string propertyName)
        {
            if (modelItem == null)
            {
                return null;
            }

            // For a CustomActivity, only its own property collection is consulted and ModelItem
            // properties are ignored, even when it returns null.
            var customActivity = modelItem.GetCurrentValue() as CustomActivity;
            if (customActivity != null)
            {
                return customActivity.PropertyCollection_Get(propertyName);
            }

            var property = modelItem.Properties[propertyName];
            if (property != null && property.Value != null)
            {
                return property.Value.GetCurrentValue();
            }

            return null;
        }

        /// <summary>
        /// Sets the raw value without wrapping it in an InArgument. Does nothing if the item is
        /// null or the property does not exist.
        /// </summary>
        public static void SetProperty(this ModelItem modelItem, string propertyName, object propertyValue)
        {
            if (modelItem == null)
            {
                return;
            }

            var property = modelItem.Properties[propertyName];
            if (property != null)
            {
                DynamicLinkHelper.BeginSession();
                property.SetValue(propertyValue);
                DynamicLinkHelper.EndSession();
            }
        }
    }
}
