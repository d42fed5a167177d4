/*
 * Turns one search result into the text of one results-grid column, with the column chosen by the
 * converter parameter: 0 is location, 1 is type, 2 is property name and 3 is value. A workflow
 * ModelProperty takes its location from the chain of focusable ancestors, and its name from a
 * fixed list or from an enclosing property. An ObjectWithProperty takes its location from the kind
 * of its Parent. Any other column or value gives null.
 */
using Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel;
using Autodesk.SubassemblyComposer.WorkflowEditorUI.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities.Presentation.Model;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    internal class ResultRowConverter : IValueConverter
    {
        /// <summary>
        /// Properties with these names are reported under their own name; any other property is
        /// named after the property that encloses it.
        /// </summary>
        internal static readonly HashSet<string> propertyNameList = new HashSet<string>
        {
            "DisplayName",
            "VariableName",
            "FalseLabel",
            "TrueLabel"
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // int.Parse throws if the parameter is missing or not numeric, so each column binding
            // must pass "0" to "3".
            var column = int.Parse(parameter as string);
            if (value is ModelProperty)
            {
                var p = value as ModelProperty;
                switch (column)
                {
                    case 0:
                        return GetLocation(p.Parent);
                    case 1:
                        return Resource.Type_Property;
                    case 2:
                        return GetPropertyName(p);
                    case 3:
                        return p.Value;
                    default:
                        break;
                }
            }
            else if (value is ObjectWithProperty)
            {
                var vm = value as ObjectWithProperty;
                string location = null;
                // With no matching parent kind, location stays null. TargetParameter is tested
                // before IParameter, so it keeps its own label even if it also matches the broader
                // check.
                if (vm.Parent is CodeItem)
                {
                    location = Resource.DefineCode;
                }
                else if (vm.Parent is EnumItem)
                {
                    location = Resource.Define_Enumeration;
                }
                else if (vm.Parent is TargetParameter)
                {
                    location = "Target Parameters";
                }
                else if (vm.Parent is IParameter)
                {
                    location = "Input/Output Parameters";
                }
                switch (column)
                {
                    case 0:
                        return location;
                    case 1:
                        return vm.FindTypeStr;
                    case 2:
                        return vm.PropertyName;
                    case 3:
                        return vm.PropertyValue;
                    default:
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Starts with the DisplayName of the item's focus target, which must exist and have a
        /// DisplayName. It then walks up the parents and prepends each focusable ancestor's
        /// DisplayName with " &gt; ", skipping "Flowchart". For example, an activity "Set Width"
        /// inside sequence "Main" inside a Flowchart gives "Main &gt; Set Width".
        /// </summary>
        public string GetLocation(ModelItem item)
        {
            var parent = ModelSearchSerivceWrapper.FindModelItemToFocus(item);
            string location = parent.Properties["DisplayName"].Value.ToString();
            var temp = parent.Parent;
            while (temp != null)
            {
                ModelItem temp2 = ModelSearchSerivceWrapper.FindModelItemToFocus(temp);

                if (temp2 != null)
                {
                    ModelProperty mp = temp2.Properties.Find("DisplayName");
                    if (mp != null) // Did not inherit from Activity for sequential, parallel activity...
                    {
                        string dispName = mp.Value.ToString();
                        if (dispName != "Flowchart")
                        {
                            location = dispName + " > " + location;
                        }   
                    }
                }
                // When an ancestor has no focus item, the walk continues from its own Parent, so
                // it always reaches the root, where Parent is null.
                temp = temp2 != null ? temp2.Parent : temp.Parent;
            }
            return location;
        }

        public string GetPropertyName(ModelProperty prop)
        {
            // Listed names such as "TrueLabel" are returned unchanged.
            if (propertyNameList.Contains(prop.Name))
            {
                return prop.Name;
            }
            else
            {
                ModelItem temp = prop.Parent;
                while (temp != null)
                {
                    // Climbs parents to the first item whose Source property is not named
                    // "Expression", so a value nested in an expression is reported under the
                    // property that holds that expression.
                    if (((temp.Source != null) && (temp.Source.Name != "Expression")))
                    {
                        return temp.Source.Name;
                    }
                    temp = temp.Parent;
                }
            }
            // Used when no parent has a suitable Source; it requires the property's Parent to have
            // a DisplayName.
            return prop.Parent.Properties["DisplayName"].Value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
