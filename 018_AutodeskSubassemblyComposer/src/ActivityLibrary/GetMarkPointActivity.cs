/*
 * Adds one named point to the subassembly geometry, either at a stored mark or at a preview
 * position built from a from-point, an offset and an elevation delta. Layout mode always uses the
 * preview position. Roadway mode looks the mark up by MarkName and falls back to the preview
 * position with a warning when it is missing. Both paths then stamp the activity id, point number,
 * codes and auxiliary flag before appending the point to geometry.Points. Property values live in
 * a shared collection keyed by property name. The PointNumber setter and its change callback
 * cooperate through _pointNumber so that renames are reported with old and new values.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(ActivityDesigner.GetMarkPointDesigner))]
    [GetMarkPointAutoNumbering]
    [System.Drawing.ToolboxBitmap(typeof(GetMarkPointActivity), "Resources.Icons.get_mark_point_toolbox.ico")]
    public class GetMarkPointActivity : SubassemblyActivity
    {

        /// <summary>
        /// Holds the PointNumber argument seen before the latest change, so PointNumberOnChanged
        /// can pass it on as the old name.
        /// </summary>
        protected InArgument<string> _pointNumber;

        /// <inheritdoc/>
        public override List<ValidationError> SubValidateInDesigntime(int activityId)
        {
            // The base class's errors are extended here and returned as one list.
            var validationErrors = base.SubValidateInDesigntime(activityId);

            // 1. validate point name conflict
            var pointNameConflicted = (PointNumber.Expression as Literal<string>).Value;
            // A false result means the name conflicts with another geometry name in the code path
            // tree for this activity id. The error is tied to PointNumber and is flagged as an
            // error, not a warning.
            if (!GeomertyNameCheckHelper.Execute(ActivityDesigntime.Instance.CodePathTree, pointNameConflicted, activityId))
            {
                validationErrors.Add(new ValidationError(Resource.Message_Validate_Duplicate_Name, false, nameof(PointNumber)));
            }

            // The origin is not offered as the preview start point.
            var availablePoints = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, includeOrigin: false);

            // 2. validate the point argument to make sure it is valid
            if (!this.PointArgumentValidate(PrevFromPoint, availablePoints))
            {
                var message = string.Format(Resource.Message_Validate_Invalid_Value, Resource.DisplayName_SetMarkPoint_PointName);
                validationErrors.Add(new ValidationError(message, false, "PreviewFromPoint"));
            }

            return validationErrors;
        }

        public GetMarkPointActivity() : base()
        {
            // Registers PointNumberOnChanged as the change callback for PointNumber. The preview
            // offset and elevation start as literal zeros so their required arguments are
            // satisfied on a new activity.
            PropertyCollection_Set(this.PropertyName(p => p.PointNumber), null, PointNumberOnChanged);
            PrevOffset = 0;
            PrevDeltaElevation = 0;
        }

        /// <summary>
        /// The mark name
        /// </summary>
        [RequiredArgument]
        [CanReferParameterName]
        [CustomCategory(typeof(Resource), nameof(Resource.Category_General), 1)]
        [CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_GetMarkPoint_MarkName), 2)]
        public new InArgument<string> MarkName
        {
            // Hides the base member with new but is stored in the same collection under its own
            // property name.
            get { return PropertyCollection_Get(this.PropertyName(p => p.MarkName)) as InArgument<string>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.MarkName), value, null); }
        }

        /// <summary>
        /// The name of the point in the point list
        /// </summary>
        [CustomCategory(typeof(Resource), nameof(Resource.Category_Point), 2)]
        [CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_PointNumber), 3)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [PointAutoNumbering]
        public InArgument<string> PointNumber
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.PointNumber)) as InArgument<string>; }
            set
            {
                // Snapshots the current argument before overwriting it, so _pointNumber keeps the
                // previous name when the change callback runs.
                _pointNumber = PropertyCollection_Get(this.PropertyName(p => p.PointNumber)) as InArgument<string>;
                PropertyCollection_Set(this.PropertyName(p => p.PointNumber), value, null);
            }
        }


        protected void PointNumberOnChanged(object value)
        {
            // Ignores null and a reassignment of the same argument instance, so only real changes
            // raise a rename.
            if (value == null) { return; }
            if (value == _pointNumber) { return; }
            var oldVal = _pointNumber;
            _pointNumber = value as InArgument<string>;
            // For example, renaming from "P1" to "P2" passes the P1 argument as old and the P2
            // argument as new, after _pointNumber has advanced to P2.
            OnGeometryNameChanged(this.PropertyName(p => p.PointNumber), oldVal, _pointNumber);
        }

        /// <summary>
        /// The list of point codes for this point
        /// </summary>
        [CustomCategory(typeof(Resource), nameof(Resource.Category_Point), 2)]
        [CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_PointCodes), 2)]
        [Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferPointCodeName]
        public List<InArgument<string>> PointCodes
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.PointCodes)) as List<InArgument<string>>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.PointCodes), value, null); }

        }

        /// <summary>
        /// The from point used for preview
        /// </summary>
        [CustomCategory(typeof(Resource), nameof(Resource.Category_Preview), 3)]
        [CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_FromPoint), 1)]
        [Editor(typeof(PointComboBox), typeof(PropertyValueEditor))]
        [CanReferGeometryName]
        [CanReferVariableName]
        public InArgument<string> PrevFromPoint
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.PrevFromPoint)) as InArgument<string>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.PrevFromPoint), value, null); }
        }

        /// <summary>
        /// The offset used for preview
        /// </summary>
        [RequiredArgument]
        [CustomCategory(typeof(Resource), nameof(Resource.Category_Preview), 3)]
        [CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_DeltaXAndDeltaY_DeltaX), 2)]
        [CanReferParameterName]
        [CanReferVariableName]
        public InArgument<double> PrevOffset
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.PrevOffset)) as InArgument<double>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.PrevOffset), value, null); }
        }

        /// <summary>
        /// The elevation delta used for preview
        /// </summary>
        [RequiredArgument]
        [CustomCategory(typeof(Resource), nameof(Resource.Category_Preview), 3)]
        [CustomDisplayName(typeof(Resource), nameof(Resource.DisplayName_DeltaXAndDeltaY_DeltaY), 3)]
        [CanReferParameterName]
        public InArgument<double> PrevDeltaElevation
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.PrevDeltaElevation)) as InArgument<double>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.PrevDeltaElevation), value, null); }
        }

        /// <summary>
        /// Gets or sets the side used for calculate the X offset.
        /// </summary>
        [Browsable(false)]
        public InArgument<int> Side
        {
            // GetPreviewPoint compares this with SASide.Left to decide whether the preview offset
            // is negated.
            get { return PropertyCollection_Get(this.PropertyName(p => p.Side)) as InArgument<int>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.Side), value, null); }
        }

        /// <inheritdoc/>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            var geometry = context.GetValue(Geometry);
            var markName = context.GetValue(MarkName);
            var runMode = context.GetValue(SubassemblyRunMode);

            // it is not an actual get operation,
            // so the preview point is used here
            var point = GetPreviewPoint(context);

            // The same stamping is repeated in RoadwayExecute, so both modes produce points with
            // identical identifying fields.
            point.ActivityId = context.GetValue(ActivityId);
            point.GeometryId = context.GetValue(PointNumber);
            point.Codes = GetCodes(context, PointCodes);
            // Stays false here but is true in the auxiliary subclass.
            point.IsAuxiliary = IsCreatingAux;

            // The display name is copied only when the designer singleton exists, which is the
            // design-time host.
            if (ActivityDesigntime.Instance is not null)
            {
                point.DisplayName = DisplayName;
            }

            geometry.Points.Add(point);
        }

        /// <inheritdoc/>
        protected override void RoadwayExecute(CodeActivityContext context)
        {
            var geometry = context.GetValue(Geometry);
            var markName = context.GetValue(MarkName);

            // Reads the point previously stored under this mark name. The result is null when no
            // mark with that name exists.
            var point = geometry.MarkPointManager.GetMarkPoint(markName);

            if (point is null)
            {
                // A missing mark is logged as a warning, not a failure. The preview position
                // stands in so a point with this number is still added.
                RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_GetMarkPoint_NotExist);
                point = GetPreviewPoint(context);
            }

            point.ActivityId = context.GetValue(ActivityId);
            point.GeometryId = context.GetValue(PointNumber);
            point.Codes = GetCodes(context, PointCodes);
            point.IsAuxiliary = IsCreatingAux;

            if (ActivityDesigntime.Instance is not null)
            {
                point.DisplayName = DisplayName;
            }

            geometry.Points.Add(point);
        }

        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            // The base class registers its own arguments first, then the point code arguments are
            // added.
            base.CacheMetadata(metadata);

            // Each entry in PointCodes is a separate InArgument held in a list, so it is bound
            // here explicitly before GetCodes reads it at execution.
            BindCodeArguments(metadata, PointCodes, this.PropertyName(p => p.PointCodes));
            ValidateCodeArguments(metadata, PointCodes);
        }

        protected Point GetPreviewPoint(CodeActivityContext context)
        {
            // An unknown or empty from-point name falls back to the origin (0, 0).
            var prevFromPoint = context.GetValue(Geometry)
                .GetPoint(context.GetValue(PrevFromPoint)) ?? new Point(0, 0);

            // preview only run at design time, use the direcly value
            var offsetVal = 0.0;
            // A null argument or one without an expression leaves the offset at 0. The sign flips
            // for the left side: an offset of 2.5 with Side Left gives -2.5.
            if (PrevOffset is not null && PrevOffset.Expression is not null)
            {
                var offsetSign = context.GetValue(Side) == (int)SASide.Left ? -1 : 1;
                offsetVal = context.GetValue(PrevOffset) * offsetSign;
            }

            // preview only run at design time, use the direcly value
            var deltaElvVal = 0.0;
            // Like the offset, the elevation delta stays 0 unless an expression is present. It is
            // never sign-adjusted.
            if (PrevDeltaElevation is not null && PrevDeltaElevation.Expression is not null)
            {
                deltaElvVal = context.GetValue(PrevDeltaElevation);
            }

            // X moves horizontally and Y moves in elevation. For example, a from-point (10, 5)
            // with a left offset of 2.5 and a delta of 1 gives (7.5, 6).
            return new Point(prevFromPoint.X + offsetVal, prevFromPoint.Y + deltaElvVal);
        }
    }
}
