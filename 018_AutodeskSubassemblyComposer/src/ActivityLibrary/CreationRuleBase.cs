/*
 * Lets a creation rule keep its workflow arguments as ordinary properties while an owning activity
 * holds the matching name-to-Argument dictionary. Init, called from the derived constructor after
 * the argument properties are assigned, reads the rule's property descriptors and builds one
 * RuntimeArgument per name. CacheMetadata then reconciles the dictionary with the properties and
 * binds each entry to its runtime argument. SyncProperty and RefreshArguments copy values one way
 * or the other, and a separate string-keyed store backs the ICustomAccessProperty values. Helpers
 * upper-case geometry name lists and turn unknown names found in expressions into validation
 * errors.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal abstract class CreationRuleBase : ICreationRule, ICustomAccessProperty
    {
        /// <summary>
        /// Null until Init runs; CacheMetadata throws when it is still null.
        /// </summary>
        private PropertyDescriptorCollection _ruleProperties;
        /// <summary>
        /// Keyed by property name, one RuntimeArgument per argument property, created once in Init
        /// and reused by every CacheMetadata call.
        /// </summary>
        private Dictionary<string, RuntimeArgument> _runtimeArguments = new Dictionary<string, RuntimeArgument>();
        /// <summary>
        /// Backing store for GetPropertyValue and SetPropertyValue, separate from the
        /// Argument-typed properties.
        /// </summary>
        private Dictionary<string, object> _propertyCollection = new Dictionary<string, object>();

        public CreationRuleBase()
        {
        }

        /// <summary>
        /// Must run after every argument property has a value, since CreateRuntimeArgument reads
        /// each one and throws on null.
        /// </summary>
        public void Init()
        {
            _ruleProperties = CreationRuleHelper.GetProperties(this, this);
            _runtimeArguments = this.CreateRuntimeArgument(_ruleProperties);
        }

        private Dictionary<string, RuntimeArgument> CreateRuntimeArgument(PropertyDescriptorCollection ruleProperties)
        {
            Dictionary<string, RuntimeArgument> runtimeArgs = new Dictionary<string, RuntimeArgument>();
            foreach (PropertyDescriptor pd in ruleProperties)
            {
                // If two descriptors share a name, only the first one produces a runtime argument.
                if (!runtimeArgs.ContainsKey(pd.Name))
                {
                    var getArgument = pd.GetValue(this) as Argument;
                    if (getArgument == null)
                    {
                        throw new ArgumentNullException(pd.Name, "Must be initialized in constructor.");
                    }

                    // The runtime argument is marked required when the descriptor carries
                    // RequiredArgumentAttribute, so the workflow runtime then demands a binding.
                    bool bRequired = pd.Attributes.Contains(new RequiredArgumentAttribute());
                    if (getArgument != null)
                    {
                        RuntimeArgument arg = new RuntimeArgument(pd.Name, getArgument.ArgumentType, getArgument.Direction, bRequired);
                        runtimeArgs.Add(pd.Name, arg);
                    }
                }
            }
            return runtimeArgs;
        }

        public PropertyDescriptorCollection GetProperties(object ownerInstance)
        {
            return CreationRuleHelper.GetProperties(ownerInstance, this);
        }

        /// <summary>
        /// Unknown names give null, which reads the same as a name stored with a null value.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            if (!_propertyCollection.ContainsKey(propertyName))
            {
                return null;
            }

            return _propertyCollection[propertyName];
        }

        /// <summary>
        /// Adds the name on first use and overwrites it afterwards, so setting a name twice keeps
        /// only the last value.
        /// </summary>
        public void SetPropertyValue(string propertyName, object propertyValue)
        {
            if (!_propertyCollection.ContainsKey(propertyName))
            {
                _propertyCollection.Add(propertyName, propertyValue);
            }
            else
            {
                _propertyCollection[propertyName] = propertyValue;
            }
        }

        /// <summary>
        /// The arguments dictionary belongs to the owning activity and outlives this call. A name
        /// it lacks is seeded from the rule's own property; a name it already has wins and is
        /// written back into the property. For example, on the first pass "Offset" is added from
        /// the rule, and after the designer replaces arguments["Offset"] the next pass copies that
        /// new argument into the rule.
        /// </summary>
        public void CacheMetadata(CodeActivityMetadata metadata, Dictionary<string, Argument> arguments)
        {
            if (arguments == null) { throw new ArgumentNullException(); }
            if (_ruleProperties == null) { throw new ArgumentNullException("_ruleProperties", "The function of Init() hasn't invoke in your derived class constructor."); }

            foreach (PropertyDescriptor pd in _ruleProperties)
            {
                var getArgument = pd.GetValue(this) as Argument;

                if (getArgument != null)
                {
                    //it means rule's class doesn't syn the desinger's modified value to each property when design time is running.
                    if (!arguments.ContainsKey(pd.Name))
                    {
                        arguments.Add(pd.Name, getArgument);
                    }
                    else
                    {
                        pd.SetValue(this, arguments[pd.Name]);
                    }
                }

                // Binding needs both an entry in the dictionary and a runtime argument from Init;
                // a property whose value was null at Init time has neither and is never bound.
                if (arguments.ContainsKey(pd.Name) && _runtimeArguments.ContainsKey(pd.Name))
                {
                    metadata.Bind(arguments[pd.Name], _runtimeArguments[pd.Name]);
                    metadata.AddArgument(_runtimeArguments[pd.Name]);
                }
            }
        }

        /// <summary>
        /// Pushes every dictionary entry into the property of the same name; names with no matching
        /// descriptor are ignored.
        /// </summary>
        public void SyncProperty(Dictionary<string, Argument> arguments)
        {
            if (arguments == null) { throw new ArgumentNullException(); }

            foreach (KeyValuePair<string, Argument> kvp in arguments)
            {
                PropertyDescriptor pd = _ruleProperties[kvp.Key];

                if (pd != null)
                {
                    pd.SetValue(this, kvp.Value);
                }
            }
        }

        /// <summary>
        /// Rebuilds the caller's dictionary from the rule's current property values; properties
        /// holding null are left out.
        /// </summary>
        public void RefreshArguments(Dictionary<string, Argument> arguments)
        {
            if (arguments == null) throw new ArgumentNullException();

            arguments.Clear();

            foreach (PropertyDescriptor pd in _ruleProperties)
            {
                var getArgument = pd.GetValue(this) as Argument;

                if (getArgument != null && !arguments.ContainsKey(pd.Name))
                {
                    arguments.Add(pd.Name, getArgument);
                }
            }
        }

        /// <summary>
        /// Default reports nothing; derived rules use the helpers below to check point and link
        /// names.
        /// </summary>
        public virtual List<ValidationError> DesigntimeValidation(IDesigntimeValidate validate,
            ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
        {
            return new List<ValidationError>();
        }

        /// <summary>
        /// Returns upper-cased copies in the ref parameters, because
        /// ValidateGeometryNameInExpression upper-cases every name it extracts before looking it
        /// up; passing the original mixed-case lists would report valid names.
        /// </summary>
        protected void geometryNamesUppCase(ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames,
            ref Collection<string> outputPointNames, ref Collection<string> outputLinkNames)
        {
            outputPointNames = new Collection<string>();
            foreach (var s in validPointNames) { outputPointNames.Add(s.ToUpper()); }

            outputLinkNames = new Collection<string>();
            foreach (var s in validLinkNames) { outputLinkNames.Add(s.ToUpper()); }
        }

        /// <summary>
        /// Collects the unknown geometry names in one inline expression, joins them with commas
        /// (for example "P9,L3") and adds a single non-warning ValidationError under the argument's
        /// display name; nothing is added when every name is known.
        /// </summary>
        protected void validateGeometryNameInExpression(IDesigntimeValidate validate,
            Collection<string> validPointNames, Collection<string> validLinkNames,
            InArgument<double> argumentValue, string argumentDisplayName, List<ValidationError> result)
        {
            var errorNames = validate.ValidateGeometryNameInExpression(argumentValue, validPointNames, validLinkNames);
            string sErrorNames = string.Empty;
            foreach (var s in errorNames)
            {
                if (!string.IsNullOrEmpty(sErrorNames))
                {
                    sErrorNames += ",";
                }
                sErrorNames += s;
            }

            if (!string.IsNullOrEmpty(sErrorNames))
            {
                string msg = string.Format(Resource.Message_Validate_GeometryName, argumentDisplayName, sErrorNames);
                result.Add(new ValidationError(msg, false, argumentDisplayName));
            }
        }
    }
}
