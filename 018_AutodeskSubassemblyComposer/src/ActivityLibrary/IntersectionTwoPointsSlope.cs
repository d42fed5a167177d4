/*
 * Intersection rule that finds where two rays meet, each starting at a named point and running at
 * a given slope. Execute resolves both points and turns the slopes into angles. It mirrors the
 * angles for side -1 and for each reverse flag, then asks GeometryFactory.LinkIntersection for the
 * crossing. It retries with extension only when the plain attempt finds nothing and an extend flag
 * is set. The eight arguments are kept in the base class's property store through their getters
 * and setters, and the constructor gives each one a literal default before Init. Design-time
 * validation keeps point and link names out of the two slope expressions.
 */
using System.Activities;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;

using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Resource = Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
	internal class IntersectionTwoPointsSlope : CreationRuleBase, IIntersectionRule
	{
		[CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_IntersectionTwoPointsSlope_Point1", 2)]
		[Editor(typeof(PointComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		[RequiredArgument]
		[CanReferGeometryName]
		public InArgument<string> IntersectionTwoPointsSlope_Point1 {
			// Every argument below reads from and writes to the base class store under the key
			// PropertyName takes from the lambda. The as cast returns null if the stored object
			// has a different type.
			get { return GetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_Point1)) as InArgument<string>; }
			set { SetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_Point1), value); }
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_IntersectionTwoPointsSlope_Slope1", 3)]
		[Editor(typeof(TypeInfoTextBox<Grade>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		[RequiredArgument]
		[CanReferParameterName]
		[CanReferVariableName]
		public InArgument<double> IntersectionTwoPointsSlope_Slope1 {
			// The slope is a ratio, not an angle. Execute converts it with Math.Atan, so 0.02
			// becomes about 0.02 rad and 1 becomes about 0.785 rad (45 degrees).
			get { return GetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_Slope1)) as InArgument<double>; }
			set { SetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_Slope1), value); }
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_IntersectionTwoPointsSlope_Point2", 4)]
		[Editor(typeof(PointComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		[RequiredArgument]
		[CanReferGeometryName]
		public InArgument<string> IntersectionTwoPointsSlope_Point2 {
			get { return GetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_Point2)) as InArgument<string>; }
			set { SetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_Point2), value); }
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_IntersectionTwoPointsSlope_Slope2", 5)]
		[Editor(typeof(TypeInfoTextBox<Grade>), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		[RequiredArgument]
		[CanReferParameterName]
		[CanReferVariableName]
		public InArgument<double> IntersectionTwoPointsSlope_Slope2 {
			get { return GetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_Slope2)) as InArgument<double>; }
			set { SetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_Slope2), value); }
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_ExtendSlope1", 6)]
		[Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		public InArgument<bool> IntersectionTwoPointsSlope_ExtendSlope1 {
			// Only read when the first, unextended intersection attempt returns no points.
			get { return GetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_ExtendSlope1)) as InArgument<bool>; }
			set { SetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_ExtendSlope1), value); }
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_ExtendSlope2", 7)]
		[Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		public InArgument<bool> IntersectionTwoPointsSlope_ExtendSlope2 {
			get { return GetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_ExtendSlope2)) as InArgument<bool>; }
			set { SetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_ExtendSlope2), value); }
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_ReverseSlope1", 8)]
		[Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		public InArgument<bool> IntersectionTwoPointsSlope_ReverseSlope1 {
			// Mirrors the first slope's angle after any side mirror, so on side -1 a reversed
			// slope is mirrored twice.
			get { return GetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_ReverseSlope1)) as InArgument<bool>; }
			set { SetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_ReverseSlope1), value); }
		}

		[CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
		[CustomDisplayName(typeof(Resource), "DisplayName_ReverseSlope2", 9)]
		[Editor(typeof(InlineCheckBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
		public InArgument<bool> IntersectionTwoPointsSlope_ReverseSlope2 {
			get { return GetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_ReverseSlope2)) as InArgument<bool>; }
			set { SetPropertyValue(this.PropertyName(p => p.IntersectionTwoPointsSlope_ReverseSlope2), value); }
		}

		public IntersectionTwoPointsSlope()
		{
			// Points default to empty names, slopes to 0 and all four flags to false. Init runs
			// only after every argument is set.
			IntersectionTwoPointsSlope_Point1 = new InArgument<string>() { Expression = "" };
			IntersectionTwoPointsSlope_Slope1 = new InArgument<double>() { Expression = 0.0 };
			IntersectionTwoPointsSlope_Point2 = new InArgument<string>() { Expression = "" };
			IntersectionTwoPointsSlope_Slope2 = new InArgument<double>() { Expression = 0.0 };

			IntersectionTwoPointsSlope_ExtendSlope1 = new InArgument<bool>() { Expression = false };
			IntersectionTwoPointsSlope_ExtendSlope2 = new InArgument<bool>() { Expression = false };

			IntersectionTwoPointsSlope_ReverseSlope1 = new InArgument<bool>() { Expression = false };
			IntersectionTwoPointsSlope_ReverseSlope2 = new InArgument<bool>() { Expression = false };

			Init();
		}

		/// <summary>
		/// Records an error and returns null when either name resolves to no point, or when both
		/// resolve to the same Point object. Otherwise it returns the list from LinkIntersection,
		/// which may be empty when the rays do not meet.
		/// </summary>
		public List<Point> Execute(CodeActivityContext context, Geometry geom, int side, IRecordError recordError)
		{
			Point point1 = geom.GetPoint(context.GetValue<string>(IntersectionTwoPointsSlope_Point1));
			if (point1 == null)
			{
				// The argument is read a second time only to put the unresolved name into the
				// message.
				string errStr = string.Format(Resource.ErrorHandling_IntersectionTwoPointsSlope_Point1, context.GetValue<string>(IntersectionTwoPointsSlope_Point1));
				recordError.RecordErrorInfo(context, ErrorLevel.Error, errStr);
				return null;
			}
			Point point2 = geom.GetPoint(context.GetValue<string>(IntersectionTwoPointsSlope_Point2));
			if (point2 == null)
			{
				string errStr = string.Format(Resource.ErrorHandling_IntersectionTwoPointsSlope_Point2, context.GetValue<string>(IntersectionTwoPointsSlope_Point2));
				recordError.RecordErrorInfo(context, ErrorLevel.Error, errStr);
				return null;
			}
			// Compares references, not coordinates. Two names that resolve to one Point object
			// trip this check, while two distinct points at equal coordinates pass on to the
			// intersection.
			if ((object)point1 == (object)point2)
			{
				recordError.RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_IntersectionTwoPointsSlope_SamePoint);
				return null;
			}

			// Math.Atan returns an angle strictly between -pi/2 and pi/2; for example, slope -0.5
			// gives about -0.464 rad.
			double fromAngle = Math.Atan(context.GetValue<double>(this.IntersectionTwoPointsSlope_Slope1));
			double toAngle = Math.Atan(context.GetValue<double>(this.IntersectionTwoPointsSlope_Slope2));

			bool fromExtended = context.GetValue<bool>(this.IntersectionTwoPointsSlope_ExtendSlope1);
			bool toExtended = context.GetValue<bool>(this.IntersectionTwoPointsSlope_ExtendSlope2);

			bool fromReversed = context.GetValue<bool>(this.IntersectionTwoPointsSlope_ReverseSlope1);
			bool toReversed = context.GetValue<bool>(this.IntersectionTwoPointsSlope_ReverseSlope2);

			// Side -1 mirrors both angles with GeometryMath.AngleMirrorByY. Any other side value
			// leaves them as computed.
			if (side == -1)
			{
				fromAngle = GeometryMath.AngleMirrorByY(fromAngle);
				toAngle = GeometryMath.AngleMirrorByY(toAngle);
			}
			if (fromReversed)
			{
				fromAngle = GeometryMath.AngleMirrorByY(fromAngle);
			}
			if (toReversed)
			{
				toAngle = GeometryMath.AngleMirrorByY(toAngle);
			}
			// The first attempt passes false for both extension flags. A non-empty result is
			// returned as it is, even when extend flags are set.
			List<Point> result = GeometryFactory.LinkIntersection(point1, fromAngle, point2, toAngle, false, false);
			// Retries only when nothing was found and at least one extend flag is true, passing
			// each flag for its own ray. The non-short-circuit | on two bools gives the same
			// result as ||.
			if (result.Count == 0 && (fromExtended | toExtended))
			{
				result = GeometryFactory.LinkIntersection(point1, fromAngle, point2, toAngle, fromExtended, toExtended);
			}
			// Either the first list or the retry list, possibly empty; null is returned only on
			// the error paths above.
			return result;
		}

		/// <summary>
		/// Only the two slope arguments are checked here; the point arguments get no check in this
		/// method. errList is passed to each slope check in turn, so the order of entries follows
		/// Slope1 and then Slope2.
		/// </summary>
		public override List<System.Activities.Validation.ValidationError> DesigntimeValidation(IDesigntimeValidate validate, ObservableCollection<string> validPointNames, ObservableCollection<string> validLinkNames)
		{
			List<System.Activities.Validation.ValidationError> errList = new List<System.Activities.Validation.ValidationError>();

			//"Slope" argument of "Intersection Two Points and Slopes (Improved)" Rule should not contain any Geometry Name token
			Collection<string> upperCasePointNames = null;
			Collection<string> upperCaseLinkNames = null;

			geometryNamesUppCase(validPointNames, validLinkNames, ref upperCasePointNames, ref upperCaseLinkNames);
			validateGeometryNameInExpression(validate, upperCasePointNames, upperCaseLinkNames, IntersectionTwoPointsSlope_Slope1, Resource.DisplayName_IntersectionTwoPointsSlope_Slope1, errList);
			validateGeometryNameInExpression(validate, upperCasePointNames, upperCaseLinkNames, IntersectionTwoPointsSlope_Slope2, Resource.DisplayName_IntersectionTwoPointsSlope_Slope2, errList);

			return errList;
		}
	}
}
