/*
 * Marks an existing point of the subassembly geometry under a given name. At design time it checks
 * the chosen point name against the point names that the code path tree reports as valid for this
 * activity. At run time, layout and roadway modes share one routine that finds the point in the
 * shared geometry and passes it, with the mark name, to the geometry's mark point manager.
 * Run-time problems are recorded as warnings and end the step instead of throwing.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
	[Designer(typeof(SetMarkPointDesigner))]
	[SetMarkPointAutoNumbering]
	[ToolboxBitmap(typeof(SetMarkPointActivity), "Resources.Icons.set_mark_point_toolbox.ico")]
	public class SetMarkPointActivity : CustomActivity
	{
		public override List<ValidationError> SubValidateInDesigntime(int activityId)
		{
			// Starts from the base class's errors, so this check adds to them rather than
			// replacing them.
			List<ValidationError> validationErrors = base.SubValidateInDesigntime(activityId);

			var valuePool = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, false);

			// A rejected value becomes an error (isWarning is false) tied to the PointNumber
			// property, so the designer flags that field.
			if (!DesigntimeValidationExtension.PointArgumentValidate(this, PointNumber, valuePool))
			{
				string displayName = string.Format(Resource.Message_Validate_Invalid_Value, Resource.DisplayName_SetMarkPoint_PointName);
				validationErrors.Add(new ValidationError(displayName, false, "PointNumber"));
			}

			return validationErrors;
		}

		[RequiredArgument]
		[CustomCategory(typeof(Resource), nameof(Resource.Category_General), 2)]
		[CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_SetMarkPoint_PointName), 1)]
		[Editor(typeof(PropertyEditor.PointComboBox), typeof(PropertyValueEditor))]
		public InArgument<string> PointNumber { get; set; }

		[CustomCategory(typeof(Resource), nameof(Resource.Category_General), 2)]
		[CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_SetMarkPoint_MarkName), 2)]
		[RequiredArgument]
		[CanReferParameterName]
		[CanReferVariableName]
		public InArgument<string> MarkName { get; set; }

		/// <summary>
		/// Hidden from the property grid; it is in-out because the mark is stored in this
		/// geometry's mark point manager.
		/// </summary>
		[RequiredArgument]
		[Browsable(false)]
		public InOutArgument<Geometry> Geometry { get; set; }

		protected override void LayoutExecute(CodeActivityContext context)
		{
			InternalExecute(context);
		}

		protected override void RoadwayExecute(CodeActivityContext context)
		{
			InternalExecute(context);
		}

		/// <summary>
		/// Executes the logic to set mark point and writes result to output argument
		/// </summary>
		/// <param name="context">Execution context</param>
		private void InternalExecute(CodeActivityContext context)
		{
			var geometry = context.GetValue(this.Geometry);
			var pointName = context.GetValue(this.PointNumber);
			var markName = context.GetValue(this.MarkName);

			// The lookup runs before the mark name check, so when both the name and the point are
			// bad, only the empty-name warning is reported.
			var point = geometry.GetPoint(pointName);

			if (string.IsNullOrEmpty(markName))
			{
				RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_SetMarkPoint_NoName);
				return;
			}

			if (point == null)
			{
				RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_SetMarkPoint_PointNotExist);
				return;
			}

			// A false result from the manager becomes a warning. Nothing else is written back,
			// because the geometry argument carries the result.
			bool setResult = geometry.MarkPointManager.SetMarkPoint(markName, point);
			if (!setResult)
			{
				RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_SetMarkPoint_Failed);
				return;
			}
		}

		protected override void CacheMetadata(CodeActivityMetadata metadata)
		{
			base.CacheMetadata(metadata);
		}
	}
}
