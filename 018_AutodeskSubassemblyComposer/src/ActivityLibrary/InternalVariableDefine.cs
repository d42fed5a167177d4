/*
 * Defines a workflow variable. The designer sets a name, a type display name and a default-value
 * expression, and at run time the evaluated default is written to the bound Variable out argument.
 * Design-time validation checks the name against NamingRules and the default against the type
 * registered for the display name. It also checks point or link names referenced in numeric
 * defaults. The name and type setters keep the previous value, and CacheMetadata builds the
 * runtime argument list by hand, only when a default value exists.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(DefineVariableDesigner))]
    [InternalVariableDefineAutoNumbering]
    [ToolboxBitmap(typeof(InternalVariableDefine), "Resources.Icons.define_variable_toolbox.ico")]
    public class InternalVariableDefine : CustomActivity
    {
        /// <summary>
        /// These hold the previous and current name and type. The old values are exposed through
        /// OldVariableName and OldVariableType.
        /// </summary>
        private string _oldVariableName = string.Empty;
        private string _variableName = string.Empty;
        private string _oldVariableType = string.Empty;
        private string _variableType = string.Empty;

        public override List<ValidationError> SubValidateInDesigntime(int activityId)
        {
            List<ValidationError> errors = new List<ValidationError>();

            // The empty-name and invalid-name checks exclude each other, so a blank name yields
            // one error, not two.
            if (string.IsNullOrEmpty(VariableName))
            {
                errors.Add(new ValidationError(Resource.Message_Validate_VariableName_Empty));
            }
            else if (!NamingRules.VerifyParamName(VariableName))
            {
                errors.Add(new ValidationError(string.Format(Resource.Message_Validate_Variable_InvalidName, VariableName)));
            }

            if (string.IsNullOrEmpty(VariableType))
            {
                errors.Add(new ValidationError(Resource.Message_Validate_VariableType_Undefined));
            }

            // Type compatibility is checked only when both a default and a type exist. With no
            // type, the undefined-type error above already covers the case.
            if (DefaultValue != null && !string.IsNullOrEmpty(VariableType))
            {
                // VariableType holds a display name, not a CLR type name, so it is first resolved
                // through the parameter type register.
                Type type = ParameterTypeRegister.GetDataTypeByDisplayName(VariableType);

                if (!TypeHelper.AreTypesCompatible(DefaultValue.ArgumentType, type))
                {
                    errors.Add(new ValidationError(Resource.Message_Validate_DefaultValue_Type_Error, false, "DefaultValue"));
                }
            }

            // Default Value
            if (DefaultValue != null)
            {
                // Collects the point and link names valid at this activity's position in the code
                // path tree. They are used to find geometry names used inside the default
                // expression.
                var pointNames = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, true);
                var linkNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);
                System.Collections.ObjectModel.Collection<string> defaultValueStrings = new System.Collections.ObjectModel.Collection<string>();
                // Only double and int defaults are scanned. Any other argument type leaves the
                // list empty and produces no geometry-name error.
                if (DefaultValue.ArgumentType == typeof(double))
                {
                    defaultValueStrings = this.ValidateGeometryNameInExpression(DefaultValue as InArgument<double>, pointNames, linkNames);
                }
                else if (DefaultValue.ArgumentType == typeof(int))
                {
                    defaultValueStrings = this.ValidateGeometryNameInExpression(DefaultValue as InArgument<int>, pointNames, linkNames);
                }

                string defaultValueString = string.Empty;

                // Joins the reported names with commas into a single error message, so P1 and L3
                // become "P1,L3".
                foreach (string str in defaultValueStrings)
                {
                    if (!string.IsNullOrEmpty(defaultValueString))
                    {
                        defaultValueString += ",";
                    }

                    defaultValueString += str;
                }

                if (!string.IsNullOrEmpty(defaultValueString))
                {
                    string error = string.Format(Resource.Message_Validate_GeometryName, Resource.DisplayName_DefaultValue, defaultValueString);
                    errors.Add(new ValidationError(error, false, Resource.DisplayName_VariableValue));
                }
            }
            else
            {
                // With no default there is nothing to scan, so the only error added here is the
                // no-default message.
                errors.Add(new ValidationError(Resource.Message_Validate_Variable_NoDefaultValue));
            }

            return errors;
        }

        [CustomCategory(typeof(Resource), "Category_Variable", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_VariableName", 1)]
        [RequiredArgument]
        [VariableDepend]
        public string VariableName 
        {
            get
            {
                return _variableName;
            }

            set
            {
                // The comparison is ordinal, so only a real change, including a change of case,
                // overwrites the old name. Assigning the same value keeps the earlier old name.
                if (string.Compare(_variableName, value, StringComparison.Ordinal) != 0)
                {
                    _oldVariableName = _variableName;
                    _variableName = value;
                }
            }
        }

        [Browsable(false)]
        public string OldVariableName
        {
            get { return _oldVariableName; }
            set { _oldVariableName = value; }
        }

        [Browsable(false)]
        public OutArgument Variable { get; set; }

        [CustomCategory(typeof(Resource), "Category_Variable", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_VariableType", 2)]
        [Editor(typeof(VariableTypeComboBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [VariableDepend]
        public string VariableType 
        { 
            get
            {
                return _variableType;
            }

            set
            {
                // Unlike VariableName, the old type is overwritten on every assignment, so setting
                // the same type twice makes OldVariableType equal VariableType.
                _oldVariableType = _variableType;
                _variableType = value;
            }
        }

        [Browsable(false)]
        public string OldVariableType
        {
            get { return _oldVariableType; }
        }

        [CustomCategory(typeof(Resource), "Category_Variable", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DefaultValue", 3)]
        [RequiredArgument]
        [VariableDepend]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument DefaultValue { get; set; }

        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        private void InternalExecute(CodeActivityContext context)
        {
            // The activity writes a value only when both the default and the target argument are
            // bound; otherwise it does nothing.
            if (DefaultValue != null && Variable != null)
            {
                object value = DefaultValue.Get(context);

                // Values implementing ITypeInfo are converted to a double through BaseTypeInfo
                // before storing, so the variable receives a plain number.
                if (value is ITypeInfo)
                {
                    value = (double)(value as BaseTypeInfo);
                }

                Variable.Set(context, value);
            }
        }

        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            // Base metadata is gathered first, and SetArgumentsCollection below then replaces the
            // argument list with the four arguments built here.
            base.CacheMetadata(metadata);
            if (DefaultValue != null)
            {
                System.Collections.ObjectModel.Collection<RuntimeArgument> arguments = new System.Collections.ObjectModel.Collection<RuntimeArgument>();

                // Each runtime argument falls back to double when its source argument is null, so
                // a declared type is always available for binding.
                Type outType = typeof(double);
                if (Variable != null)
                {
                    outType = Variable.ArgumentType;
                }

                // The out argument is not marked required, whereas Value, SubassemblyRunMode and
                // SubassemblyErrorCenter below are.
                RuntimeArgument newArgument = new RuntimeArgument("Variable", outType, ArgumentDirection.Out, false);
                metadata.Bind(Variable, newArgument);

                Type valueType = typeof(double);
                if (DefaultValue != null)
                {
                    valueType = DefaultValue.ArgumentType;
                }

                RuntimeArgument valueArgument = new RuntimeArgument("Value", valueType, ArgumentDirection.In, true);
                metadata.Bind(DefaultValue, valueArgument);

                Type modeType = typeof(double);
                if (this.SubassemblyRunMode != null)
                {
                    modeType = this.SubassemblyRunMode.ArgumentType;
                }

                RuntimeArgument modeArgument = new RuntimeArgument("SubassemblyRunMode", modeType, ArgumentDirection.InOut, true);
                metadata.Bind(this.SubassemblyRunMode, modeArgument);

                Type centerType = typeof(double);
                if (this.SubassemblyErrorCenter != null)
                {
                    centerType = this.SubassemblyErrorCenter.ArgumentType;
                }

                RuntimeArgument centerArgument = new RuntimeArgument("SubassemblyErrorCenter", centerType, ArgumentDirection.InOut, true);
                metadata.Bind(this.SubassemblyErrorCenter, centerArgument);

                arguments.Add(valueArgument);
                arguments.Add(newArgument);
                arguments.Add(modeArgument);
                arguments.Add(centerArgument);

                metadata.SetArgumentsCollection(arguments);
            }
        }

        /// <summary>
        /// Clears only the current name. OldVariableName and the type fields are left unchanged.
        /// </summary>
        public void ClearVariableName()
        {
            _variableName = string.Empty;
        }
    }
}
