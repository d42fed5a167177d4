/*
 * Builds a link between two existing points when the workflow runs, and configures and checks that
 * activity in the designer. At run time, layout and roadway execution both take one path: clamp
 * the increment count, find both named points in the geometry, ask the rule for the chosen
 * CurveType to build the link, orient and tag it, then add the link and its interior points to the
 * geometry. Property values live in the collection behind PropertyCollection_Get and
 * PropertyCollection_Set, while rule-specific arguments live in _arguments, which is shared with
 * the current rule. Changing CreationType swaps the rule and hands _arguments from the old rule to
 * the new one, so CacheMetadata, GetProperties and the ICustomAccessProperty methods all follow
 * whichever rule is current.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Collections.Generic;
using System.Activities.Validation;
using System.ComponentModel;
using System.Drawing;
using Math = System.Math;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Create a geometry consists of Points and Links between the Points
    /// </summary>
    [Designer(typeof(CreateCurveDesigner))]
    [CreateCurveAutoNumbering]
    [ToolboxBitmap(typeof(CreatePoint), "Resources.Icons.curve_create_toolbox.ico")]
    public class CreateCurve : SubassemblyActivity, ICustomAccessProperty
    {
        #region Fields
        public const string c_StartPoint = "StartPoint";
        public const string c_EndPoint = "EndPoint";
        public const int SIDE_RIGHT = 1;
        public const int SIDE_LEFT = -1;
        /// <summary>
        /// Initial expression of NoIncrements; InternalExecute still clamps whatever value the
        /// argument holds at run time to the range 2 to 100.
        /// </summary>
        private const int NoIncrementsDefault = 8;

        /// <summary>
        /// Rule-specific arguments keyed by property name, shared with the current rule through
        /// CacheMetadata, SyncProperty, RefreshArguments and GetPropertyValue, and exposed
        /// unchanged through Arguments.
        /// </summary>
        private Dictionary<string, Argument> _arguments = new Dictionary<string, Argument>();
        private Dictionary<CurveType, ICurveRule> _rules;
        /// <summary>
        /// Must always be _rules[_creationType]; the constructor and CreationTypeOnChanged keep the
        /// two in step.
        /// </summary>
        private ICurveRule _currentRule;
        private CurveType _creationType = CurveType.Arc3Points;
        /// <summary>
        /// Last link-number argument seen by LinkNumberOnChanged, used to ignore repeated values
        /// and to report the old name when it changes.
        /// </summary>
        protected InArgument<string> _linkNumber;
        private InArgument<int> _noIncrements =
            new InArgument<int>() { Expression = NoIncrementsDefault };

        #endregion

        #region Constructor

        public CreateCurve()
        {
            // Each CurveType maps to one rule processor; since _creationType starts as Arc3Points,
            // the first rule used is the Arc3Points one, and the dictionary indexer throws if that
            // key has no processor.
            _rules = CreationRuleHelper.GetRuleProcessors<CurveType, ICurveRule>();
            _currentRule = _rules[_creationType];

            // Both points start as non-null literal arguments, so the getters and designtime
            // validation have an argument object from the start.
            StartPoint = new InArgument<string>() { Expression = "" };
            EndPoint = new InArgument<string>() { Expression = "" };

            // LinkNumber
            PropertyCollection_Set(this.PropertyName(p => p.LinkNumber),
                _linkNumber, LinkNumberOnChanged);

            // CreationType
            this.PropertyCollection_Set(this.PropertyName(p => p.CreationType),
                _creationType, this.CreationTypeOnChanged);

            // NoIncremetns
            this.PropertyCollection_Set(this.PropertyName(p => p.NoIncrements),
                    this._noIncrements, null);

        }
        #endregion
        public override List<ValidationError>
           SubValidateInDesigntime(int activityId)
        {
            List<ValidationError> produceErrors = new List<ValidationError>();
            // Only a set link number is checked for duplicate names; a missing one is left to the
            // RequiredArgument attribute.
            if (LinkNumber != null && LinkNumber.Expression != null)
            {
                string expression = (LinkNumber.Expression as Literal<string>).Value;

                // When the name check fails, the error is attached to LinkNumber as an error, not
                // a warning, since the second ValidationError argument is the warning flag.
                if (!GeomertyNameCheckHelper.Execute(
                ActivityDesigntime.Instance.CodePathTree, expression, activityId))
                {
                    produceErrors.Add(new ValidationError(
                        Resource.Message_Validate_Duplicate_Name, false,
                        this.PropertyName(p => p.LinkNumber)));
                }
            }

            // Point and link names valid at this activity's place in the code path tree are
            // collected once and shared by the point checks and the rule's own checks.
            var pointNames = ValidGeometryNamesHelper.GetAllValidPointNames(
                ActivityDesigntime.Instance.CodePathTree, activityId, false);
            var linkNames = ValidGeometryNamesHelper.GetLinkNames(
                ActivityDesigntime.Instance.CodePathTree, activityId);

            if (!DesigntimeValidationExtension.PointArgumentValidate(this, StartPoint, pointNames))
            {
                string startPointError = string.Format(
                            Resource.Message_Validate_Invalid_Value, Resource.DisplayName_StartPoint);
                produceErrors.Add(new ValidationError(startPointError, false, this.PropertyName(p => p.StartPoint)));
            }
            if (!DesigntimeValidationExtension.PointArgumentValidate(this, EndPoint, pointNames))
            {
                string endPointError = string.Format(
                            Resource.Message_Validate_Invalid_Value, Resource.DisplayName_EndPoint);
                produceErrors.Add(new ValidationError(endPointError, false, this.PropertyName(p => p.EndPoint)));
            }

            // Rule-specific errors, such as those for extra arguments a curve type needs, are
            // appended after the common checks.
            foreach (var error in _currentRule.DesigntimeValidation(this, pointNames, linkNames))
                produceErrors.Add(error);

            return produceErrors;
        }



        /// <summary>
        /// Lets other library code reach the rule matching the current CreationType.
        /// </summary>
        internal ICurveRule CurrentRule { get { return _currentRule; } }

        #region Properties

        /// <summary>
        /// LinkNumber is the number of the created link
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LinkNumber", 1)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.StringTextBox),
            typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [LinkAutoNumbering("StartPoint", "EndPoint")]
        public InArgument<string> LinkNumber
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.LinkNumber)) as InArgument<string>;
            }
            set
            {
                _linkNumber = LinkNumber;
                PropertyCollection_Set(this.PropertyName(p => p.LinkNumber), value, null);
            }
        }
        /// <summary>
        /// Callback registered in the constructor; it fires when the stored link number changes.
        /// </summary>
        protected void LinkNumberOnChanged(object value)
        {
            if (value == null) { return; }

            // Same argument instance as last time means no rename, so no geometry-name change is
            // raised.
            if ((value as InArgument<string>) == _linkNumber) { return; }
            var oldValue = _linkNumber;
            _linkNumber = value as InArgument<string>;
            // Reports old and new arguments so references to the previous link name can be updated
            // elsewhere.
            OnGeometryNameChanged(
                this.PropertyName(p => p.LinkNumber),
                oldValue,
                _linkNumber);
        }

        /// <summary>
        /// LinkCode defines the codes used to describe the the segment represented by this Line
        /// when it appears in the Corridor Model
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LinkCodes", 2)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.LinkCodeComboBox),
            typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferLinkCodeName]
        public List<InArgument<string>> LinkCodes
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.LinkCodes)) as List<InArgument<string>>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.LinkCodes), value, null);
            }
        }

        /// <summary>
        /// The CreationType parameter defines the geometric type of line
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_GeometryType", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_CreationType", 1)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.CurveTypeComboBox),
            typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        public CurveType CreationType
        {
            get
            {
                return (CurveType)this.PropertyCollection_Get(this.PropertyName(p => p.CreationType));
            }
            set
            {
                _creationType = CreationType;
                this.PropertyCollection_Set(this.PropertyName(p => p.CreationType), value, null);
            }
        }

        /// <summary>
        /// Registered as the CreationType change callback; swaps the active rule and moves argument
        /// values between rules.
        /// </summary>
        protected void CreationTypeOnChanged(object value)
        {
            if (value == null) { return; }

            // Re-selecting the current type returns early, so no sync or inspector refresh
            // happens.
            if ((CurveType)value == _creationType) { return; }
            CurveType oldValue = _creationType;
            _creationType = (CurveType)value;

            _currentRule = _rules[_creationType];

            // With an empty dictionary there is nothing to hand over; otherwise the old rule syncs
            // its values from _arguments before the new rule rebuilds the dictionary for its own
            // needs.
            if (_arguments.Count > 0)
            {
                _rules[oldValue].SyncProperty(_arguments);
                _currentRule.RefreshArguments(_arguments);
            }

            // GetProperties depends on the current rule, so the inspector is refreshed to show the
            // new type's properties.
            RefreshPropertyInspector(this, null);
        }

        /// <summary>
        /// StartPoint is the name of a previously created Line Point that is used to 
        /// begin the line.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_GeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_StartPoint", 1)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.NonAuxPointComboBox),
          typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> StartPoint
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.StartPoint)) as InArgument<string>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.StartPoint), value, null);
            }
        }
        /// <summary>
        /// EndPoint is the name of a previously created Line Point that is used to 
        /// end the line.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_GeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_EndPoint", 10)]
        [Editor(typeof(Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor.NonAuxPointComboBox),
            typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> EndPoint 
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.EndPoint)) as InArgument<string>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.EndPoint), value, null);
            }
        }

        /// <summary>
        /// NoIncrements is the number of segments to be generated by this link.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_GeometryType", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_NoIncrements", 2)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        [TesselationDependence]
        public InArgument<int> NoIncrements
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.NoIncrements)) as InArgument<int>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.NoIncrements), value, null);
            }
        }

        /// <summary>
        /// Returns the live dictionary, so callers that change it change the state the rules read.
        /// </summary>
        public Dictionary<string, Argument> Arguments
        {
            get { return _arguments; }
        }

        /// <summary>
        /// Hidden from the property grid; InternalExecute reads it only to choose the side passed
        /// to the rule.
        /// </summary>
        [Browsable(false)]
        public InArgument<int> Side
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.Side)) as InArgument<int>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.Side), value, null);
            }
        }

        #endregion

        #region Code Activity

        private void InternalExecute(CodeActivityContext context)
        {
            Geometry geometry = context.GetValue(Geometry);

            // Clamp example: 150 becomes 100 and 1 becomes 2, each with a warning; 0 and negative
            // values also become 2, while 8 passes unchanged.
            int noIncrements = context.GetValue(NoIncrements);
            if (noIncrements > 100)
            {
                noIncrements = 100;
                RecordErrorInfo(context, ErrorLevel.Warning,
                    string.Format(Resource.ErrorHandling_TesselationTooLarge, 100));
            }
            else if (noIncrements < 2)
            {
                noIncrements = 2;
                RecordErrorInfo(context, ErrorLevel.Warning,
                    string.Format(Resource.ErrorHandling_TesselationTooSmall, 2));
            }
            // The stored side is inverted before it reaches the rule: 1 gives -1, and any other
            // value, including -1 or 0, gives 1.
            int side = context.GetValue(Side) == SIDE_RIGHT ? SIDE_LEFT : SIDE_RIGHT;

            // A point name not found in the geometry ends execution with an error, and nothing is
            // added to the geometry.
            Point startPoint = geometry.GetPoint(context.GetValue(StartPoint));
            if (startPoint == null)
            {
                RecordErrorInfo(context, ErrorLevel.Error,
                    string.Format(Resource.ErrorHandling_CreateCurve_StartPoint, context.GetValue(StartPoint)));
                return;
            }
            Point endPoint = geometry.GetPoint(context.GetValue(EndPoint));
            if (endPoint == null)
            {
                RecordErrorInfo(context, ErrorLevel.Error,
                    string.Format(Resource.ErrorHandling_CreateCurve_EndPoint, context.GetValue(EndPoint)));
                return;
            }
            // The rule builds the whole point list of the link from the two end points, the side
            // and the segment count; a null result is reported as no curve.
            Link link = _currentRule.Execute(context, geometry,
                startPoint, endPoint, side, noIncrements, this);

            if (link == null)
            {
                RecordErrorInfo(context, ErrorLevel.Error,
                    Resource.ErrorHandling_CreateCurve_NoCurve);
                return;
            }

            // Make sure the stat, and end points are of the correct order
            if (Math.Abs(link.Points[0].DistanceTo(startPoint)) < 1e-05)
            {
                link.Points[0] = startPoint;
                link.Points[link.Points.Count - 1] = endPoint;
            }
            else if (Math.Abs(link.Points[0].DistanceTo(endPoint)) < 1e-05)
            {
                link.Points[0] = endPoint;
                link.Points[link.Points.Count - 1] = startPoint;
            }

            // Make all created link, and points to be auxiliary, if current activity is create aux curve.
            if (IsCreatingAux)
            {
                // Only interior points become auxiliary; the two points compared against keep
                // their own flag.
                foreach (var p in link.Points)
                {
                    if (p != link.StartPoint && p != link.EndPoint)
                    {
                        p.IsAuxiliary = true;
                    }
                }
            }

            // The link takes this activity's id and, as its geometry id, the evaluated link
            // number, so the LinkNumber string names the link in the geometry.
            link.ActivityId = context.GetValue(ActivityId);
            link.GeometryId = context.GetValue(LinkNumber);
            link.Codes = GetCodes(context, LinkCodes);
            link.IsAuxiliary = IsCreatingAux;

            // DisplayName is copied only when a designtime instance exists.
            if (ActivityDesigntime.Instance != null)
            {
                link.DisplayName = DisplayName;
            }

            // Points compared equal to the link's StartPoint or EndPoint are not added again, so
            // only the interior points generated by the rule join the geometry's point list.
            geometry.Links.Add(link);
            foreach (var point in link.Points)
            {
                if (point != link.StartPoint && point != link.EndPoint)
                {
                    geometry.Points.Add(point);
                }
            }
        }

        /// <summary>
        /// Layout and roadway runs share InternalExecute, so both produce the same link.
        /// </summary>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Starts from the descriptors CreationRuleHelper builds for this activity and appends
        /// those the current rule adds, so the property grid reflects the selected curve type.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties()
        {
            PropertyDescriptorCollection collection = CreationRuleHelper.GetProperties(this, this);
            foreach (PropertyDescriptor property in _currentRule.GetProperties(this))
            {
                collection.Add(property);
            }
            return collection;
        }

        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            // The shared argument dictionary goes to the rule before the base class registers its
            // metadata; link codes are bound and validated after that.
            _currentRule.CacheMetadata(metadata, _arguments);
            base.CacheMetadata(metadata);
            this.BindCodeArguments(metadata, LinkCodes, this.PropertyName(p => p.LinkCodes));
            this.ValidateCodeArguments(metadata, LinkCodes);
        }



        #endregion

        #region ICustomProperty

        /// <summary>
        /// Lookup order: the shared argument dictionary first, then the activity's own properties
        /// through CreationRuleHelper, and last the current rule.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            object argument = null;
            // first:  the persistent parameters
            if (this.Arguments.ContainsKey(propertyName))
            {
                argument = this.Arguments[propertyName];
            }
            else
            // second: from reflection m_parameters
            {
                argument = CreationRuleHelper.GetPropertyValue(this, propertyName);
            }
            // third: the rule properties
            if (argument == null)
            {
                // A value found on the rule is cached in Arguments, so a later SetPropertyValue
                // for the same name takes the first branch and updates the rule too.
                argument = _currentRule.GetPropertyValue(propertyName);
                if (argument != null)
                    this.Arguments[propertyName] = (Argument)argument;
            }

            return argument;
        }

        /// <summary>
        /// Names already in Arguments update both the dictionary and the current rule; any other
        /// name is set on the activity through CreationRuleHelper.
        /// </summary>
        public void SetPropertyValue(string propertyName, object newValue)
        {
            if (this.Arguments.ContainsKey(propertyName))
            {
                this.Arguments[propertyName] = (Argument)newValue;
                _currentRule.SetPropertyValue(propertyName, newValue);
            }
            else
            {
                CreationRuleHelper.SetPropertyValue(this, propertyName, newValue);
            }

        }
        #endregion
    }
}
