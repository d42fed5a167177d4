using System;
using System.Collections.Generic;
using System.Activities;
using System.Activities.Statements;
using System.Activities.Presentation.Model;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    /// <summary>
    /// Gathers the browsable properties accepted by the predicate, descending into child
    /// activities, flow nodes, collections, dictionaries and argument values.
    /// </summary>
    class FindPropertyHelper : TraverseWorkflow
    {
        protected Predicate<ModelProperty> propChecker;
        public List<ModelProperty> Props { get; private set; } // the result
        private readonly HashSet<ModelItem> visitedLinkedItems = new HashSet<ModelItem>();

        public static List<ModelProperty> Execute(Predicate<ModelProperty> propChecker)
        {
            var helper = new FindPropertyHelper(propChecker);
            helper.Traverse();
            return helper.Props;
        }
        
        protected FindPropertyHelper(Predicate<ModelProperty> _propChecker)
        {
            this.propChecker = _propChecker;
            this.Props = new List<ModelProperty>();
        }

        protected FindPropertyHelper()
        {
        }

        protected override void TraverseItem(ModelItem modelItem, List<ModelItem> modelItems)
        {
            foreach (var modelProperty in modelItem.Properties)
            {
                // Check IsBrowsable property
                if (!modelProperty.IsBrowsable)
                    continue;
                
                // A property holding a child activity or node is only a route to recurse through,
                // never a result itself, unless its value is null.
                if (typeof(Activity).IsAssignableFrom(modelProperty.PropertyType)
                    || typeof(FlowNode).IsAssignableFrom(modelProperty.PropertyType))
                {
                    var targetItem = modelProperty.Value;
                    if (targetItem != null)
                    {
                        // Recurse with this child item
                        if (visitedLinkedItems.Add(targetItem))
                            TraverseItem(targetItem, modelItems);
                        continue; // don't need to check the property itself
                    }
                }

                // 2nd and 3rd levels references xxx.Collectin and xxx.Dictionary respectively.
                // reference: https://github.com/dotnet/runtime/blob/master/src/libraries/System.Activities.Presentation/src/System/Activities/Presentation/Model/ModelProperty.cs#L218-L249
                if (modelProperty.IsCollection)
                {
                    foreach (var childItem in modelProperty.Collection)
                    {
                        // Recurse with this child item
                        TraverseItem(childItem, modelItems);
                    }
                    continue; // don't need to check the property itself
                }

                if (modelProperty.IsDictionary)
                {
                    foreach (var pair in modelProperty.Dictionary)
                    {
                        // Recurse with this child item
                        TraverseItem(pair.Value, modelItems);
                    }
                    continue; // don't need to check the property itself
                }

                #region handle InArgument Directly
                // there are situations child item is assigned as InArgument directly
                // e.g.  CalculateVariable.VariableValue
                var valueString = modelProperty?.Value?.GetCurrentValue().ToString();
                if (valueString != null && valueString.Contains("Argument"))
                {
                    // Recurse with this child item
                    TraverseItem(modelProperty.Value, modelItems);
                }

                #endregion

                // Recursion ends, this property is what we're searching for
                if (propChecker(modelProperty))
                    Props.Add(modelProperty);
            }
        }
    }
}
