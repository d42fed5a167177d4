/*
 * Copies an input value into an output parameter. Type-info wrappers are unwrapped to a double,
 * and the value is turned into a Grade or Slope when the output parameter has that type. Both run
 * modes do the same thing. Because both arguments are untyped, CacheMetadata binds the runtime
 * arguments by hand, taking their types from the assigned arguments and falling back to double,
 * and it reports an error when the input and output types are incompatible.
 */
using System;
using System.Activities;
using System.Activities.Presentation.Model;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary;
using Resource = Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities.Presentation.PropertyEditing;
using System.Collections.ObjectModel;
using System.Activities.Validation;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(SetOutputParameterValueDesigner))]
	[SetOutputParameterValueAutoNumbering]
    [ToolboxBitmap(typeof(SetVariableValue), "Resources.Icons.set_output_param_toolbox.ico")]
    public class SetOutputParameterValue : CustomActivity
    {
        [CustomCategory(typeof(Resource), "Category_General", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_OutputParammeter", 1)]
        [RequiredArgument]
        [CanReferParameterName]
        [SetOutputDependence]
        [Editor(typeof(OutputParameterComboBox), typeof(PropertyValueEditor))]
        public OutArgument OutputParammeter { get; set; }

        [CustomCategory(typeof(Resource), "Category_General", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_OutputParammeter_Value", 2)]
        [RequiredArgument]
        [CanReferParameterName]
		[CanReferVariableName]
		[SetOutputDependence]
		public InArgument Value { get; set; }

        /// <summary>
        /// Layout and roadway runs behave the same.
        /// </summary>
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
            var value = Value.Get(context);
            
            if (value is ITypeInfo)
            {
                // A type-info value is reduced to its double through the explicit conversion on
                // BaseTypeInfo.
                value = (double)(value as BaseTypeInfo);
            }
            // Grade and Slope outputs are built from the double. For example, 0.02 sent to an
            // OutArgument<Slope> becomes (Slope)0.02. Any other output type receives the value as
            // it is.
            if (OutputParammeter is OutArgument<Grade>)
            {
                value = (Grade)Convert.ToDouble(value);
            }
            else if (OutputParammeter is OutArgument<Slope>)
            {
                value = (Slope)Convert.ToDouble(value);
            }
            OutputParammeter.Set(context, value);
        }

        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            base.CacheMetadata(metadata);

            // The four arguments bound below become the activity's whole argument list through
            // SetArgumentsCollection at the end.
            Collection<RuntimeArgument> arguments = new Collection<RuntimeArgument>();
            //value
            Type valueType = typeof(double);
            if (Value != null)
            {
                valueType = Value.ArgumentType;
            }
            // The final true marks the argument as required; its type falls back to double when
            // Value is unassigned.
            RuntimeArgument valueRTArg = new RuntimeArgument("Value", valueType, ArgumentDirection.In, true);
            metadata.Bind(Value, valueRTArg);
            //output parameter
            Type outputParameterType = typeof(double);
            if (OutputParammeter != null)
            {
                outputParameterType = OutputParammeter.ArgumentType;
            }
            RuntimeArgument outRTArg = new RuntimeArgument("OutputParammeter", outputParameterType, ArgumentDirection.Out, true);
            metadata.Bind(OutputParammeter, outRTArg);
            //subassemblyRunMode
			Type subassemblyRunMode = typeof(double);
			if (SubassemblyRunMode != null)
			{
				subassemblyRunMode = SubassemblyRunMode.ArgumentType;
			}
			RuntimeArgument subassemblyRunModeRTArg = new RuntimeArgument("SubassemblyRunMode", subassemblyRunMode, ArgumentDirection.InOut, true);
			metadata.Bind(SubassemblyRunMode, subassemblyRunModeRTArg);
            //subassemblyErrorCenter
			Type subassemblyErrorCenterType = typeof(double);
			if (SubassemblyErrorCenter != null)
			{
				subassemblyErrorCenterType = SubassemblyErrorCenter.ArgumentType;
			}
			RuntimeArgument subassemblyErrorCengerRTArg = new RuntimeArgument("SubassemblyErrorCenter", subassemblyErrorCenterType, ArgumentDirection.InOut, true);
			metadata.Bind(SubassemblyErrorCenter, subassemblyErrorCengerRTArg);


            arguments.Add(valueRTArg);
            arguments.Add(outRTArg);
			arguments.Add(subassemblyRunModeRTArg);
			arguments.Add(subassemblyErrorCengerRTArg);
			metadata.SetArgumentsCollection(arguments);
			// Compatibility is checked only when both arguments are assigned. A mismatch is an
			// error rather than a warning and carries DisplayName as its property name.
			if (Value != null && OutputParammeter != null)
            {
                if (!TypeHelper.AreTypesCompatible(Value.ArgumentType, OutputParammeter.ArgumentType))
                {
                    metadata.AddValidationError(new ValidationError(Resource.Message_Validate_OutputParameter_Type_Error, false, DisplayName));
                }
            }

        }
    }
}
