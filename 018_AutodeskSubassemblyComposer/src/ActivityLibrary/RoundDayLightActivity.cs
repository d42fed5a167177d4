/*
 * Builds a rounded daylight link between an existing two-point link and a target surface, as a
 * subassembly workflow activity. The shape comes from one of several rule objects keyed by
 * RoundOptionEnum. Changing RoundOption swaps the current rule and carries argument values between
 * rules through the _arguments dictionary. Layout and roadway runs share one path: the referenced
 * link is checked, a surface is chosen (the roadway target, or a flat preview surface in layout
 * mode), the rule produces a link, and that link and its end points are named, coded and added to
 * the geometry. Design-time validation, property listing and metadata caching each combine this
 * class's own work with that of the current rule.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using System.Activities;
using System.Activities.Expressions;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using System.Drawing;
using System.Activities.Validation;
using System.ComponentModel;
using System.Activities.Presentation.PropertyEditing;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using System.Linq;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Implements IDesigntimeValidate through SubValidateInDesigntime and ICustomAccessProperty
    /// through GetPropertyValue and SetPropertyValue, so both reach the current rule as well as the
    /// class's own properties.
    /// </summary>
    [Designer(typeof(RoundingDaylightDesigner))]
    [RoundDayLightAutoNumbering]
    [ToolboxBitmap(typeof(RoundDayLightActivity),"Resources.Icons.rounding_daylight_toolbox.ico")]
    public class RoundDayLightActivity : SubassemblyActivity, IDesigntimeValidate, ICustomAccessProperty
    {
        /// <summary>
        /// Default segment count the constructor assigns to Tessellation; it lies inside the 2 to
        /// 100 range that ProduceGeometry enforces.
        /// </summary>
        private const int DefaultTessellation = 8;
        /// <summary>
        /// One rule per RoundOptionEnum value, built once by the constructor; the constructor and
        /// RoundOptionOnChanged index it by option, so an option without an entry makes the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<RoundOptionEnum, IDaylightRoundRule> _rules;

        /// <summary>
        /// Rule for the current RoundOption; execution, validation, property listing, metadata
        /// caching and argument lookup all go through it.
        /// </summary>
        private IDaylightRoundRule _currentRule;

        public override List<ValidationError> SubValidateInDesigntime(int activityId)
{
var res = new List<ValidationError>();
// The geometry name is read from the expression as a string literal and checked against the whole
// code path tree for this activity id; a false result becomes a duplicate-name error on
// GeometryName.
if (LinkNumber != null && LinkNumber.Expression != null)
{
var geometryName = ((LinkNumber.Expression as Literal<string>).Value);
if (!GeomertyNameCheckHelper.Execute(ActivityDesigntime.Instance.CodePathTree, geometryName, activityId))
{
    // The false argument makes this an error rather than a warning.
    res.Add(new ValidationError(Resource.Message_Validate_Duplicate_Name, false, "GeometryName"));
}
}
// Point and link names that are valid at this activity's position; the link list checks
// DayLightLink here, and both lists are handed to the rule.
var existingPoints = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, false);
var existingLinks = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);
if (!DesigntimeValidationExtension.LinkArgumentValidate(this, DayLightLink, existingLinks))
{
var message = string.Format(Resource.Message_Validate_Invalid_Value, Resource.DisplayName_DaylightRound_DaylightLink);
res.Add(new ValidationError(message, false, "DaylightLink"));
}
// Rule errors are appended after the class's own, so the list keeps that order; an empty list
// means validation passed.
foreach (var item in _currentRule.DesigntimeValidation(this, existingPoints, existingLinks))
{
    res.Add(item);
}
return res;
}

        internal IDaylightRoundRule CurrentRule { get { return _currentRule; } }
        #region Link

        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LinkNumber", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [LinkAutoNumbering("StartPointName","EndPointName")]
        public InArgument<string> LinkNumber
        {
            get { return PropertyCollection_Get(this.PropertyName(p => LinkNumber)) as InArgument<string>; }
            set { 
                // Before storing the new value, the setter copies the currently stored argument
                // into _linkNumber and passes null as the callback argument; LinkNumberOnChanged
                // compares incoming values with this field.
                _linkNumber = PropertyCollection_Get(this.PropertyName(p => LinkNumber)) as InArgument<string>;
                PropertyCollection_Set(this.PropertyName(p => LinkNumber), value, null);
            }
        }
        private InArgument<string> _linkNumber;

        /// <summary>
        /// Change callback passed for LinkNumber by the constructor. Null, or the same argument
        /// instance as _linkNumber (compared by reference), is ignored; otherwise the field takes
        /// the new argument and OnGeometryNameChanged receives the old and new arguments.
        /// </summary>
        protected void LinkNumberOnChanged(object value)
        {
            if (value == null) return;

            if (value == _linkNumber) return;
            var oldLink = _linkNumber;
            _linkNumber = value as InArgument<string>;

            OnGeometryNameChanged(this.PropertyName(p => LinkNumber), oldLink, _linkNumber);

        }

        /// <summary>
        /// Codes for the produced link; CacheMetadata binds and validates them, and
        /// SetProductProperties resolves them with GetCodes.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LinkCodes", 2)]
        
        [Editor(typeof(LinkCodeComboBox), typeof(PropertyValueEditor))]
        
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferLinkCodeName]
        public List<InArgument<string>> LinkCodes
        {
            get { return PropertyCollection_Get(this.PropertyName(p => LinkCodes)) as List<InArgument<string>>; }
            set { PropertyCollection_Set(this.PropertyName(p => LinkCodes), value);  }
        }
        /// <summary>
        /// Name of the existing link to round; InternalExecute looks it up in the geometry, and
        /// design-time validation checks it against the link names available here.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_General", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DaylightRound_DaylightLink", 3)]
        [Editor(typeof(LinkComboBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public InArgument<string> DayLightLink
        {
            get { return PropertyCollection_Get(this.PropertyName(p => DayLightLink)) as InArgument<string>; }
            set { PropertyCollection_Set(this.PropertyName(p => DayLightLink), value); }
        }

        /// <summary>
        /// Read only in roadway mode; layout mode builds a flat preview surface instead.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_General", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DaylightRound_SurfaceTarget", 4)]
        [Editor(typeof(TargetComboBox<SurfaceTarget>), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferParameterName]
        public InArgument<SurfaceTarget> Surface
        {
            get { return PropertyCollection_Get(this.PropertyName(p => Surface)) as InArgument<SurfaceTarget>; }
            set { PropertyCollection_Set(this.PropertyName(p => Surface), value); }
        }

        /// <summary>
        /// Segment count of the rounding; run-time values outside 2 to 100 are clamped with a
        /// warning.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_General", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DaylightRound_Tessellation", 5)]
        [RequiredArgument]
        [CanReferParameterName]
        [CanReferVariableName]
        [TesselationDependence]
        public InArgument<int> Tessellation
        {
            get { return PropertyCollection_Get(this.PropertyName(p => Tessellation)) as InArgument<int>; }
            set {   PropertyCollection_Set(this.PropertyName(p => Tessellation), value); }
        }
        #endregion

        /// <summary>
        /// Field initializers run first, so _creationType is already ArcRounding when the rule is
        /// picked, which matches the RoundOption value stored below. The four
        /// PropertyCollection_Set calls that take a lambda pass the OnChanged callbacks;
        /// RoundOption starts at ArcRounding and the three names start as null.
        /// </summary>
        public RoundDayLightActivity()
        {
            _rules = CreationRuleHelper.GetRuleProcessors<RoundOptionEnum, IDaylightRoundRule>();
            _currentRule = _rules[_creationType];
            Tessellation = new InArgument<int>() { Expression = DefaultTessellation };
            PropertyCollection_Set(this.PropertyName(p => RoundOption), RoundOptionEnum.ArcRounding,  (value) => RoundOptionOnChanged(value));
            PropertyCollection_Set(this.PropertyName(p => EndPointName), null, (value) => EndPointNameOnChanged(value));
            PropertyCollection_Set(this.PropertyName(p => LinkNumber), null, (value) => LinkNumberOnChanged(value));
            PropertyCollection_Set(this.PropertyName(p => StartPointName), null, (value) => StartPointNameOnChanged(value));
        }

        #region Execute

        /// <summary>
        /// Layout entry; InternalExecute then builds its own flat surface instead of reading
        /// Surface.
        /// </summary>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context, WorkflowEngine.SubassemblyRunMode.LayoutMode);
        }

        /// <summary>
        /// Roadway entry; InternalExecute reads the Surface argument.
        /// </summary>
        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context, WorkflowEngine.SubassemblyRunMode.RoadwayMode);
        }

        /// <summary>
        /// Any failed check records an error and returns before anything is added to the geometry;
        /// warnings and informational records do not stop the run.
        /// </summary>
        private void InternalExecute(CodeActivityContext context, SubassemblyRunMode runMode)
        {
            var geometry = context.GetValue(Geometry);
            var linkId = context.GetValue(DayLightLink);
            // The link is rejected when it is missing, lacks exactly two points, or is vertical:
            // equal X but different Y, e.g. (5, 0) to (5, 3). Two coincident points pass this test
            // and are later handled as a degenerated link.
            var referenceLink = geometry.GetLink(linkId);
            // Validate Daylight Link
            if (referenceLink == null || referenceLink.Points.Count != 2 || (GeometryUtility.FuzzyEqual(referenceLink.Points.First().X, referenceLink.Points.Last().X) && !GeometryUtility.FuzzyEqual(referenceLink.Points.First().Y, referenceLink.Points.Last().Y)))
            {
                RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_RoundDaylight_InvalidLink);
                return;
            }
            // Get Surface
            SurfaceTarget surface = null;
            if (runMode == WorkflowEngine.SubassemblyRunMode.RoadwayMode)
            {
                surface = context.GetValue(Surface);
            }
            else
            {
                // Layout mode has no real surface, so a flat one is made at the last point's
                // elevation, reaching 2000 past each end in X. For a link from X 10 to X 40 whose
                // last Y is -5, the values are -1990 and 2040, both at Point.Origin.Elevation - 5.
                var minX = Math.Min(referenceLink.Points.First().X, referenceLink.Points.Last().X);
                var maxX = Math.Max(referenceLink.Points.First().X, referenceLink.Points.Last().X);
                var constElevation = referenceLink.Points.Last().Y;
                surface = new PreviewSurfaceTarget("LayoutSurface", false, new double[] { minX - 2000, Point.Origin.Elevation + constElevation, maxX + 2000, Point.Origin.Elevation + constElevation });
            }
            // Only the roadway path can reach this, when the Surface argument yields null.
            if (surface == null)
            {
                RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_RoundDaylight_InvalidSurface);
                return;
            }
            // Validate Daylight Link in Surface
            var startPoint = surface.getPointOnOffset(referenceLink.StartPoint.Offset);
            bool ptStartOn = startPoint != null && GeometryUtility.FuzzyEqual(startPoint, referenceLink.StartPoint);
            var endPoint = surface.getPointOnOffset(referenceLink.EndPoint.Offset);
            bool ptEndOn = endPoint != null && GeometryUtility.FuzzyEqual(endPoint, referenceLink.EndPoint);
            if (!ptStartOn && !ptEndOn)
            {
                RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_RoundDaylight_InvalidLink);
                return;
            }

            // Degenerated means both ends coincide; with both ends on the surface, this yields a
            // zero-length link and the rule is never called.
            var isDayLinkDegenerated = GeometryUtility.FuzzyEqual(referenceLink.StartPoint, referenceLink.EndPoint);
            Link ruleRes = null;
            
            if (ptStartOn && ptEndOn && isDayLinkDegenerated)
            {
                RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_RoundDaylight_DegeneratedLink);
                ruleRes = ProduceDegeneratedGeometry(referenceLink.StartPoint);
            }
            else if (ptStartOn && ptEndOn)
            {
                // With both ends on the surface the case is only informational; the link's start
                // point goes to ProduceGeometry's first point parameter and its end point to the
                // second.
                RecordErrorInfo(context, ErrorLevel.Informational, Resource.ErrorHandling_RoundDaylight_BothOnSurface);

                var ptOutofSurface = referenceLink.EndPoint;
                var ptOnSurface = referenceLink.StartPoint;

                ruleRes = ProduceGeometry(context, surface, ptOnSurface, ptOutofSurface);
            }
            else
            {
                // Exactly one end is on the surface here; the off-surface end is passed first and
                // the on-surface end second, matching ProduceGeometry's parameter names.
                var ptOnSurface = ptStartOn ? referenceLink.StartPoint : referenceLink.EndPoint;
                var ptOutofSurface = ptStartOn ? referenceLink.EndPoint : referenceLink.StartPoint;

                ruleRes = ProduceGeometry(context, surface, ptOutofSurface, ptOnSurface);
            }

            // ProduceGeometry returns the rule's product even after an error, so only a null
            // product stops here.
            if (ruleRes == null) return;

            SetProductProperties(ref ruleRes, context, geometry);
        }

        

        /// <summary>
        /// Two separate Point objects at the same X and Y, so SetProductProperties can give the
        /// start and end their own names and codes.
        /// </summary>
        private Link ProduceDegeneratedGeometry(Point duplicatedPoint)
        {
            var pt1 = new Point(duplicatedPoint.X, duplicatedPoint.Y);
            var pt2 = new Point(duplicatedPoint.X, duplicatedPoint.Y);
            return new Link(pt1, pt2);
        }

        private Link ProduceGeometry(CodeActivityContext context, SurfaceTarget surface, Point ptOutSurface, Point ptOnSurface)
        {
            // Clamped with a warning: for example, 150 becomes 100 and 1 becomes 2.
            var segments = context.GetValue(Tessellation);
            if (segments > 100)
            {
                segments = 100;
                RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_TesselationTooLarge, 100));
            }
            else if (segments < 2)
            {
                segments = 2;
                RecordErrorInfo(context, ErrorLevel.Warning, string.Format(Resource.ErrorHandling_TesselationTooSmall, 2));
            }
            GeometryUtility.RoundResult roundResult = GeometryUtility.RoundResult.Failed;
            // The rule is given a point count, not a segment count. For example, 8 segments give 9
            // points. roundResult starts as Failed, so a rule that never sets it is reported as
            // an unexpected error.
            var ruleProduct = _currentRule.Execute(context, ptOutSurface, ptOnSurface, surface, segments + 1, ref roundResult);
            // Failed and InvalidParam are errors. AdaptToPoint1 (daylight link) and AdaptToPoint2 (surface) are
            // only warnings. Every branch hands back the rule's product unchanged.
            if (roundResult == GeometryUtility.RoundResult.Failed)
            {
                RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_RoundDaylight_UnexpectedError);
                return ruleProduct;
            }
            else if (roundResult == GeometryUtility.RoundResult.InvalidParam)
            {
                RecordErrorInfo(context, ErrorLevel.Error, Resource.ErrorHandling_RoundDaylight_InvalidParameter);
                return ruleProduct;
            }
            else if (roundResult == GeometryUtility.RoundResult.AdaptToPoint1)
            {
                RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_RoundDaylight_AdaptToLink);
                return ruleProduct;
            }
            else if (roundResult == GeometryUtility.RoundResult.AdaptToPoint2)
            {
                // AdaptToPoint2 falls through to the final return; any other result value records
                // nothing.
                RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_RoundDaylight_AdaptToSurface);
            }
            return ruleProduct;
        }

        /// <summary>
        /// Stamps the activity id, link name, codes and auxiliary flag onto the link and adds it to
        /// geometry.Links. Display names are copied only when ActivityDesigntime.Instance exists.
        /// </summary>
        private void SetProductProperties(ref Link link, CodeActivityContext context, Geometry geometry)
        {
            link.ActivityId = context.GetValue(ActivityId);
            link.GeometryId = context.GetValue(this.LinkNumber);
            link.Codes = GetCodes(context, LinkCodes);
            link.IsAuxiliary = IsCreatingAux;
            if (ActivityDesigntime.Instance != null) link.DisplayName = DisplayName;
            geometry.Links.Add(link);



            // Only the first and last points receive the start and end names and codes; points in
            // between keep what the rule gave them.
            var startPt = link.Points.First();
            startPt.ActivityId = context.GetValue(ActivityId);
            startPt.GeometryId = context.GetValue(StartPointName);
            startPt.Codes = GetCodes(context, StartPointCodes);
            startPt.IsAuxiliary = IsCreatingAux;
            if (ActivityDesigntime.Instance != null) startPt.DisplayName = DisplayName;

            var endPt = link.Points.Last();
            endPt.ActivityId = context.GetValue(ActivityId);
            endPt.GeometryId = context.GetValue(EndPointName);
            endPt.Codes = GetCodes(context, EndPointCodes);
            endPt.IsAuxiliary = IsCreatingAux;
            if (ActivityDesigntime.Instance != null) endPt.DisplayName = DisplayName;

            // All of the link's points, interior ones included, are added after the end points are
            // named.
            geometry.Points.AddRange(link.Points);

        }

       

        #endregion

        #region Dynamic Change of Arguments

         /// <summary>
         /// Adds the current rule's descriptors to the class's own, so the inspector shows the
         /// fields of the selected RoundOption; RoundOptionOnChanged refreshes the inspector after
         /// a swap.
         /// </summary>
         public override PropertyDescriptorCollection GetProperties()
        {
            var propertyCollection = CreationRuleHelper.GetProperties(this, this);
            foreach (PropertyDescriptor item in _currentRule.GetProperties(this))
            {
                propertyCollection.Add(item);
            }
            return propertyCollection;
        }

        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            // The rule registers its arguments from the shared _arguments dictionary before the
            // base class caches its metadata; then the three code lists are bound under their
            // property names and validated.
            _currentRule.CacheMetadata(metadata, _arguments);
            base.CacheMetadata(metadata);
            //Bind and validate code's arugment
            this.BindCodeArguments(metadata, LinkCodes, this.PropertyName(p => LinkCodes));
            this.BindCodeArguments(metadata, StartPointCodes, this.PropertyName(p => StartPointCodes));
            this.BindCodeArguments(metadata, EndPointCodes, this.PropertyName(p => EndPointCodes));

            this.ValidateCodeArguments(metadata, LinkCodes);
            this.ValidateCodeArguments(metadata, StartPointCodes);
            this.ValidateCodeArguments(metadata, EndPointCodes);
        }

        /// <summary>
        /// Lookup order: the Arguments dictionary, then the class's own properties through
        /// CreationRuleHelper, then the current rule. A non-null value from the rule is cast to
        /// Argument and cached in Arguments, so later reads and SetPropertyValue find it there.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            object value = null;
            if (Arguments.ContainsKey(propertyName))
            {
                value = Arguments[propertyName];
            }
            else
            {
                value = CreationRuleHelper.GetPropertyValue(this, propertyName);
            }

            if (value == null)
            {
                value = _currentRule.GetPropertyValue(propertyName);
                if (value != null)                   
                    Arguments[propertyName] = (Argument)value;
            }
            return value;
        }

        /// <summary>
        /// A name already in Arguments updates both the dictionary and the current rule; any other
        /// name is set on the class's own properties through CreationRuleHelper. The cast means a
        /// value for an argument name must be an Argument or null.
        /// </summary>
        public void SetPropertyValue(string propertyName, object newValue)
        {
            if (Arguments.ContainsKey(propertyName))
            {
                Arguments[propertyName] = (Argument)newValue;
                _currentRule.SetPropertyValue(propertyName, newValue);
            }
            else
            {
                CreationRuleHelper.SetPropertyValue(this, propertyName, newValue);
            }
        }

        /// <summary>
        /// Rule arguments shared with the rules: filled by GetPropertyValue, carried across an
        /// option change and passed to the current rule in CacheMetadata.
        /// </summary>
        public Dictionary<string, Argument> Arguments { get { return _arguments; } }
        private Dictionary<string, Argument> _arguments = new Dictionary<string, Argument>();
        
        #endregion

        #region Property Node

        [CustomCategory(typeof(Resource), "Category_GeometryType", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DaylightRound_RoundOption", 1)]
        [Editor(typeof(EnumComboBox<RoundOptionEnum>), typeof(PropertyValueEditor))]
        public RoundOptionEnum RoundOption
        {
            get
            {
                return (RoundOptionEnum)PropertyCollection_Get(this.PropertyName(p => RoundOption));
            }
            set
            {
                // The setter first records the currently stored option in _creationType and then
                // stores the new one; RoundOptionOnChanged compares incoming values with
                // _creationType.
                _creationType = RoundOption;
                PropertyCollection_Set(this.PropertyName(p => RoundOption), value, null);
            }
        }
        /// <summary>
        /// Option whose rule is _currentRule; it starts at ArcRounding, matching the value the
        /// constructor stores.
        /// </summary>
        private RoundOptionEnum _creationType = RoundOptionEnum.ArcRounding;
        /// <summary>
        /// Swaps the rule only when a different option arrives. If arguments have been collected,
        /// the old rule syncs its properties with _arguments and the new rule then refreshes from
        /// them, so values carry across the change. The inspector is refreshed last, so
        /// GetProperties lists the new rule's fields.
        /// </summary>
        protected void RoundOptionOnChanged(object value)
        {
            if (value == null) return;
            if ((RoundOptionEnum)value == _creationType) return;
            
            var oldValue = _creationType;
            _creationType = (RoundOptionEnum)value;
            _currentRule = _rules[_creationType];
            if (_arguments.Count > 0)
            {
                _rules[oldValue].SyncProperty(_arguments);
                _currentRule.RefreshArguments(_arguments);
            
            }
            RefreshPropertyInspector(this, null);

        }

        /// <summary>
        /// Browsable(false) hides this from the property grid.
        /// </summary>
        [Browsable(false)]
        [CustomCategory(typeof(Resource), "Category_General", 1)]
        public InArgument<int> Side
        {
            get { return PropertyCollection_Get(this.PropertyName(p => Side)) as InArgument<int>; }
            set { PropertyCollection_Set(this.PropertyName(p => Side), value); }
        }

        #endregion

        /// <summary>
        /// Name that SetProductProperties gives to the produced link's first point.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_RoundDaylight_Points", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DaylightRound_StartPointName", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [PointAutoNumbering]
        public InArgument<string> StartPointName
        {
            get { return PropertyCollection_Get(this.PropertyName(p => StartPointName)) as InArgument<string>; }
            set
            {
                // Like LinkNumber, the setter copies the currently stored argument into the
                // tracking field before storing the new one.
                startPointName = StartPointName;
                PropertyCollection_Set(this.PropertyName(p => StartPointName), value, null);
            }
        }
        private InArgument<string> startPointName;
        /// <summary>
        /// Same pattern as LinkNumberOnChanged; the explicit cast throws InvalidCastException if a
        /// value of another type arrives.
        /// </summary>
        protected void StartPointNameOnChanged(object value)
        {
            if (value == null) return;
            if ((InArgument<string>)value == startPointName) return;
            var oldStartPoint = startPointName;

            startPointName = (InArgument<string>)value;
            OnGeometryNameChanged(this.PropertyName(p => StartPointName), oldStartPoint, startPointName);

        }
        /// <summary>
        /// Codes for the first point; bound and validated in CacheMetadata and resolved in
        /// SetProductProperties.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_RoundDaylight_Points", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DaylightRound_StartPointCode", 2)]
        [Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
        
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferPointCodeName]
        public List<InArgument<string>> StartPointCodes
        {
            get { return PropertyCollection_Get(this.PropertyName(p => StartPointCodes)) as List<InArgument<string>>; }
            set { PropertyCollection_Set(this.PropertyName(p => StartPointCodes), value); }
        }

        /// <summary>
        /// Name that SetProductProperties gives to the produced link's last point.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_RoundDaylight_Points", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DaylightRound_EndPointName", 3)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [PointAutoNumbering]
        public InArgument<string> EndPointName
        {
            get { return PropertyCollection_Get(this.PropertyName(p => EndPointName)) as InArgument<string>; }
            set { endPointName = EndPointName;
            PropertyCollection_Set(this.PropertyName(p => EndPointName), value, null);
                
            }
        }
        private InArgument<string> endPointName;

        /// <summary>
        /// Same pattern as StartPointNameOnChanged, tracking the end point name.
        /// </summary>
        protected void EndPointNameOnChanged(object value)
        {
            if (value == null) return;
            if ((InArgument<string>)value == endPointName) return;
            var oldEndPoint = endPointName;
            endPointName = (InArgument<string>)value;
            OnGeometryNameChanged(this.PropertyName(p => EndPointName), oldEndPoint, endPointName);
        }

        /// <summary>
        /// Codes for the last point; bound and validated in CacheMetadata and resolved in
        /// SetProductProperties.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_RoundDaylight_Points", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_DaylightRound_EndPointCode", 4)]
        [Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
        
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferPointCodeName]
        public List<InArgument<string>> EndPointCodes
        {
            get { return PropertyCollection_Get(this.PropertyName(p => EndPointCodes)) as List<InArgument<string>>; }
            set { PropertyCollection_Set(this.PropertyName(p => EndPointCodes), value); }
        }

    }

}
