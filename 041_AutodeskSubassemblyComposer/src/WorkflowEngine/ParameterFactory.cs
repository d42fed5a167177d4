using System;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Collections.ObjectModel;
using System.Linq;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Keeps the workflow's property list (the designer's model of its x:Members) in step with the
    /// parameter list: add, remove, move and edit one DynamicActivityProperty per parameter. Edits
    /// go through the model items so the designer records them for undo.
    /// </summary>
    public static class ParameterFactory
    {
        private static string NameOf(ModelItem item)
        {
            var property = item.GetCurrentValue() as DynamicActivityProperty;
            return property == null ? null : property.Name;
        }

        private static int IndexOf(ModelItemCollection properties, string name)
        {
            for (int i = 0; i < properties.Count; i++)
            {
                if (NameOf(properties[i]) == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Display name, description and enabled flag travel with the property as attributes.
        /// </summary>
        private static Collection<Attribute> AttributesOf(IParameter parameter)
        {
            var attributes = new Collection<Attribute>();
            if (!string.IsNullOrEmpty(parameter.DisplayName))
                attributes.Add(new DisplayName2Attribute { DisplayName = parameter.DisplayName });
            if (!string.IsNullOrEmpty(parameter.Description))
                attributes.Add(new Description2Attribute(parameter.Description));
            attributes.Add(new EnabledFlag2Attribute(parameter.IsEnabled));
            return attributes;
        }

        private static DynamicActivityProperty PropertyOf(IParameter parameter)
        {
            var property = new DynamicActivityProperty
            {
                Name = parameter.Name,
                Type = parameter.ArgumentType,
                Value = parameter.ArgumentValue,
            };
            foreach (var attribute in AttributesOf(parameter))
                property.Attributes.Add(attribute);
            return property;
        }

        /// <summary>
        /// Adds the parameter's property at index (at the end for -1 or past the end). False when a
        /// property of that name is already there.
        /// </summary>
        public static bool ModelProperty_Add(ModelItemCollection properties, IParameter item, int index)
        {
            if (item == null || IndexOf(properties, item.Name) != -1)
                return false;
            var property = PropertyOf(item);
            if (index < 0 || index >= properties.Count)
                properties.Add(property);
            else
                properties.Insert(index, property);
            return true;
        }

        /// <summary>
        /// Removes the property of that name; returns where it was, or -1 when there is none.
        /// </summary>
        public static int ModelProperty_Remove(ModelItemCollection properties, string name)
        {
            int index = IndexOf(properties, name);
            if (index != -1)
                properties.RemoveAt(index);
            return index;
        }

        /// <summary>
        /// Puts the moved parameter's property where the other parameter's property is. False when
        /// either is missing or they are the same.
        /// </summary>
        public static bool ModelProperty_Move(ModelItemCollection properties, IParameter parameterToBeMoved, IParameter parameterToBeRelocated)
        {
            if (parameterToBeMoved == null || parameterToBeRelocated == null)
                return false;
            int from = IndexOf(properties, parameterToBeMoved.Name);
            int to = IndexOf(properties, parameterToBeRelocated.Name);
            if (from == -1 || to == -1 || from == to)
                return false;
            var moved = properties[from];
            properties.RemoveAt(from);
            properties.Insert(to, moved);
            return true;
        }

        /// <summary>
        /// Writes one edited field of the parameter onto the property that had oldParameterName:
        /// its name, its display name, description or enabled flag (the attributes), or for any
        /// other field (value, direction, type) the argument type and value. False when no property
        /// has that name.
        /// </summary>
        public static bool ModelProperty_Modify(ModelItem root, ModelItemCollection properties, IParameter newItem, string propertyName, string oldParameterName)
        {
            int index = IndexOf(properties, oldParameterName);
            if (index == -1 || newItem == null)
                return false;

            var item = properties[index];
            using (var scope = root == null ? null : root.BeginEdit())
            {
                switch (propertyName)
                {
                    case "Name":
                        item.Properties["Name"].SetValue(newItem.Name);
                        break;
                    case "DisplayName":
                    case "Description":
                    case "IsEnabled":
                        var attributes = item.Properties["Attributes"].Collection;
                        foreach (var old in attributes.ToList())
                        {
                            var value = old.GetCurrentValue();
                            if (value is DisplayName2Attribute || value is Description2Attribute || value is EnabledFlag2Attribute)
                                attributes.Remove(old);
                        }
                        foreach (var attribute in AttributesOf(newItem))
                            attributes.Add(attribute);
                        break;
                    default:
                        item.Properties["Type"].SetValue(newItem.ArgumentType);
                        item.Properties["Value"].SetValue(newItem.ArgumentValue);
                        break;
                }
                if (scope != null)
                    scope.Complete();
            }
            return true;
        }
    }
}
