/*
 * Produces a string that picks the branch of a following FlowSwitch. Each case is a pair, keyed
 * CaseN, of a label argument and a boolean condition argument; at run time the label of the first
 * true condition becomes Result, or "Default" when none is true. Cases have no fixed properties:
 * GetProperties exposes them to the designer as synthetic CaseN_Label and CaseN_Condition entries,
 * GetPropertyValue and SetPropertyValue map those names back to the two dictionaries, and
 * CacheMetadata binds every entry as a runtime argument. _nextKey holds the largest case number,
 * so GetNextCaseItemKey yields unused keys.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System;
using System.Activities;
using System.Activities.Presentation.Metadata;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Statements;
using System.Activities.Validation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(SwitchConditionDesigner))]
    [SwitchConditionAutoNumbering]
    [ToolboxBitmap(typeof(SwitchCondition), "Resources.Icons.switch_toolbox.ico")]
    public class SwitchCondition : ConditionBase<string>, ICustomTypeDescriptor, ICustomAccessProperty
    {
        /// <summary>
        /// c_CaseNumber names the synthetic add-new-case property; c_Cases is the property name
        /// attached to the case validation errors.
        /// </summary>
        public const string c_CaseNumber = "CaseNumber";
        public const string c_Cases = "Cases";

        /// <summary>
        /// Both dictionaries use keys of the form Case&lt;number&gt;. SubExecute looks up the label
        /// under each condition's key, so every condition key needs a matching label entry.
        /// </summary>
        private Dictionary<string, InArgument<string>> _caseLabelArguments = new Dictionary<string, InArgument<string>>();
        private Dictionary<string, InArgument<bool>> _caseConditionArguments = new Dictionary<string, InArgument<bool>>();
        /// <summary>
        /// Largest case number issued or found so far; 0 means none has been computed yet, which
        /// lets CacheMetadata scan the labels.
        /// </summary>
        private int _nextKey = 0;

        /// <summary>
        /// Returns design-time errors for two rules. Every case key of a FlowSwitch&lt;string&gt;
        /// placed as this activity's Next must equal the text of some label, and no label text may
        /// appear twice.
        /// </summary>
        public override List<ValidationError> SubValidateInDesigntime(int activityId)
        {
            var validationErros = new List<ValidationError>();

            var switchActivity = FindActivityOnIdHelper.Execute(activityId);
            if(switchActivity != null && switchActivity.Parent != null)
            {
                var nextProperty = switchActivity.Parent.Properties["Next"];
                // When Next is missing or is not a string FlowSwitch, only the duplicate-label
                // rule below is checked.
                if (nextProperty != null && nextProperty.Value != null && nextProperty.Value.ItemType == typeof(FlowSwitch<String>))
                {
                    var flowSwitch = nextProperty.Value.GetCurrentValue() as FlowSwitch<string>;
                    if (flowSwitch != null)
                    {
                        foreach (var caseLabel in flowSwitch.Cases)
                        {
                            var matchFlag = false;
                            foreach (var condition in CaseLabelArguments)
                            {
                                // Matching is exact and case-sensitive on the ToString text of the
                                // label expression; a switch case with no matching label gets one
                                // error that names it.
                                if (caseLabel.Key.Equals(condition.Value.Expression.ToString()))
                                {
                                    matchFlag = true;
                                    break;
                                }
                            }
                            if (!matchFlag)
                            {
                                var errorStr = string.Format(Resource.Message_Validate_Case_Not_Defined, caseLabel.Key);
                                validationErros.Add(new ValidationError(errorStr, false, c_Cases));
                            }
                        }
                    }
                }
            }

            var caseLabels = new Collection<string>();
            foreach(var condition in CaseLabelArguments)
            {
                var label = condition.Value.Expression.ToString();
                if(!caseLabels.Contains(label))
                {
                    caseLabels.Add(label);
                }
                else
                {
                    var errorStr = string.Format(Resource.Message_Validate_CaseLabel_Duplicated, label);
                    validationErros.Add(new ValidationError(errorStr, false, c_Cases));
                    // Checking stops at the first repeat, so labels A, B, A, B produce a single
                    // error, for A.
                    break;
                }
            }

            return validationErros;
        }

        #region design time property implementation

        /// <summary>
        /// Builds the grid's property list in this order: the base class properties except
        /// DisplayName and ActivityId, then those two re-added with their own descriptors
        /// (ActivityId hidden), then one visible label row and one hidden condition row per case,
        /// and finally the add-new-case row.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            var propertyCollection = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(typeof(ConditionBase<string>)))
            {
                if (!p.Name.Equals(nameof(DisplayName)) && !p.Name.Equals(nameof(ActivityId)))
                {
                    propertyCollection.Add(p);
                }
            }

            var adp1 = new ActivityPropertyDescriptor(Resource.DisplayName, this.GetType(), typeof(string), BrowsableAttribute.Yes, ReadOnlyAttribute.No, new CustomCategoryAttribute(typeof(Resource), "Category_Misc", 1));
            var adp2 = new ActivityPropertyDescriptor(nameof(ActivityId), this.GetType(), typeof(InArgument<int>), BrowsableAttribute.No, ReadOnlyAttribute.No);
            propertyCollection.Add(adp1);
            propertyCollection.Add(adp2);

            var caseList = new List<int>();
            foreach (var key in CaseLabelArguments.Keys)
            {
                // Case numbers are taken from the first run of digits in each key and sorted as
                // integers, so Case10 comes after Case9 rather than before Case2. A key without
                // digits makes int.Parse throw.
                var match = Regex.Match(key, @"\d+");
                caseList.Add(int.Parse(match.Value));
            }
            caseList.Sort();

            for (int i = 0; i < caseList.Count; i++)
            {
                var key = KeyNumber2String(caseList[i]);

                // Create label property descriptor
                var caseLabelPropertyDescriptor = new ActivityPropertyDescriptor(Key2LabelPropertyName(key), this.GetType(), typeof(InArgument<string>), BrowsableAttribute.Yes, ReadOnlyAttribute.No, new CustomCategoryAttribute(typeof(Resource), "Category_Cases", 2), new EditorAttribute(typeof(InlineSwitchCaseCtrl), typeof(PropertyValueEditor)), new CustomDisplayNameAttribute((i+1).ToString(), i + 1));
                propertyCollection.Add(caseLabelPropertyDescriptor);

                // Create condition property descriptor
                var caseConditionPropertyDescriptor = new ActivityPropertyDescriptor(Key2ConditionPropertyName(key), this.GetType(), typeof(InArgument<bool>), BrowsableAttribute.No, ReadOnlyAttribute.No);
                propertyCollection.Add(caseConditionPropertyDescriptor);
            }

            // The add-new-case row sorts after every case: with three cases it takes position 4.
            var pos = caseList.Count + 1;
            var addNewCaseConstionPropertyDescriptor = new ActivityPropertyDescriptor(c_CaseNumber, this.GetType(), typeof(InArgument<int>), BrowsableAttribute.Yes, ReadOnlyAttribute.No, new CustomCategoryAttribute(typeof(Resource), "Category_Cases", 2), new EditorAttribute(typeof(CustomInlineSwitchCaseNumberCtrl), typeof(PropertyValueEditor)), new CustomDisplayNameAttribute(typeof(Resource), "DisplayName_AddNewCase", pos));
            propertyCollection.Add(addNewCaseConstionPropertyDescriptor);

            return propertyCollection;
        }

        public InArgument<int> CaseNumber { get; set; }

        public Dictionary<string, InArgument<string>> CaseLabelArguments { get { return _caseLabelArguments; } }

        public Dictionary<string, InArgument<bool>> CaseConditionArguments { get { return _caseConditionArguments; } }

        /// <summary>
        /// Declares each label and condition entry as a required In argument named with its
        /// synthetic property name, and binds the stored argument to it. This lets the workflow
        /// runtime evaluate the dictionary entries like ordinary arguments.
        /// </summary>
        protected override void CacheMetadata(NativeActivityMetadata metadata)
        {
            var arugmentCollection = new System.Collections.ObjectModel.Collection<RuntimeArgument>();

            foreach (var condition in CaseLabelArguments)
            {
                // Label process
                var argument = new RuntimeArgument(Key2LabelPropertyName(condition.Key), typeof(string), ArgumentDirection.In, true);
                metadata.Bind(condition.Value, argument);
                arugmentCollection.Add(argument);
            }

            foreach (var condition in CaseConditionArguments)
            {
                // Condition process
                var argument = new RuntimeArgument(Key2ConditionPropertyName(condition.Key), typeof(bool), ArgumentDirection.In, true);
                metadata.Bind(condition.Value, argument);
                arugmentCollection.Add(argument);
            }

            metadata.SetArgumentsCollection(arugmentCollection);

            base.CacheMetadata(metadata);

            // Next key should be calculated from all the existed labels, if not, there will be duplicated items
            // But the next key should not be calculated in the serialization deserialization scenario
            if(ActivityDesigntime.Instance != null && _nextKey == 0)
            {
                // Scans for the largest case number. For example, keys Case1 and Case4 set
                // _nextKey to 4, so the next key issued is Case5.
                foreach(var caseLabel in CaseLabelArguments)
                {
                    var matchedKeyNumber = Regex.Match(caseLabel.Key, @"\d+");
                    var keyNumber = int.Parse(matchedKeyNumber.Value);
                    if(_nextKey < keyNumber)
                    {
                        _nextKey = keyNumber;
                    }
                }
            }
        }

        /// <summary>
        /// Checks conditions in the dictionary's enumeration order, not sorted by case number, and
        /// returns the label of the first true one. With no cases, or no true condition, the result
        /// stays "Default".
        /// </summary>
        protected override void SubExecute(NativeActivityContext context)
        {
            string result = "Default";

            foreach (var condition in CaseConditionArguments)
            {
                var ret = condition.Value.Get(context);
                if (ret == true)
                {
                    result = CaseLabelArguments[condition.Key].Get(context);
                    break;
                }
            }
            context.SetValue(Result, result);
        }

        /// <summary>
        /// Named properties are returned directly. Any other name is split at its first underscore
        /// into a key, and its _Label or _Condition part picks the dictionary; a name matching
        /// neither returns null.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            object ret = null;
            switch (propertyName)
            {
                case nameof(DisplayName):
                    ret = this.DisplayName;
                    break;
                case nameof(ActivityId):
                    ret = this.ActivityId;
                    break;
                case c_CaseNumber:
                    // On first read, CaseNumber is created holding the current case count, e.g. 3
                    // with three cases. Later reads return that same object unchanged, even after
                    // cases are added.
                    if (this.CaseNumber == null)
                    {                    
                        this.CaseNumber = new InArgument<int>()
                        {
                            Expression = CaseLabelArguments.Count
                        };
                    }
                    ret = this.CaseNumber;
                    break;
                default:
                    var key = PropertyName2Key(propertyName);
                    if (CaseLabelArguments.ContainsKey(key) && IsLabelProperty(propertyName))
                    {
                        ret = CaseLabelArguments[key];
                    }
                    else if (CaseConditionArguments.ContainsKey(key) && IsConditionProperty(propertyName))
                    {
                        ret = CaseConditionArguments[key];
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Writes back values from the property grid using the same name mapping as
        /// GetPropertyValue; a name that matches no entry is ignored.
        /// </summary>
        public void SetPropertyValue(string propertyName, object newValue)
        {
            var key = PropertyName2Key(propertyName);
            switch (propertyName)
            {
                case nameof(DisplayName):
                    this.DisplayName = newValue as string;
                    break;
                case nameof(ActivityId):
                    this.ActivityId = newValue as InArgument<int>;
                    break;
                case c_CaseNumber:
                    this.CaseNumber = newValue as InArgument<int>;
                    break;
                default:
                    if (CaseLabelArguments.ContainsKey(key) && IsLabelProperty(propertyName))
                    {
                        var arg = CaseLabelArguments[key];
                        var value = newValue as InArgument<string>;
                        // A label is replaced only by an InArgument<string> whose expression text
                        // is non-empty; otherwise the old label stays.
                        if (newValue != null && value != null && !string.IsNullOrEmpty(value.Expression.ToString()))
                        {
                            CaseLabelArguments[key] = value;
                        }
                    }
                    else if (CaseConditionArguments.ContainsKey(key) && IsConditionProperty(propertyName))
                    {
                        // Conditions are replaced unconditionally, and a value that is not an
                        // InArgument<bool> is stored as null.
                        CaseConditionArguments[key] = newValue as InArgument<bool>;
                    }
                    break;
            }

        }

        /// <summary>
        /// Renumbers default-style labels by sorted position. For example, if Case1 and Case3 both
        /// carry the default prefix, they become prefix plus 1 and prefix plus 2. Labels that do
        /// not start with the prefix are left alone.
        /// </summary>
        public void RefreshCaseItemArguments()
        {
            var caseList = new List<int>();
            foreach (var key in CaseLabelArguments.Keys)
            {
                var match = Regex.Match(key, @"\d+");
                caseList.Add(int.Parse(match.Value));
            }
            caseList.Sort();

            for (int i = 0; i < caseList.Count; i++)
            {
                // Refresh the case label if it is a default format
                var key = KeyNumber2String(caseList[i]);
                if (CaseLabelArguments[key].Expression.ToString().IndexOf(Resource.String_Default_CaseLabel_Prefix, StringComparison.Ordinal) == 0)
                {
                    Activity<string> labelExpression = Resource.String_Default_CaseLabel_Prefix + (i + 1).ToString();
                    CaseLabelArguments[key].Expression = labelExpression;
                }
            }
        }

        /// <summary>
        /// Pre-increments, so starting from 0 the first key is Case1; the key is not added to
        /// either dictionary here.
        /// </summary>
        public string GetNextCaseItemKey()
        {
            _nextKey++;
            return KeyNumber2String(_nextKey);
        }

        private string KeyNumber2String(int number)
        {
            return "Case" + number.ToString();
        }

        /// <summary>
        /// This is a substring test, not a suffix test. Keys of the form Case&lt;number&gt; contain
        /// no underscore, so the marker can only come from the suffix.
        /// </summary>
        private bool IsLabelProperty(string propertyName)
        {
            return propertyName.Contains("_Label");
        }

        private bool IsConditionProperty(string propertyName)
        {
            return propertyName.Contains("_Condition");
        }

        private string Key2LabelPropertyName(string key)
        {
            return key + "_Label";
        }

        public string Key2ConditionPropertyName(string key)
        {
            return key + "_Condition";
        }

        /// <summary>
        /// Takes the text before the first underscore, so Case3_Label and Case3_Condition both give
        /// Case3, and a name with no underscore comes back whole.
        /// </summary>
        private string PropertyName2Key(string propertyName)
        {
            return propertyName.Split('_')[0];
        }

        /// <summary>
        /// The remaining descriptor members pass true for noCustomTypeDesc, which makes
        /// TypeDescriptor use reflected metadata instead of calling back into this object's own
        /// descriptor methods.
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Unlike the parameterless overload above, this returns only the reflected properties,
        /// without the synthetic case rows.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(this, attributes, true);
        }

        /// <summary>
        /// Returns this activity for any descriptor, so property values are read and written on
        /// this object.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion
    }
}
