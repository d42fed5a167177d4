/*
 * Finds and rewrites references to a name inside workflow designer properties whose values are
 * Visual Basic expressions, in/out arguments, or lists of arguments. A caller opens a session with
 * BeginSession. For each item being changed, it calls BeginFindCurrent, feeds every model property
 * to CheckForReference, calls Proceed so the user is asked once whether to update, and applies the
 * change with EndAndUpdateForCurrent before EndSession. Matches are held in a shared static list
 * of DynamicLinkItem records. Each record keeps the property, its expression and argument types,
 * and the text to rewrite. The IsOptionSelected and WillUpdate flags persist across items in a
 * session, so the user's single answer governs every later item.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.Activities;
using System.Activities.Presentation.Model;
using System.Activities;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{

    /// <summary>
    /// All state is static and shared, so items and sessions are processed one after another
    /// through the same fields and the same match list.
    /// </summary>
    static class DynamicLinkHelper
    {

        /// <summary>
        /// Matches for the current item, cleared by BeginFindCurrent and consumed by
        /// EndAndUpdateForCurrent; a list property can contribute several entries, one per matching
        /// element.
        /// </summary>
        private static List<DynamicLinkItem> DynamicLinkItems = new List<DynamicLinkItem>();
        /// <summary>
        /// Zero means no item type is set; Proceed then skips the dialog, which leaves WillUpdate
        /// false.
        /// </summary>
        private static ItemType currentType = 0;
        private static string currentItemName;
        
        /// <summary>
        /// Checked by BeginFindCurrent and Proceed; within this class it is only reset, in
        /// BeginSession.
        /// </summary>
        public static bool IsCancelled { get; set; }
        /// <summary>
        /// Latches true after the first Proceed that found matches, so the dialog is shown at most
        /// once per session.
        /// </summary>
        public static bool IsOptionSelected { get; set; }
        /// <summary>
        /// The user's answer from the dialog; once a choice is made and this is false,
        /// CheckForReference stops scanning and EndAndUpdateForCurrent does nothing.
        /// </summary>
        public static bool WillUpdate { get; set; }

        #region Update Properties

        /// <summary>
        /// Dispatches on the runtime type of the property's current value: a single
        /// InArgument/OutArgument, a List of them, or a VisualBasicValue; any other generic type is
        /// ignored. Passing expressionType switches list scanning to compare each element's Value
        /// instead of its expression text.
        /// </summary>
        public static void CheckForReference(ModelProperty modelProperty, string nameToFind, Type expressionType = null)
        {
            if (string.IsNullOrEmpty(nameToFind)) return;

            // After the user has declined updating, nothing found later would be applied, so
            // scanning stops here.
            if (IsOptionSelected && !WillUpdate) return;


            if (modelProperty.Value == null) return;

            Type wfType = modelProperty.Value.GetCurrentValue().GetType();
            Type wfBaseType = wfType.GetGenericTypeDefinition();
            Type[] genericTypeArgs = wfType.GetGenericArguments();

            if ((wfBaseType == typeof(InArgument<>) || wfBaseType == typeof(OutArgument<>)) && genericTypeArgs.Length == 1)
            {
                CheckInOutModelProperty(modelProperty, nameToFind);
                return;
            }


            if (wfBaseType == typeof(List<>) && genericTypeArgs.Length == 1)
            {
                // The element type must itself be InArgument<T> or OutArgument<T>; a List of
                // anything else falls through and is ignored.
                if (genericTypeArgs[0].IsGenericType && (genericTypeArgs[0].GetGenericTypeDefinition() == typeof(InArgument<>)
                    || genericTypeArgs[0].GetGenericTypeDefinition() == typeof(OutArgument<>)))
                {
                    CheckInOutModelPropertyList(modelProperty, nameToFind, expressionType);
                    return;
                }

            }

            if (wfBaseType == typeof(VisualBasicValue<>))
            {
                CheckVisualBasicProperty(modelProperty, nameToFind);
                return;
            }

            return;
        }



        /// <summary>
        /// Matches a single argument whose expression contains nameToFind as a standalone
        /// identifier, and records everything ModifyInOutModelProperty needs to rebuild it.
        /// </summary>
        private static void CheckInOutModelProperty(ModelProperty modelProperty, string nameToFind)
        {
            Type wfType = modelProperty.Value.GetCurrentValue().GetType();
            Type wfBaseType = wfType.GetGenericTypeDefinition();
            Type genericTypeArg = wfType.GetGenericArguments()[0];
            dynamic wfTypeProperty = Convert.ChangeType(modelProperty.Value.GetCurrentValue(), wfType);

            Type expressionType;

            if (wfBaseType == typeof(InArgument<>))
            {
                expressionType = typeof(VisualBasicValue<>);
            }
            else
            {
                expressionType = typeof(VisualBasicReference<>);
            }

            if (modelProperty.Value.GetCurrentValue() != null)
            {
                dynamic expressionOfInArg;
                try
                {
                    // Convert.ChangeType only succeeds when the expression already is exactly
                    // VisualBasicValue<T> or VisualBasicReference<T>; literals or other expression
                    // kinds throw and the property is skipped.
                    expressionOfInArg = Convert.ChangeType(wfTypeProperty.Expression, expressionType.MakeGenericType(genericTypeArg));
                }
                catch
                {
                    return;
                }

                if (expressionOfInArg == null || expressionOfInArg.ExpressionText == null)
                {
                    return;
                }

                string expressionText = expressionOfInArg.ExpressionText;

                // Example: with nameToFind "Width", the text "Width * 2" matches, while "MyWidth *
                // 2" and "p.Width" do not.
                if (compareExpression(ref expressionText, nameToFind))
                {
                    DynamicLinkItem newItem = new DynamicLinkItem(modelProperty);

                    newItem.expressionType = expressionType;
                    newItem.genericType = wfBaseType;
                    newItem.argumentType = genericTypeArg;
                    // This stored text, not the property's later value, is what
                    // ModifyInOutModelProperty rewrites and writes back.
                    newItem.expressionText = expressionText;
                    newItem.propertyOption = PropertyOption.InOutModelProperty;
                    DynamicLinkItems.Add(newItem);
                }
            }

        }
        /// <summary>
        /// Unlike the single-argument check, an element matches only when its whole text equals
        /// nameToFind ignoring case, so "width" matches "Width" but "Width + 1" does not.
        /// </summary>
        private static void CheckInOutModelPropertyList(ModelProperty modelProperty, string nameToFind, Type expressionType)
        {
            Type wfType = modelProperty.Value.GetCurrentValue().GetType();
            Type wfGenericTypeArg = wfType.GetGenericArguments()[0];
            // T comes from the element type, e.g. Double for List<InArgument<Double>>.
            Type genericTypeArg = wfType.GetGenericArguments()[0].GetGenericArguments()[0];
            dynamic wfTypeProperty = Convert.ChangeType(modelProperty.Value.GetCurrentValue(), wfType);

            // A caller-supplied expressionType marks code-box entries whose expression exposes a
            // Value rather than ExpressionText; such matches are flagged isCode so the modify step
            // can edit or delete them.
            if(expressionType != null)
            {
                //do checking for code box values
                if (wfTypeProperty != null)
                {
                    for (int i = 0; i < wfTypeProperty.Count; i++)
                    {
                        dynamic itemAtIndex = wfTypeProperty[i];

                        dynamic wfTypeAtIndex;
                        dynamic expressionOfInArg;

                        try
                        {
                            wfTypeAtIndex = Convert.ChangeType(itemAtIndex, wfGenericTypeArg);
                            expressionOfInArg = Convert.ChangeType(wfTypeAtIndex.Expression, expressionType.MakeGenericType(genericTypeArg));
                        }
                        catch
                        {
                            // An element whose expression is not of the expected closed type is
                            // skipped on its own; the rest of the list is still scanned.
                            continue;
                        }

                        if (expressionOfInArg.Value != null && string.Compare(expressionOfInArg.Value, nameToFind, true) == 0)
                        {
                            DynamicLinkItem newItem = new DynamicLinkItem(modelProperty);

                            newItem.expressionType = expressionType;
                            newItem.genericType = wfGenericTypeArg;
                            newItem.argumentType = genericTypeArg;
                            newItem.propertyType = wfType;
                            newItem.propertyOption = PropertyOption.InOutModelPropertyList;
                            newItem.isCode = true;
                            // One item is added per matching element, so the same property can be
                            // recorded several times.
                            DynamicLinkItems.Add(newItem);
                        }
                    }
                }
                return;
            }

            // Without a caller type, the expression type follows the element's argument direction,
            // as in CheckInOutModelProperty.
            if (wfGenericTypeArg.GetGenericTypeDefinition() == typeof(InArgument<>))
            {
                expressionType = typeof(VisualBasicValue<>);
            }
            else
            {
                expressionType = typeof(VisualBasicReference<>);
            }

            //do checking for in and out arguments
            if (wfTypeProperty != null)
            {
                for (int i = 0; i < wfTypeProperty.Count; i++)
                {
                    dynamic itemAtIndex = wfTypeProperty[i];

                    dynamic wfTypeAtIndex;
                    dynamic expressionOfInArg;

                    try
                    {
                        wfTypeAtIndex = Convert.ChangeType(itemAtIndex, wfGenericTypeArg);
                        expressionOfInArg = Convert.ChangeType(wfTypeAtIndex.Expression, expressionType.MakeGenericType(genericTypeArg));
                    }
                    catch
                    {
                        continue;
                    }

                    if (expressionOfInArg.ExpressionText != null && string.Compare(expressionOfInArg.ExpressionText, nameToFind, true) == 0)
                    {
                        DynamicLinkItem newItem = new DynamicLinkItem(modelProperty);

                        newItem.expressionType = expressionType;
                        newItem.genericType = wfGenericTypeArg;
                        newItem.argumentType = genericTypeArg;
                        newItem.propertyType = wfType;
                        newItem.propertyOption = PropertyOption.InOutModelPropertyList;
                        DynamicLinkItems.Add(newItem);
                    }
                }
            }
        }
        

        /// <summary>
        /// Uses the same identifier rule as single arguments, and keeps the exact
        /// VisualBasicValue&lt;T&gt; type so ModifyVisualBasicProperty can construct a replacement
        /// of it.
        /// </summary>
        private static void CheckVisualBasicProperty(ModelProperty modelProperty, string nameToFind)
        {
            Type wfType = modelProperty.Value.GetCurrentValue().GetType();
            dynamic wfTypeProperty = Convert.ChangeType(modelProperty.Value.GetCurrentValue(), wfType);

            if (wfTypeProperty == null || wfTypeProperty.ExpressionText == null)
                return;

            string expressionText = wfTypeProperty.ExpressionText;

            if (compareExpression(ref expressionText, nameToFind))
            {
                DynamicLinkItem newItem = new DynamicLinkItem(modelProperty);
                newItem.propertyType = wfType;
                newItem.expressionText = expressionText;
                newItem.propertyOption = PropertyOption.VisualBasicProperty;
                DynamicLinkItems.Add(newItem);
            }
        }

        #endregion

        /// <summary>
        /// True when textToReplace appears as a whole identifier. It must not be preceded by a
        /// letter, digit, underscore, dot, quote or "Math.", and not followed by a letter, digit,
        /// underscore, dot or quote. The match is case-sensitive and the ref argument is left
        /// unchanged.
        /// </summary>
        private static bool compareExpression(ref string expression, string textToReplace)
        {
            // A name of "Math" never counts as a reference.
            if (textToReplace == "Math") return false;
            // Example: in "Math.Max(W, 2)" the name "Max" is excluded by the lookbehind, while "W"
            // matches.
            var r = new Regex("(?<!([_.\"\\w])|(Math[.]))" + textToReplace + "(?![_.\"\\w])");

            if (!r.IsMatch(expression)) return false;

            return true;
        }

        /// <summary>
        /// Uses the same pattern as compareExpression, so exactly the occurrences that caused a
        /// match are replaced; replacing "W" with "Width" turns "W + W2" into "Width + W2".
        /// </summary>
        private static void replaceExpression(ref string expression, string textToReplace, string textReplaceWith)
        {
            var r = new Regex("(?<!([_.\"\\w])|(Math[.]))" + textToReplace + "(?![_.\"\\w])");

            expression = r.Replace(expression, textReplaceWith);
        }




        /// <summary>
        /// Routes each recorded item to the rewrite that fits the CheckForReference branch that
        /// recorded it; any other option is ignored.
        /// </summary>
        private static void ModifyModelProperty(DynamicLinkItem item, string textToReplace, string textReplaceWith)
        {
            switch (item.propertyOption)
            {
                case PropertyOption.InOutModelProperty:
                    ModifyInOutModelProperty(item, textToReplace, textReplaceWith);
                    break;

                case PropertyOption.InOutModelPropertyList:
                    ModifyInOutModelPropertyList(item, textToReplace, textReplaceWith);
                    break;

                case PropertyOption.VisualBasicProperty:
                    ModifyVisualBasicProperty(item, textToReplace, textReplaceWith);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the argument from scratch. The stored text is rewritten and wrapped in a new
        /// VisualBasicValue&lt;T&gt; or VisualBasicReference&lt;T&gt;, then in a new
        /// InArgument&lt;T&gt; or OutArgument&lt;T&gt;, which becomes the property value.
        /// </summary>
        private static void ModifyInOutModelProperty(DynamicLinkItem item, string textToReplace, string textReplaceWith)
        {
            // item.expressionText is updated in place, so the item holds the new text afterwards.
            replaceExpression(ref item.expressionText, textToReplace, textReplaceWith);

            dynamic expressionType = Activator.CreateInstance(item.expressionType.MakeGenericType(item.argumentType), item.expressionText);


            dynamic wfTypeProperty = Activator.CreateInstance(item.genericType.MakeGenericType(item.argumentType), expressionType);

            item.modelProperty.SetValue(wfTypeProperty);
        }

        /// <summary>
        /// Rescans the list's current value rather than trusting stored positions, with the same
        /// whole-text, case-insensitive comparison as the scan.
        /// </summary>
        private static void ModifyInOutModelPropertyList(DynamicLinkItem item, string textToReplace, string textReplaceWith)
        {
            dynamic propertyValue = Convert.ChangeType(item.modelProperty.Value.GetCurrentValue(), item.propertyType);
            if (propertyValue == null) return;

            // Code-box entries are edited through the designer's collection items rather than the
            // raw list, and are not written back with SetValue.
            if (item.isCode)
            {
                List<ModelItem> removeModelItems = new List<ModelItem>();

                for (int i=0; i < propertyValue.Count; i++)
                {
                    dynamic itemAtIndex = propertyValue[i];

                    dynamic wfTypeAtIndex;
                    dynamic expressionOfInArg;

                    try
                    {
                        wfTypeAtIndex = Convert.ChangeType(itemAtIndex, item.genericType);

                        expressionOfInArg = Convert.ChangeType(wfTypeAtIndex.Expression, item.expressionType.MakeGenericType(item.argumentType));
                    }
                    catch
                    {
                        continue;
                    }

                    if (expressionOfInArg.Value != null && string.Compare(expressionOfInArg.Value, textToReplace, true) == 0)
                    {
                        // An empty replacement deletes the element; model items are gathered first
                        // and removed after the loop so index i stays aligned with the collection
                        // while scanning.
                        if(textReplaceWith == "")
                        {
                            if (item.modelProperty.IsCollection && item.modelProperty.Collection.Count > i)
                            {
                                removeModelItems.Add(item.modelProperty.Collection[i]);
                            }
                        }
                        else
                        {
                            // The new expression is constructed directly from the replacement
                            // text; no regex replacement happens for list elements.
                            dynamic expressionTypeNew = Activator.CreateInstance(item.expressionType.MakeGenericType(item.argumentType), textReplaceWith);
                            if (item.modelProperty.IsCollection && item.modelProperty.Collection.Count > i && item.modelProperty.Collection[i].Content != null)
                            {
                                item.modelProperty.Collection[i].Content.ComputedValue = expressionTypeNew;
                            }
                        }
                    }
                }

                foreach (ModelItem modelItem in removeModelItems)
                {
                    item.modelProperty.Collection.Remove(modelItem);
                }

                return;
            }

            for (int i=0; i < propertyValue.Count; i++)
            {
                dynamic itemAtIndex = propertyValue[i];

                dynamic wfTypeAtIndex;
                dynamic expressionOfInArg;

                try
                {
                    wfTypeAtIndex = Convert.ChangeType(itemAtIndex, item.genericType);

                    expressionOfInArg = Convert.ChangeType(wfTypeAtIndex.Expression, item.expressionType.MakeGenericType(item.argumentType));
                }
                catch
                {
                    continue;
                }

                if (expressionOfInArg.ExpressionText != null && string.Compare(expressionOfInArg.ExpressionText, textToReplace, true) == 0)
                {
                    dynamic expressionTypeNew = Activator.CreateInstance(item.expressionType.MakeGenericType(item.argumentType), textReplaceWith);
                    // Here genericType is already the closed argument type, e.g.
                    // InArgument<Double>, so it is instantiated without MakeGenericType; both the
                    // list copy and the designer element are updated, and the whole list is
                    // written back below.
                    propertyValue[i] = Activator.CreateInstance(item.genericType, expressionTypeNew);
                    if (item.modelProperty.IsCollection && item.modelProperty.Collection.Count > i && item.modelProperty.Collection[i].Content != null)
                    {
                        item.modelProperty.Collection[i].Content.ComputedValue = expressionTypeNew;
                    }
                }
            }

            item.modelProperty.SetValue(propertyValue);

        }

        /// <summary>
        /// Creates a new instance of the original VisualBasicValue&lt;T&gt; type from the rewritten
        /// text and makes it the property value.
        /// </summary>
        private static void ModifyVisualBasicProperty(DynamicLinkItem item, string textToReplace, string textReplaceWith)
        {
            replaceExpression(ref item.expressionText, textToReplace, textReplaceWith);

            dynamic property = Activator.CreateInstance(item.propertyType, item.expressionText);
            item.modelProperty.SetValue(property);
            return;
        }

        /// <summary>
        /// Resets the session flags so the next Proceed with matches shows the dialog again.
        /// </summary>
        public static void BeginSession()
        {
            IsOptionSelected = false;
            WillUpdate = false;
            IsCancelled = false;
        }

        /// <summary>
        /// Returns false without clearing anything if the session was cancelled, so callers can
        /// stop early.
        /// </summary>
        public static bool BeginFindCurrent(ItemType type, string name)
        {
            if (IsCancelled) return false;
            DynamicLinkItems.Clear();
            currentType = type;
            currentItemName = name;
            return true;
        }

        /// <summary>
        /// The dialog is invoked only when something matched, no choice was made yet this session,
        /// and an item type is set; its result becomes WillUpdate. IsOptionSelected is set even
        /// without the dialog, which leaves WillUpdate false for the rest of the session.
        /// </summary>
        public static bool Proceed()
        {
            if (DynamicLinkItems.Count > 0 && !IsOptionSelected)
            {
                if (currentType != 0)
                {
                    WillUpdate = ActivityLibraryAppCallbacks.InvokeTaskDlgCallback(currentType);
                }
                IsOptionSelected = true;
            }

            return !IsCancelled;
        }

        /// <summary>
        /// textToReplace should be the name that was searched for, because list entries are
        /// re-matched against it here.
        /// </summary>
        public static void EndAndUpdateForCurrent(string textToReplace, string textReplaceWith)
        {
            if (WillUpdate)
            {
                foreach (var item in DynamicLinkItems)
                {
                    ModifyModelProperty(item, textToReplace, textReplaceWith);
                }
            }
        }

        /// <summary>
        /// Clears the current item but leaves the flags and the match list; BeginSession and
        /// BeginFindCurrent reset those.
        /// </summary>
        public static void EndSession()
        {
            currentType = 0;
            currentItemName = "";
        }
    }

}
