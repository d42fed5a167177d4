/*
 * Searches the workflow being designed for text that matches a find string, looking in designer
 * model properties, code items, enum items and input, output and target parameters, and gathers
 * the matches in ResultList. It can then rewrite the matched text in one result or in every
 * result. FindAll builds one Regex and runs a finder for each requested FindType flag.
 * ModelProperty matches are added as they are; every other match is wrapped in an
 * ObjectWithProperty that holds the source object, a kind label, a property label and the matched
 * value. Replace picks the per-kind replacer from the item's type or its parent's type, and most
 * replacers check the new text and show a warning box when they refuse it. Initialize must run
 * before FindAll, and ReplaceEnum depends on the group table that the last FindEnum filled.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Presentation.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    class FindAndReplaceViewModel : ViewModelBase
    {
        /// <summary>
        /// Escape works through these characters in array order, with the backslash first, so
        /// backslashes it adds for later characters are never escaped again. For example, "a.b"
        /// becomes "a\.b". If "\" were handled after ".", that string would turn into "a\\.b",
        /// which matches a literal backslash instead.
        /// </summary>
        private static readonly string[] specialRegexChars = new string[] { @"\", ".", "$", "^", "{", "[", "(", "|", ")", "]", "}", "*", "+", "?" };
        /// <summary>
        /// FindProperty never reports properties with these names, whatever their values.
        /// </summary>
        internal static readonly HashSet<string> propertyBlockList = new HashSet<string> { "DisplayName", "ActivityId", "ResultType", "ArgumentType", "Side", "VariableType", "DefaultValue", "Variable", "Id", "EvaluationOrder", "RequiresCompilation" };    

        public FindAndReplaceViewModel(
            InputParamViewModel inputParamViewModel, 
            TargetParamViewModel targetParamViewModel,
            WorkflowInDesign workflow)
        {
            InputParamViewModel = inputParamViewModel;
            TargetParamViewModel = targetParamViewModel;
            WorkflowInDesign = workflow;
        }
        
        /// <summary>
        /// Marked dirty after a code or enum replacement that gets past validation.
        /// </summary>
        WorkflowInDesign WorkflowInDesign { get; set; }
        public InputParamViewModel InputParamViewModel { get; set; }
        public TargetParamViewModel TargetParamViewModel { get; set; }
        /// <summary>
        /// Filled by FindAll with ModelProperty or ObjectWithProperty entries, the only two types
        /// Replace acts on.
        /// </summary>
        public ObservableCollection<object> ResultList { get; private set; }
        /// <summary>
        /// Maps each enum item name matched by FindEnum to every group it was found in, so
        /// ValidateEnumItemName can test a rename against each of those groups.
        /// </summary>
        Dictionary<string, List<EnumGroup>> enumItemGroupTable { get; set; }

        /// <summary>
        /// Raised with a null sender after a code item rename completes. It is invoked directly, so
        /// a handler must be attached before such a rename.
        /// </summary>
        public event EventHandler CodeReplaced;
        
        /// <summary>
        /// Creates the two collections that FindAll and the replacers use; before this runs, both
        /// are null.
        /// </summary>
        public override void Initialize()
        {
            ResultList = new ObservableCollection<object>();
            enumItemGroupTable = new Dictionary<string, List<EnumGroup>>();
        }

        internal void FindAll(string findText, FindOptions findOptions)
        {
            // Results and the enum group table from the previous search are dropped, so a replace
            // only ever works on the latest search.
            ResultList.Clear();
            enumItemGroupTable.Clear();
            var rx = GetFindRegex(findText, findOptions);
            // Each flag is tested on its own, so a combined FindType searches several kinds, in
            // the order properties, code, enums, parameters.
            if (findOptions.type.HasFlag(FindType.Property)) { FindProperty(rx); }
            if (findOptions.type.HasFlag(FindType.Code)) { FindCode(findText, rx); }
            if (findOptions.type.HasFlag(FindType.Enum)) { FindEnum(findText, rx); }
            if (findOptions.type.HasFlag(FindType.Parameter)) { FindParameter(findText, rx); }
        }

        internal bool Replace(object item, string findText, string replaceText, FindOptions findOptions)
        {
            // Identical find and replace text would change nothing, so false is returned before
            // any regex is built.
            if (findText == replaceText) { return false; }
            var rx = GetFindRegex(findText, findOptions);
            return Replace(item, rx, replaceText);
        }

        internal bool Replace(object item, Regex rx, string replaceText)
        {
            // Any item that is neither a ModelProperty nor an ObjectWithProperty with a known
            // parent kind returns false with no change.
            if (item is ModelProperty)
            {
                var prop = item as ModelProperty;
                return ReplaceProperty(prop, rx, replaceText);
            }
            else if (item is ObjectWithProperty)
            {
                var objWithProperty = item as ObjectWithProperty;
                var parent = objWithProperty.Parent;
                if (parent is CodeItem)
                {
                    return ReplaceCode(objWithProperty, rx, replaceText);
                }
                else if (parent is EnumItem)
                {
                    return ReplaceEnum(objWithProperty, rx, replaceText);
                }
                else if (parent is TargetParameter || parent is IParameter)
                {
                    return ReplaceParameter(objWithProperty, rx, replaceText);
                }
            }

            return false;
        }

        internal void ReplaceAll(string findText, string replaceText, FindOptions findOptions)
        {
            if (findText == replaceText) { return; }
            var rx = GetFindRegex(findText, findOptions);
            // One regex is reused for every result. Return values are ignored, so a refused item,
            // which may show its own warning, does not stop the others. Entries stay in ResultList
            // and only their PropertyValue is updated.
            foreach (var item in ResultList)
            {
                Replace(item, rx, replaceText);
            }
        }

        internal bool Match(string source, Regex rx)
        {
            // A null source, such as an unset description, counts as no match instead of throwing
            // inside Regex.Match.
            if (source == null || rx == null)
            {
                return false;
            }

            return rx.Match(source).Success;
        }

        internal Regex GetFindRegex(string findText, FindOptions findOptions)
        {
            // Example: find text "a.b" with whole word on and match case off gives the pattern
            // "\ba\.b\b" with IgnoreCase.
            return new Regex(findOptions.matchWholeWord ? "\\b" + Escape(findText) + "\\b" : Escape(findText), findOptions.matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        internal string Escape(string findText)
        {
            foreach (var c in specialRegexChars)
            {
                // The Contains check only skips replacements that would change nothing.
                if (findText.Contains(c))
                {
                    findText = findText.Replace(c, @"\" + c); 
                }
            }
            return findText;
        }

        #region Property
        internal void FindProperty(Regex rx)
        {
            // FindPropertyHelper.Execute calls this predicate for each model property and returns
            // the ones it accepts.
            var results = FindPropertyHelper.Execute(prop =>
            {
                // Enum, Boolean, block-listed and Argument-typed properties are skipped, so they
                // can never be rewritten as text.
                if (prop.PropertyType.IsEnum || prop.PropertyType.Name == "Boolean" || propertyBlockList.Contains(prop.Name) || prop.PropertyType.IsSubclassOf(typeof(Argument)))
                {
                    return false;
                }

                // Properties owned by a VisualBasicReference<T> are skipped as well.
                if (prop.Parent.ItemType.IsConstructedGenericType && prop.Parent.ItemType.GetGenericTypeDefinition() == typeof(Microsoft.VisualBasic.Activities.VisualBasicReference<>))
                {
                    return false;
                }

                // && binds tighter than ||, so a property matches when either its non-null Value
                // or its non-null DefaultValue matches as a string.
                bool isMatch = prop.Value != null && Match(prop.Value.ToString(), rx) ||
                               prop.DefaultValue != null && Match(prop.DefaultValue.ToString(), rx);

                return isMatch;
            }
            );
            foreach (var result in results)
            {
                ResultList.Add(result);
            }
        }

        internal bool ReplaceProperty(ModelProperty prop, Regex rx, string replaceText)
        {
            var oldValue = prop.Value;
            try
            {
                // The replacement is made on the string form of the current Value and written
                // through ComputedValue. A null Value or a value the property cannot take throws,
                // and the catch below handles it.
                prop.ComputedValue = rx.Replace(prop.Value.ToString(), replaceText);
                return true;
            }
            catch
            {
                MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.InvalidReplace, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption);
                // The value read before the attempt is put back, so a failed replace leaves the
                // property as it was.
                prop.ComputedValue = oldValue;
                return false;
            }
        }
        #endregion
    
        #region Code
        internal void FindCode(string findText, Regex rx)
        {
            var codeItems = CodeManager.GetCodes(CodeType.All);
            foreach (var code in codeItems)
            {
                // One code item can add up to two results. Their labels, "Code Item" and
                // "Category", are the cases ReplaceCode switches on.
                if (Match(code.Name, rx))
                {
                    ResultList.Add(new ObjectWithProperty(code, "Code", "Code Item", code.Name));
                }

                if (Match(code.Category, rx))
                {
                    ResultList.Add(new ObjectWithProperty(code, "Code", "Category", code.Category));
                }
            }
        }

        internal bool ReplaceCode(ObjectWithProperty item, Regex rx, string replaceText)
        {
            var code = item.Parent as CodeItem;
            var propertyName = item.PropertyName;
            switch (propertyName)
            {
                case "Code Item":
                    var oldName = code.Name;
                    var newName = rx.Replace(code.Name, replaceText);
                    // ValidateCodeName shows its own warning, so returning here adds nothing more.
                    if (!ValidateCodeName(newName))
                    {
                        return false;
                    }
                    // The rename goes ahead only when DynamicLinkHelper.BeginFindCurrent returns
                    // true. References are then corrected once for each code type the item is
                    // flagged as, which may be more than one.
                    if (DynamicLinkHelper.BeginFindCurrent(ItemType.Code, ""))
                    {
                        if (code.Point)
                        {
                            CorrectCodeReferenceHelper.Execute(oldName, newName, CodeType.Point);
                        }
                        if (code.Link)
                        {
                            CorrectCodeReferenceHelper.Execute(oldName, newName, CodeType.Link);
                        }
                        if (code.Shape)
                        {
                            CorrectCodeReferenceHelper.Execute(oldName, newName, CodeType.Shape);
                        }                        
                        // The new name is committed only when Proceed returns true. The order is:
                        // the existing-names list, the item, the displayed result value, then
                        // EndAndUpdateForCurrent with the old and new names.
                        if (DynamicLinkHelper.Proceed())
                        {
                            CodeManager.UpdateExistingCodeNames(oldName, newName);
                            code.Name = newName;
                            item.PropertyValue = code.Name;
                            DynamicLinkHelper.EndAndUpdateForCurrent(oldName, code.Name);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    CodeReplaced.Invoke(null, new EventArgs());
                    break;
                case "Category":
                    // A category change is not validated, so any result, even an empty one, is
                    // stored.
                    code.Category = rx.Replace(code.Category, replaceText);
                    item.PropertyValue = code.Category;
                    break;
                // Unknown labels change nothing but still mark the workflow dirty and return true.
                default:
                    break;
            }

            WorkflowInDesign.MarkDirty();
            return true;
        }

        private bool ValidateCodeName(string newName)
        {
            // Checks run in order (empty or whitespace, invalid characters, name already used),
            // and each failure shows its own message and stops.
            if (string.IsNullOrWhiteSpace(newName))
            {
                MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_CodeEmpty, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption);
                return false;
            }

            if (CodeValidator.ScanInvalidChars(newName).Length != 0)
            {
                MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_CodeInvalidName, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption);
                return false;
            }

            // The new name is lowercased before it is looked up in the existing code names.
            if (CodeManager.GetExistingCodeNames().Contains(newName.ToLowerInvariant()))
            {
                MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_CodeUsedName, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption);
                return false;
            }

            return true;
        }
        #endregion
    
        #region Enum

        internal void FindEnum(string findText, Regex rx)
        {
            foreach (var group in EnumContainer.Instance.EnumTypeData.Groups)
            {
                // Groups or items with empty names are skipped, so they can never be matched or
                // renamed.
                if (string.IsNullOrEmpty(group.Name))
                {
                    continue;
                }
                foreach (var enumItem in group.Items)
                {
                    if (string.IsNullOrEmpty(enumItem.Name))
                    {
                        continue;
                    }

                    // Only name matches record the group. An item named "Left" that matches in
                    // groups A and B gives two results, and the table holds "Left" mapped to [A,
                    // B].
                    if (Match(enumItem.Name, rx))
                    {
                        ResultList.Add(new ObjectWithProperty(enumItem, "Enum", "Enum Item", enumItem.Name));
                        if (enumItemGroupTable.ContainsKey(enumItem.Name))
                        {
                            enumItemGroupTable[enumItem.Name].Add(group);
                        }
                        else
                        {
                            enumItemGroupTable.Add(enumItem.Name, new List<EnumGroup> { group });
                        }
                    }

                    // Display-name matches are not recorded in the group table, because
                    // ReplaceEnum does not check them against groups.
                    if (Match(enumItem.DisplayName, rx))
                    {
                        ResultList.Add(new ObjectWithProperty(enumItem, "Enum", "Display Name", enumItem.DisplayName));
                    }
                }
            }
        }

        internal bool ReplaceEnum(ObjectWithProperty item, Regex rx, string replaceText)
        {
            var enumItem = item.Parent as EnumItem;
            var propertyName = item.PropertyName ;
            switch (propertyName)
            {
                case "Enum Item":
                    var newName = rx.Replace(enumItem.Name, replaceText);
                    // Every group recorded for the old name must accept the new name. Any refusal
                    // shows the used-name warning and leaves the item unchanged.
                    if (!ValidateEnumItemName(enumItem.Name, newName))
                    {
                        MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_ParamUsedName, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption);
                        return false;
                    }

                    // The replacement is worked out again from the current name and gives the same
                    // string as newName.
                    enumItem.Name = rx.Replace(enumItem.Name, replaceText);
                    item.PropertyValue = enumItem.Name;
                    break;
                case "Display Name":
                    // A display name is checked only by NamingRules.VerifyDisplayName, not against
                    // other items.
                    if (!NamingRules.VerifyDisplayName(rx.Replace(enumItem.DisplayName, replaceText)))
                    {
                        MessageBox.Show(Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_InvalidDisplayName, Autodesk.SubassemblyComposer.WorkflowEditor.Resource.Message_WarningCaption);
                        return false;
                    }
                    enumItem.DisplayName = rx.Replace(enumItem.DisplayName, replaceText);
                    item.PropertyValue = enumItem.DisplayName;
                    break;
                default:
                    break;
            }

            WorkflowInDesign.MarkDirty();
            return true;
        }

        /// <summary>
        /// A name that is not in enumItemGroupTable passes without any check.
        /// </summary>
        private bool ValidateEnumItemName(string oldName, string newName)
        {
            // A temporary item carrying the new name is compared with each group's items through
            // VerifyParamterAndEnumName. The group's own copy of the item still has its old name
            // at this point.
            var newItem = new EnumItem(newName);
            if (enumItemGroupTable.ContainsKey(oldName))
            {
                foreach (var group in enumItemGroupTable[oldName])
                {
                    bool valid = ViewModel_Tools.VerifyParamterAndEnumName<IEnum>(newItem, new List<IEnum>(group.Items).ToArray());
                    if (!valid)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Parameter
        
        internal void FindParameter(string findText, Regex rx)
        {
            // Input and output parameters share this routine and differ only in their kind label.
            // Each property label equals the real property name, because ReplaceParameter looks
            // the property up by reflection using that label.
            Action<Dictionary<string, IParameter>.ValueCollection, string> findParam = delegate (Dictionary<string, IParameter>.ValueCollection values, string findTypeStr)
            {
                foreach (IParameter param in values)
                {
                    if (Match(param.Name, rx))
                    {
                        ResultList.Add(new ObjectWithProperty(param, findTypeStr, "Name", param.Name));
                    }

                    if (Match(param.ParamValue, rx))
                    {
                        ResultList.Add(new ObjectWithProperty(param, findTypeStr, "ParamValue", param.ParamValue));
                    }

                    if (Match(param.DisplayName, rx))
                    {
                        ResultList.Add(new ObjectWithProperty(param, findTypeStr, "DisplayName", param.DisplayName));
                    } 

                    if (Match(param.Description, rx))
                    {
                        ResultList.Add(new ObjectWithProperty(param, findTypeStr, "Description", param.Description));
                    }
                }
            };

            findParam(WorkflowHost.RunningWorkflowHost.InputParameters.Values, "Input Parameter");
            findParam(WorkflowHost.RunningWorkflowHost.OutputParameters.Values, "Output Parameter");

            // Target parameters are searched on Name, ParamValue and DisplayName only, so their
            // descriptions are never matched.
            foreach (TargetParameter param in WorkflowHost.RunningWorkflowHost.TargetParameters.Values)
            {
                if (Match(param.Name, rx))
                {
                    ResultList.Add(new ObjectWithProperty(param, "Target Parameter", "Name", param.Name));
                }

                if (Match(param.ParamValue, rx))
                {
                    ResultList.Add(new ObjectWithProperty(param, "Target Parameter", "ParamValue", param.ParamValue));
                }

                if (Match(param.DisplayName, rx))
                {
                    ResultList.Add(new ObjectWithProperty(param, "Target Parameter", "DisplayName", param.DisplayName));
                }
            }
        }

        internal bool ReplaceParameter(ObjectWithProperty item, Regex rx, string replaceText)
        {
            var parameter = item.Parent as IParameter;

            bool result;
            // The kind label picks the editing view model: "Target Parameter" goes to
            // TargetParamViewModel, while input and output parameters both go through
            // InputParamViewModel.
            if (item.FindTypeStr != "Target Parameter")
            {
                // BeginningEdit comes before the reflected set and CellEditEnding after it, in the
                // order the grid edit would follow. CellEditEnding's return value becomes the
                // result.
                InputParamViewModel.BeginningEdit(parameter);
                var info = parameter.GetType().GetProperty(item.PropertyName);
                info.SetValue(parameter, rx.Replace(info.GetValue(parameter).ToString(), replaceText));
                result = InputParamViewModel.CellEditEnding(item.PropertyName, parameter);
                // PropertyValue is read back after CellEditEnding, so it shows whatever value the
                // view model left on the parameter.
                item.PropertyValue = info.GetValue(parameter).ToString();
            }
            else
            {
                TargetParamViewModel.BeginningEdit(parameter);
                var info = parameter.GetType().GetProperty(item.PropertyName);
                info.SetValue(parameter, rx.Replace(info.GetValue(parameter).ToString(), replaceText));
                result = TargetParamViewModel.CellEditEnding(item.PropertyName, parameter);
                item.PropertyValue = info.GetValue(parameter).ToString();
            }

            return result;
        }
        #endregion
    }
}
