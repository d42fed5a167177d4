/*
 * Keeps the case keys of a FlowSwitch<string> within the case labels declared by its
 * SwitchCondition. Execute is given a model item. When it is a case key/value pair whose key is
 * not one of the labels, the key is replaced with the first label that no existing case uses.
 * AllCases gathers the labels through FindSwitchConditionHelper.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System;
using System.Activities.Presentation.Model;
using System.Activities.Statements;
using System.Collections.ObjectModel;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Helper class for keeping flow switch case keys in line with the switch condition labels
    /// </summary>
    class FlowSwitchLinkHelper
    {
        public static bool Execute(ModelItem modelItem)
        {
           return new FlowSwitchLinkHelper().OnAddModelItemKeyValuePair(modelItem);
        }

        private bool OnAddModelItemKeyValuePair(ModelItem modelItem)
        {
            // The pair type is generic, so it is recognised by its full type name rather than by a
            // type comparison.
            if (modelItem.ItemType.FullName.Contains("System.Activities.Presentation.ModelItemKeyValuePair`2"))
            {
                var property = modelItem.Properties["Key"];
                if ( property.Value != null
                    && modelItem.Parent != null
                    && modelItem.Parent.Parent != null
                    && modelItem.Parent.Parent.Parent != null)
                {
                    // The item three parents above the pair is expected to be the
                    // FlowSwitch<string> that owns the cases.
                    var switchNode = modelItem.Parent.Parent.Parent.GetCurrentValue() as FlowSwitch<string>;
                    var cases = AllCases(modelItem.Parent.Parent.Parent);
                    var label = property.Value.GetCurrentValue() as string;
                    // A key that already matches a label returns false with no change. Otherwise
                    // labels used by existing cases are removed and the first remaining one
                    // becomes the key: labels A,B,C with cases A and B give C. With every label
                    // used, the key stays as it is, yet true is returned.
                    if (!cases.Contains(label))
                    {
                        foreach (var pair in switchNode.Cases)
                            cases.Remove(pair.Key);
                        if (cases.Count > 0)
                        {
                            property.SetValue(cases[0]);
                        }
                        return true;
                    }

                }
            }
            return false;
        }

        private Collection<string> AllCases(ModelItem flowSwicth)
        {
            var cases = new Collection<string>();
            var condition = FindSwitchConditionHelper.Execute(flowSwicth);
            if (condition != null && condition is SwitchCondition)
            {
                var switchCondition = condition as SwitchCondition;
                foreach (var item in switchCondition.CaseLabelArguments)
                {
                    // Each label is the text of its argument's expression, and empty labels are
                    // skipped.
                    var label = item.Value.Expression.ToString();
                    if (!string.IsNullOrEmpty(label))
                    {
                        cases.Add(label);
                    }
                }
            }
            return cases;
        }
    }
}
