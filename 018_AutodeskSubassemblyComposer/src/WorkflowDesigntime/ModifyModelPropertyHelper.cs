/*
 * Renames an identifier inside the Visual Basic expressions held by a workflow designer
 * ModelProperty. ModifyModelProperty looks at the runtime type of the property's current value and
 * routes it to one of three handlers: a single InArgument or OutArgument, a List of such
 * arguments, or a bare VisualBasicValue. The single-argument and VisualBasicValue handlers share
 * replaceExpression, which substitutes whole identifiers inside the expression text and then
 * stores a newly built expression object through SetValue. The list handler instead matches each
 * item's entire text case-insensitively and can replace or delete matching items.
 */
using Microsoft.VisualBasic.Activities;
using System;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime {
    static class ModifyModelPropertyHelper {
        public static void ModifyModelProperty(ModelProperty modelProperty, string textToReplace, string textReplaceWith, Type expressionType = null) {
            // An empty search text is a no-op, so no regex is ever built from an empty pattern.
            if (string.IsNullOrEmpty(textToReplace)) {
                return;
            }

            // The current value must be non-null and of a constructed generic type, because
            // GetType and GetGenericTypeDefinition are called on it directly.
            Type dataType = modelProperty.Value.GetCurrentValue().GetType();
            Type genericTypeDefinition = dataType.GetGenericTypeDefinition();
            Type[] genericArguments = dataType.GetGenericArguments();

            // Any other value type, including non-generic ones that get past the line above, falls
            // through every branch and is left unchanged.
            if ((genericTypeDefinition == typeof(InArgument<>) || genericTypeDefinition == typeof(OutArgument<>)) && genericArguments.Length == 1) {
                ModifyInOutModelProperty(modelProperty, textToReplace, textReplaceWith);
            } else if (genericTypeDefinition == typeof(List<>) && genericArguments.Length == 1 &&
                (genericArguments[0].GetGenericTypeDefinition() == typeof(InArgument<>) || genericArguments[0].GetGenericTypeDefinition() == typeof(OutArgument<>))) {
                ModifyInOutModelPropertyList(modelProperty, textToReplace, textReplaceWith, expressionType);
            } else if (genericTypeDefinition == typeof(VisualBasicValue<>)) {
                ModifyVisualBasicProperty(modelProperty, textToReplace, textReplaceWith);
            }
        }

        private static void ModifyInOutModelProperty(ModelProperty modelProperty, string textToReplace, string textReplaceWith) {
            Type dataType = modelProperty.Value.GetCurrentValue().GetType();
            Type genericTypeDefinition = dataType.GetGenericTypeDefinition();
            Type genericTypeArg = dataType.GetGenericArguments()[0];

            dynamic tempArg = Convert.ChangeType(modelProperty.Value.GetCurrentValue(), dataType);

            Type expressionType;

            // In arguments read a value, so they hold a VisualBasicValue; Out arguments are
            // assigned to, so they hold a VisualBasicReference of the same element type.
            if (genericTypeDefinition == typeof(InArgument<>)) {
                expressionType = typeof(VisualBasicValue<>);
            } else {
                expressionType = typeof(VisualBasicReference<>);
            }

            if (modelProperty.Value.GetCurrentValue() != null) {
                dynamic expression;

                // If the argument's expression is not the expected Visual Basic type, the
                // conversion throws and the property is left as it was.
                try {
                    expression = Convert.ChangeType(tempArg.Expression, expressionType.MakeGenericType(genericTypeArg));
                } catch {
                    return;
                }

                if (expression == null || expression.ExpressionText == null || textReplaceWith == null) {
                    return;
                }
                string expressionValue = (string)expression.ExpressionText;
                // When the identifier does not occur in the text, no new objects are created and
                // the property keeps its original instance.
                if (!replaceExpression(ref expressionValue, textToReplace, textReplaceWith)) {
                    return;
                }
                // Builds a fresh expression and argument of the same direction and element type,
                // e.g. InArgument<double> over "Width*2", with Width renamed to W, becomes a new
                // InArgument<double> over "W*2".
                dynamic newArgument = Activator.CreateInstance(expressionType.MakeGenericType(genericTypeArg), expressionValue);
                modelProperty.SetValue(Activator.CreateInstance(genericTypeDefinition.MakeGenericType(genericTypeArg), newArgument));
            }
        }

        private static void ModifyInOutModelPropertyList(ModelProperty modelProperty, string textToReplace, string textReplaceWith, Type expressionType) {
            Type dataType = modelProperty.Value.GetCurrentValue().GetType();
            Type genericTypeDefinition = dataType.GetGenericArguments()[0];
            Type genericTypeArg = dataType.GetGenericArguments()[0].GetGenericArguments()[0];

            dynamic tempArg = Convert.ChangeType(modelProperty.Value.GetCurrentValue(), dataType);

            // A caller-supplied expression type switches to matching on the expression's Value,
            // where an empty replacement deletes matching items instead of rewriting them.
            if (expressionType != null) {
                if (tempArg != null) {
                    List<ModelItem> toBeRemoved = new List<ModelItem>();
                    for (int index = 0; index < tempArg.Count; index++) {
                        object tempArgValue = tempArg[index];
                        dynamic expression;
                        try {
                            dynamic argument = Convert.ChangeType(tempArgValue, genericTypeDefinition);
                            expression = Convert.ChangeType(argument.Expression, expressionType.MakeGenericType(genericTypeArg));
                        } catch {
                            continue;
                        }
                        // Matching compares the whole string ignoring case, so "width" matches
                        // "Width", but "Width*2" does not.
                        if (expression.Value != null && string.Compare(expression.Value, textToReplace, true) == 0) {
                            if (textReplaceWith == "") {
                                if (modelProperty.IsCollection && modelProperty.Collection.Count > index) {
                                    toBeRemoved.Add(modelProperty.Collection[index]);
                                }
                            } else {
                                object newArgument = Activator.CreateInstance(expressionType.MakeGenericType(genericTypeArg), textReplaceWith);
                                // Only the designer collection item is updated here; the
                                // underlying list itself is not written back in this branch.
                                if (modelProperty.IsCollection && modelProperty.Collection.Count > index && modelProperty.Collection[index].Content != null) {
                                    modelProperty.Collection[index].Content.ComputedValue = newArgument;
                                }
                            }
                        }
                    }
                    // Removal waits until after the loop so that each index still lines up with
                    // the same position in modelProperty.Collection while scanning.
                    foreach (ModelItem element in toBeRemoved) {
                        modelProperty.Collection.Remove(element);
                    }
                }
            } else {
                // Without a supplied type, the expression type follows the argument direction, as
                // in the single-argument handler.
                if (genericTypeDefinition.GetGenericTypeDefinition() == typeof(InArgument<>)) {
                    expressionType = typeof(VisualBasicValue<>);
                } else {
                    expressionType = typeof(VisualBasicReference<>);
                }
                if (tempArg != null) {
                    for (int index = 0; index < tempArg.Count; index++) {
                        object tempArgValue = tempArg[index];
                        dynamic expression;
                        try {
                            dynamic argument = Convert.ChangeType(tempArgValue, genericTypeDefinition);
                            expression = Convert.ChangeType(argument.Expression, expressionType.MakeGenericType(genericTypeArg));
                        } catch {
                            continue;
                        }
                        if (expression.ExpressionText != null && string.Compare(expression.ExpressionText, textToReplace, true) == 0) {
                            dynamic newArgument = Activator.CreateInstance(expressionType.MakeGenericType(genericTypeArg), textReplaceWith);
                            // The list slot receives a whole new argument, while the model
                            // collection item receives only the new expression as its
                            // ComputedValue.
                            tempArg[index] = Activator.CreateInstance(genericTypeDefinition, newArgument);

                            if (modelProperty.IsCollection && modelProperty.Collection.Count > index && modelProperty.Collection[index].Content != null) {
                                modelProperty.Collection[index].Content.ComputedValue = newArgument;
                            }
                        }
                    }
                    // The list is written back even when no item matched.
                    modelProperty.SetValue(tempArg);
                }
            }
        }

        private static void ModifyVisualBasicProperty(ModelProperty modelProperty, string textToReplace, string textReplaceWith) {
            Type dataType = modelProperty.Value.GetCurrentValue().GetType();

            dynamic expression = Convert.ChangeType(modelProperty.Value.GetCurrentValue(), dataType);

            if (expression == null || expression.ExpressionText == null || textReplaceWith == null) {
                return;
            }

            string expressionValue = (string)expression.ExpressionText;

            if (!replaceExpression(ref expressionValue, textToReplace, textReplaceWith)) {
                return;
            }
            // The rewritten text is wrapped in a new instance of the value's own runtime type,
            // keeping its generic element type.
            dynamic newArgument = Activator.CreateInstance(dataType, expressionValue);
            modelProperty.SetValue(newArgument);
        }

        /// <summary>
        /// Returns true only when at least one occurrence was replaced, in which case the caller's
        /// string is overwritten through the ref parameter.
        /// </summary>
        private static bool replaceExpression(ref string expression, string textToReplace, string textReplaceWith) {
            // Renaming the identifier Math is refused outright.
            if (textToReplace == "Math") {
                return false;
            }
            // The lookbehind rejects a match preceded by an underscore, dot, quote, word character
            // or "Math.", and the lookahead rejects one followed by the same characters, so only
            // standalone identifiers change: replacing W in "W + Wide + obj.W" alters only the
            // first W.
            var regex = new Regex("(?<!([_.\"\\w])|(Math[.]))" + textToReplace + "(?![_.\"\\w])");
            if (!regex.IsMatch(expression)) {
                return false;
            }
            // Every standalone occurrence is replaced, not just the first.
            expression = regex.Replace(expression, textReplaceWith);
            return true;
        }
    }
}
