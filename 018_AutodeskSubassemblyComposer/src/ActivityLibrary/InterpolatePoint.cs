/*
 * Point rule that places a new point on the line from a given start point toward a named
 * destination point, at a fraction set by a numeric argument. Its two arguments are stored in the
 * base class's property store and reached through their getters and setters. The constructor sets
 * their defaults before calling Init. Layout and roadway execution share one path. Design-time
 * validation checks the destination name and keeps geometry names out of the fraction expression.
 */
using System.Activities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq.Expressions;

using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Resource = Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
	internal class InterpolatePoint : CreationRuleBase, IPointRule
	{
		[CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_InterpolatePoint_DestPoint", 2)]
		[Editor(typeof(PointComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		[CanReferGeometryName]
		public InArgument<string> DestPoint {
			// The value is held in the base class store under the key that PropertyName derives
			// from the lambda. The as cast gives null if the stored object is of another type.
			get { return GetPropertyValue(this.PropertyName(p => p.DestPoint)) as InArgument<string>; }
			set { SetPropertyValue(this.PropertyName(p => p.DestPoint), value); }
		}

		[CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_InterpolatePoint_Parameter", 3)]
		[RequiredArgument]
		[CanReferParameterName]
		[CanReferVariableName]
		public InArgument<double> InterpolateParam {
			get { return GetPropertyValue(this.PropertyName(p => p.InterpolateParam)) as InArgument<double>; }
			set { SetPropertyValue(this.PropertyName(p => p.InterpolateParam), value); }
		}

		public InterpolatePoint()
		{
			DestPoint = new InArgument<string>();
			// Init runs only after both arguments hold defaults; the fraction starts at 0.5.
			InterpolateParam = new InArgument<double>(0.5);

			Init();
		}

		public Point LayoutExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
		{
			return InternalExecute(context, geom, fromPoint, side, recordError);
		}

		public Point RoadwayExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
		{
			return InternalExecute(context, geom, fromPoint, side, recordError);
		}

		/// <summary>
		/// An unknown, non-empty destination name records an error and returns null. An empty name
		/// falls back to the origin (0, 0), so with no destination the point is placed between
		/// fromPoint and the origin.
		/// </summary>
		private Point InternalExecute(CodeActivityContext context, Geometry geom, Point fromPoint, int side, IRecordError recordError)
		{
			string toPointName = context.GetValue<string>(DestPoint);
			Point toPoint = geom.GetPoint(toPointName);
			if (toPoint == null)
			{
				if (!string.IsNullOrEmpty(toPointName))
				{
					string errStr = string.Format(Resource.ErrorHandling_CreatePoint_TargetPointNotFound, toPointName);
					recordError.RecordErrorInfo(context, ErrorLevel.Error, errStr);
					return null;
				}
				else
				{
					toPoint = new Point(0, 0);
				}
			}

			// No range check is made here, so values below 0 or above 1 reach
			// GeometryUtility.InterpolatePoint as they are.
			double t = context.GetValue<double>(InterpolateParam);
			return GeometryUtility.InterpolatePoint(fromPoint, toPoint, t);
		}

		public override List<System.Activities.Validation.ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
		{
			List<System.Activities.Validation.ValidationError> errList = new List<System.Activities.Validation.ValidationError>();

			if (!validate.PointArgumentValidate(DestPoint, validPointNames))
			{
				string msg = string.Format(Resource.Message_Validate_Invalid_Value, Resource.DisplayName_FromPoint);
				errList.Add(new System.Activities.Validation.ValidationError(msg, false, "FromPoint"));
			}

			//"Parameter" argument of "Interpolate Point (Improve)" Rule should not contain any Geometry Name token
			Collection<string> upperCasePointNames = null;
			Collection<string> upperCaseLinkNames = null;

			// Both collections start as null and are passed by ref so the helper can fill them
			// before the expression check reads them.
			geometryNamesUppCase(validPointNames, validLinkNames, ref upperCasePointNames, ref upperCaseLinkNames);
			validateGeometryNameInExpression(validate, upperCasePointNames, upperCaseLinkNames, InterpolateParam, Resource.DisplayName_InterpolatePoint_Parameter, errList);

			return errList;
		}
	}
}
