/*
 * Assigns a value to a workflow variable chosen in the designer, with types taken from whatever
 * arguments are bound. Design-time validation looks inside a double or int value expression for
 * geometry names that the code path tree does not know. Execution copies the evaluated value into
 * the variable, turning geometry type info into a double first. Both arguments are untyped, so
 * CacheMetadata builds the runtime argument list itself, picks each type from the bound argument,
 * and rejects value and variable types that do not match.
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
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
	[Designer(typeof(SetVariableDesigner))]
	[SetVariableValueAutoNumbering]
	[ToolboxBitmap(typeof(SetVariableValue), "Resources.Icons.set_variable_toolbox.ico")]
	public class SetVariableValue : CustomActivity
	{
		public override List<ValidationError> SubValidateInDesigntime(int activityId)
		{
			// Starts with an empty list, not the base class's errors. With no value bound there is
			// nothing to check, so it returns no errors.
			List<ValidationError> validationErrors = new List<ValidationError>();

			if (this.VariableValue == null)
			{
				return validationErrors;
			}

			// The point names include those allowed by the true flag, and link names are also
			// accepted inside the expression.
			var valuePool = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, true);
			var validLinks = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);

			Collection<string> invalidPointNames = new Collection<string>();
			// Only double and int expressions are scanned. Any other argument type leaves the
			// collection empty and produces no error.
			if (VariableValue.ArgumentType == typeof(double))
			{
				// variable type could also be double
				invalidPointNames = DesigntimeValidationExtension.ValidateGeometryNameInExpression<double>(this, VariableValue as InArgument<double>, valuePool, validLinks);
			}
			else if (VariableValue.ArgumentType == typeof(int))
			{
				invalidPointNames = DesigntimeValidationExtension.ValidateGeometryNameInExpression<int>(this, VariableValue as InArgument<int>, valuePool, validLinks);
			}

			string invalidName = string.Empty;
			// Joins the bad names with commas for one message; for example, P1 and P9 give
			// "P1,P9".
			foreach (var name in invalidPointNames)
			{
				if (!string.IsNullOrEmpty(invalidName))
					invalidName += ",";
				invalidName += name;
			}

			if (!string.IsNullOrEmpty(invalidName))
			{
				string displayName = string.Format(Resource.Message_Validate_GeometryName, Resource.DisplayName_DeltaXAndDeltaY_DeltaX, invalidName);
				// A single error against the value property covers every bad name found.
				validationErrors.Add(new ValidationError(displayName, false, Resource.DisplayName_VariableValue));
			}

			return validationErrors;
		}

		[CustomCategory(typeof(Resource), nameof(Resource.Category_General), 2)]
		[CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_VariableName), 1)]
		[RequiredArgument]
		[SetVariableValueDepend]
		[Editor(typeof(RootFlowChartVariablesCombobox), typeof(PropertyValueEditor))]
		public OutArgument VariableName { get; set; }

		[CustomCategory(typeof(Resource), nameof(Resource.Category_General), 2)]
		[CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_VariableValue), 2)]
		[RequiredArgument]
		[CanReferParameterName]
		[CanReferVariableName]
		[SetVariableValueDepend]
		public InArgument VariableValue { get; set; }

		protected override void LayoutExecute(CodeActivityContext context)
		{
			InternalExecute(context);
		}

		protected override void RoadwayExecute(CodeActivityContext context)
		{
			InternalExecute(context);
		}

		/// <summary>
		/// Executes the logic using the parameters within specified context and writes result to output argument
		/// </summary>
		/// <param name="context">Execution context</param>
		private void InternalExecute(CodeActivityContext context)
		{
			var variableValue = this.VariableValue.Get(context);

			if (variableValue is ITypeInfo)
			{
				// a hack. There is not an automatic conversion from IBaseTypeInfo to double
				variableValue = (double)(variableValue as BaseTypeInfo);
			}
			// The out argument receives the value as an object, so its run-time type must suit the
			// variable's type checked in CacheMetadata.
			VariableName.Set(context, variableValue);
		}

		protected override void CacheMetadata(CodeActivityMetadata metadata)
		{
			base.CacheMetadata(metadata);

			// SetArgumentsCollection below replaces the arguments registered so far, so every
			// argument the activity needs, including run mode and error center, is listed here.
			Collection<RuntimeArgument> coll = new Collection<RuntimeArgument>();

			// With no value bound, the runtime argument falls back to double. The other three
			// arguments use the same default.
			Type valueType = typeof(double);
			if (VariableValue != null)
			{
				valueType = VariableValue.ArgumentType;
			}

			// The final true marks each runtime argument as required, in line with the
			// RequiredArgument attributes.
			RuntimeArgument inArg = new RuntimeArgument("Value", valueType, ArgumentDirection.In, true);
			metadata.Bind(VariableValue, inArg);

			Type varType = typeof(double);
			if (VariableName != null)
			{
				varType = VariableName.ArgumentType;
			}
			RuntimeArgument outArg = new RuntimeArgument("VaribaleName", varType, ArgumentDirection.Out, true);
			metadata.Bind(VariableName, outArg);

			Type runModeType = typeof(double);
			if (SubassemblyRunMode != null)
			{
				runModeType = SubassemblyRunMode.ArgumentType;
			}
			RuntimeArgument runModeArg = new RuntimeArgument("SubassemblyRunMode", runModeType, ArgumentDirection.InOut, true);
			metadata.Bind(SubassemblyRunMode, runModeArg);

			Type errorCenterType = typeof(double);
			if (SubassemblyErrorCenter != null)
			{
				errorCenterType = SubassemblyErrorCenter.ArgumentType;
			}
			RuntimeArgument errorCenterArg = new RuntimeArgument("SubassemblyErrorCenter", errorCenterType, ArgumentDirection.InOut, true);
			metadata.Bind(SubassemblyErrorCenter, errorCenterArg);

			// The order here is the order of the collection handed to the metadata.
			coll.Add(inArg);
			coll.Add(outArg);
			coll.Add(runModeArg);
			coll.Add(errorCenterArg);

			metadata.SetArgumentsCollection(coll);

			// Checked only when both ends are bound, so an unfinished activity in the designer
			// gets no type error. The error is tied to VariableValue.
			if (VariableValue != null && VariableName != null && !TypeHelper.AreTypesCompatible(VariableValue.ArgumentType, VariableName.ArgumentType))
			{
				metadata.AddValidationError(new ValidationError(Resource.Message_Validate_VariableType_Error, false, "VariableValue"));
			}
		}
	}
}
