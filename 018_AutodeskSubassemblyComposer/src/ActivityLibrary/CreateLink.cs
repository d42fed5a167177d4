/*
 * Adds a link between two named points of the subassembly geometry, with layout and roadway
 * execution sharing one path. At design time it reports problems with the link number, the start
 * and end point names, and, when cant rails are named and ApplyAOR is set, any activity between
 * the two points on a code path that depends on the start point. At run time it looks up both
 * points and, if ApplyAOR is true, moves geometry points to canted positions. Those positions are
 * computed from corridor data or from layout data. It then builds the link from the matching
 * points in geometry.Points and appends it to geometry.Links. Property values live in the base
 * property collection, and LinkNumber registers a change callback that reports renames through
 * OnGeometryNameChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Activities;
using System.Activities.Presentation.Metadata;
using System.Activities.Presentation.PropertyEditing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Activities.Statements;
using System.Activities.Expressions;
using System.Activities.Validation;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using ResourceEN = Autodesk.SubassemblyComposer.ActivityLibrary.Resources.Resource;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Workflow activity whose properties name two existing points plus a link number, codes and an
    /// ApplyAOR flag; executing it adds one Link to the shared geometry.
    /// </summary>
    [Designer(typeof(CreateLinkDesigner))]
    [CreateLinkAutoNumbering]
    [ToolboxBitmap(typeof(CreatePoint), "Resources.Icons.link_create_toolbox.ico")]
    public class CreateLink : SubassemblyActivity
    {
        /// <summary>
        /// Property names passed to ValidationError so a message is tied to its property, and
        /// passed to LinkAutoNumbering for the two points.
        /// </summary>
        public const string c_StartPoint = "StartPoint";
        public const string c_EndPoint = "EndPoint";
        public const string c_LinkNumber = "LinkNumber";

        #region Fields

        /// <summary>
        /// Holds the LinkNumber argument seen before the latest change, so LinkNumberOnChanged can
        /// report the old and new values together.
        /// </summary>
        private InArgument<string> _linkNumber;

        #endregion

        #region Local methods
        /// <summary>
        /// Resolves an activity id through the per-validation cache first; on a miss it asks
        /// FindActivityOnIdHelper. Only CustomActivity results are cached. Other results are
        /// returned but not cached, and any exception during lookup yields null.
        /// </summary>
        private Object GetActivity(int id, Dictionary<int, CustomActivity> dictActivity)
        {
            if (dictActivity.ContainsKey(id))
            {
                return dictActivity[id];
            }
            else
            {
                try
                {
                    object item = FindActivityOnIdHelper.Execute(id).GetCurrentValue();
                    if (item is CustomActivity)
                    {
                        dictActivity.Add(id, (CustomActivity)item);
                    }
                    return item;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Maps path ids to activities, drops anything that is not a CustomActivity (including
        /// nulls), and reverses the order. For example, ids [5,3,1] that all resolve come back as
        /// activities [1,3,5]. Any exception makes the whole result null.
        /// </summary>
        private List<CustomActivity> GetActivityPath(IEnumerable<int> lstIds, Dictionary<int, CustomActivity> dictActivity)
        {
            try
            {
                return lstIds.Select(i => GetActivity(i, dictActivity)).Where(i => i is CustomActivity).Cast<CustomActivity>().Reverse().ToList();
            }
            catch
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Builds the design-time error list for this activity; activityId is the position in the
        /// code path tree that name and point checks are made against.
        /// </summary>
        public override List<ValidationError> SubValidateInDesigntime(int activityId)
        {
            var lstErrors = new List<ValidationError>();

            // Validate LinkNumber duplicate
            if (this.LinkNumber != null && this.LinkNumber.Expression != null)
            {
                // The link number is read as literal text and checked for uniqueness among
                // geometry names in the code path tree.
                var createLinOut = this.LinkNumber.Expression as Literal<string>;
                var content = createLinOut.Value;
                if (!GeomertyNameCheckHelper.Execute(ActivityDesigntime.Instance.CodePathTree, content, activityId))
                {
                    lstErrors.Add(new ValidationError(ResourceEN.Message_Validate_Duplicate_Name, false, c_LinkNumber));
                }
            }
            // The ordering check only runs when both cant rails are named, since otherwise no cant
            // is applied.
            if (!string.IsNullOrEmpty(LayoutCantData.LeftRail) && !string.IsNullOrEmpty(LayoutCantData.RightRail))
            {
                // ApplyAOR is cast straight to a Literal<bool>; the constructor's default of false
                // is such a literal.
                if (this.StartPoint != null && this.EndPoint != null && ((Literal<bool>)this.ApplyAOR.Expression).Value)
                {
                    var startPoint = ((Literal<string>)this.StartPoint.Expression).Value;
                    var endPoint = ((Literal<string>)this.EndPoint.Expression).Value;
                    var lstPath = new List<CodePathTreeNode>();
                    var dictActivity = new Dictionary<int, CustomActivity>();
                    // Each path in the code path tree that connects the start and end points is
                    // checked on its own, sharing one activity cache.
                    foreach (var path in ActivityDesigntime.Instance.CodePathTree.Paths(lstPath, startPoint, endPoint))
                    {
                        try
                        {
                            // Single throws when no activity, or more than one, generates a point
                            // on this path. That exception, a null item list, or a negative range
                            // is caught by the empty catch below, so the path is skipped without
                            // an error.
                            var items = GetActivityPath(path.Select(i => i.ActivityId).ToList(), dictActivity);
                            var first = items.Single(i => i.GeneratesPoint(startPoint));
                            int firstIndex = items.IndexOf(first);
                            var last = items.Single(i => i.GeneratesPoint(endPoint));
                            int lastIndex = items.IndexOf(last);
                            // GetRange takes only the activities strictly between the two
                            // generators. For example, firstIndex 1 and lastIndex 4 give
                            // GetRange(2, 2), which is indices 2 and 3.
                            foreach (var fixupActivity in items.GetRange(firstIndex + 1, lastIndex - firstIndex - 1).Where(i => i.DependsOnPoint(startPoint)))
                            {
                                string errorMessage = string.Format(ResourceEN.Message_Validate_ApplyAOR_Error, fixupActivity.DisplayName, ((Literal<string>)this.LinkNumber.Expression).Value);
                                lstErrors.Add(new ValidationError(errorMessage, false));
                                // Stops after the first dependent activity, so each path adds at
                                // most one error however many activities depend on the start
                                // point.
                                break;
                            }
                        }
                        catch { }
                    }
                }
            }
            // Point names this activity may refer to at its position in the tree; both point
            // arguments are checked against this set.
            var enabledPoint = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, false);
            // Validate StartPoint
            if (!this.PointArgumentValidate(this.StartPoint, enabledPoint))
            {
                var content = string.Format(ResourceEN.Message_Validate_Invalid_Value, ResourceEN.DisplayName_StartPoint);
                lstErrors.Add(new ValidationError(content, false, c_StartPoint));
            }
            // Validate EndPoint
            if (!this.PointArgumentValidate(this.EndPoint, enabledPoint))
            {
                var content = string.Format(ResourceEN.Message_Validate_Invalid_Value, ResourceEN.DisplayName_EndPoint);
                lstErrors.Add(new ValidationError(content, false, c_EndPoint));
            }

            return lstErrors;
        }

        /// <summary>
        /// Registers LinkNumberOnChanged as the collection callback for LinkNumber. The bool
        /// defaults convert implicitly to literal arguments, which the casts in validation and
        /// DependsOnPoint rely on.
        /// </summary>
        public CreateLink()
            : base()
        {
            PropertyCollection_Set(this.PropertyName(p => p.LinkNumber), null, LinkNumberOnChanged);
            this.IsEnabled = true;
            this.ApplyAOR = false;
        }

        #region Properties

        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LinkNumber", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [LinkAutoNumbering(c_StartPoint, c_EndPoint)]
        public InArgument<string> LinkNumber
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.LinkNumber)) as InArgument<string>;
            }
            set
            {
                // Stores the current argument before replacing it, so the change callback compares
                // against, and reports, the value being overwritten.
                this._linkNumber = PropertyCollection_Get(this.PropertyName(p => p.LinkNumber)) as InArgument<string>;
                PropertyCollection_Set(this.PropertyName(p => p.LinkNumber), value, null);
            }
        }

        /// <summary>
        /// Ignores null and the same argument instance. Otherwise it records the new value and
        /// raises a geometry-name change carrying the previous one.
        /// </summary>
        protected void LinkNumberOnChanged(object value)
        {
            if (value == null)
            {
                return;
            }
            if (value == _linkNumber)
            {
                return;
            }
            var before = this._linkNumber;
            this._linkNumber = value as InArgument<string>;
            this.OnGeometryNameChanged(this.PropertyName(p => p.LinkNumber), before, this._linkNumber);
        }
        /// <summary>
        /// Each entry is a code argument. CacheMetadata binds and validates the entries, and
        /// InternalExecute evaluates them through GetCodes.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_LinkCodes", 2)]
        [Editor(typeof(LinkCodeComboBox), typeof(PropertyValueEditor))]
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferLinkCodeName]
        public List<InArgument<String>> LinkCodes
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.LinkCodes)) as List<InArgument<String>>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.LinkCodes), value, null);
            }
        }
        [CustomCategory(typeof(Resource), "Category_Link", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_ApplyAOR", 3)]
        [Editor(typeof(InlineCheckBox), typeof(PropertyValueEditor))]
        public InArgument<bool> ApplyAOR
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.ApplyAOR)) as InArgument<bool>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.ApplyAOR), value, null);
            }
        }
        [CustomCategory(typeof(Resource), "Category_Position", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_StartPoint", 1)]
        [Editor(typeof(IsEnabledPointComboBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public virtual InArgument<string> StartPoint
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
        [CustomCategory(typeof(Resource), "Category_Position", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_EndPoint", 2)]
        [Editor(typeof(IsEnabledPointComboBox), typeof(PropertyValueEditor))]
        [RequiredArgument]
        [CanReferGeometryName]
        public virtual InArgument<string> EndPoint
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
        /// Hidden from the property grid; the constructor sets it to true.
        /// </summary>
        [Browsable(false)]
        [CustomCategory(typeof(Resource), "Category_Position", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_IsEnabled", 3)]
        public InArgument<bool> IsEnabled
        {
            get
            {
                return PropertyCollection_Get(this.PropertyName(p => p.IsEnabled)) as InArgument<bool>;
            }
            set
            {
                PropertyCollection_Set(this.PropertyName(p => p.IsEnabled), value, null);
            }
        }
        #endregion

        #region Override

        /// <summary>
        /// Layout and roadway runs produce the same link.
        /// </summary>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }
        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }
        /// <summary>
        /// Missing points stop execution with a recorded error and leave the geometry untouched.
        /// Otherwise any cant adjustment runs before the link is built, so the link sees the moved
        /// coordinates.
        /// </summary>
        private void InternalExecute(CodeActivityContext context)
        {
            var geometry = context.GetValue(Geometry);
            var startPoint = geometry.GetPoint(context.GetValue(StartPoint));
            if (startPoint == null)
            {
                string info = string.Format(ResourceEN.ErrorHandling_CreateLink_StartPointNotFound, context.GetValue(StartPoint));
                RecordErrorInfo(context, ErrorLevel.Error, info);
                return;
            }
            var endPoint = geometry.GetPoint(context.GetValue(EndPoint));
            if (endPoint == null)
            {
                string info = string.Format(ResourceEN.ErrorHandling_CreateLink_EndPointNotFound, context.GetValue(EndPoint));
                RecordErrorInfo(context, ErrorLevel.Error, info);
                return;
            }
            // The cant adjustment only runs when ApplyAOR evaluates true at run time.
            if (context.GetValue(ApplyAOR))
            {
                // AOR
                var newLink = new Link(startPoint, endPoint)
                {
                    ActivityId = context.GetValue(ActivityId),
                    GeometryId = context.GetValue(LinkNumber),
                    ApplyAOR = context.GetValue(ApplyAOR),
                    Codes = GetCodes(context, LinkCodes),
                    IsAuxiliary = IsCreatingAux
                };
                // DisplayName is copied only when a design-time instance exists.
                if (ActivityDesigntime.Instance != null)
                {
                    newLink.DisplayName = DisplayName;
                }
                // Corridor runs take pivot type and rail elevations from RuntimeCantData. Rail
                // point names still come from LayoutCantData in both branches.
                if (RuntimeCantData.IsFromCorridor)
                {
                    string left = LayoutCantData.LeftRail;
                    string right = LayoutCantData.RightRail;
                    var cantpivotType = RuntimeCantData.PivotType.ToString();
                    Point leftpoint = null, rightpoint = null;
                    // Copies point coordinates keyed by GeometryId for the cant calculation.
                    // Points with an empty id are left out, and a later point with a repeated id
                    // overwrites the earlier one.
                    var dtPoints = new Dictionary<string, Point>();
                    foreach (Point p in geometry.Points)
                    {
                        if (p.GeometryId != "")
                            dtPoints[p.GeometryId] = new Point(p.X, p.Y);
                    }
                    if (left != null && dtPoints.ContainsKey(left))
                        leftpoint = dtPoints[left];
                    if (right != null && dtPoints.ContainsKey(right))
                        rightpoint = dtPoints[right];
                    // Cant is applied only when both rail names resolve to points in this
                    // geometry.
                    if (leftpoint != null && rightpoint != null)
                    {
                        var dblElevationLeft = RuntimeCantData.LeftRailDeltaElevation;
                        var dblElevationRight = RuntimeCantData.RightRailDeltaElevation;
                        var doCalculation = false;
                        // The link built above serves only as input here; it is never added to the
                        // geometry.
                        var dtLinkCantedPoints = GeometryMath.getCantPoints(new List<Link>() { newLink }, dtPoints, cantpivotType, leftpoint, dblElevationLeft, rightpoint, dblElevationRight, ref doCalculation);
                        // Writes canted coordinates back to every geometry point whose GeometryId
                        // appears in the result. Points sharing that id all move.
                        foreach (Point p in geometry.Points)
                        {
                            if (dtLinkCantedPoints.ContainsKey(p.GeometryId))
                            {
                                p.X = dtLinkCantedPoints[p.GeometryId].X;
                                p.Y = dtLinkCantedPoints[p.GeometryId].Y;
                            }
                        }
                    }

                }
                else
                {
                    string left = WorkflowEngine.LayoutCantData.LeftRail;
                    string right = WorkflowEngine.LayoutCantData.RightRail;
                    var cantpivotType = WorkflowEngine.LayoutCantData.CantPivotType;
                    Point leftpoint = null, rightpoint = null;
                    var dtPoints = new Dictionary<string, Point>();
                    foreach (Point p in geometry.Points)
                    {
                        if (p.GeometryId != "")
                            dtPoints[p.GeometryId] = new Point(p.X, p.Y);
                    }
                    if (left != null && dtPoints.ContainsKey(left))
                        leftpoint = dtPoints[left];
                    if (right != null && dtPoints.ContainsKey(right))
                        rightpoint = dtPoints[right];
                    if (leftpoint != null && rightpoint != null)
                    {
                        // Layout elevations are stored as text. TryParse leaves 0 when parsing
                        // fails, so "abc" gives no elevation change.
                        double dblElevationLeft = 0, dblElevationRight = 0;
                        double.TryParse(WorkflowEngine.LayoutCantData.LeftRailDeltaElevation, out dblElevationLeft);
                        double.TryParse(WorkflowEngine.LayoutCantData.RightRailDeltaElevation, out dblElevationRight);
                        var doCalculation = false;
                        var dtLinkCantedPoints = GeometryMath.getCantPoints(new List<Link>() { newLink }, dtPoints, cantpivotType, leftpoint, dblElevationLeft, rightpoint, dblElevationRight, ref doCalculation);
                        foreach (Point p in geometry.Points)
                        {
                            if (dtLinkCantedPoints.ContainsKey(p.GeometryId))
                            {
                                p.X = dtLinkCantedPoints[p.GeometryId].X;
                                p.Y = dtLinkCantedPoints[p.GeometryId].Y;
                            }
                        }
                    }
                }
            }

            // SourcePoint
            var sourcePoint = geometry.Points.Single(i => i.ActivityId == startPoint.ActivityId && i.GeometryId == startPoint.GeometryId);
            // TargetPoint
            var targetPoint = geometry.Points.Single(i => i.ActivityId == endPoint.ActivityId && i.GeometryId == endPoint.GeometryId);

            // Link
            var link = new Link(sourcePoint, targetPoint)
            {
                ActivityId = context.GetValue(ActivityId),
                GeometryId = context.GetValue(LinkNumber),
                ApplyAOR = context.GetValue(ApplyAOR),
                Codes = GetCodes(context, LinkCodes),
                IsAuxiliary = IsCreatingAux
            };
            // As above, DisplayName is set only when a design-time instance exists.
            if (ActivityDesigntime.Instance != null)
            {
                link.DisplayName = DisplayName;
            }
            // Appending to the shared geometry is what makes the link visible to later activities.
            geometry.Links.Add(link);
        }

        /// <summary>
        /// Binds each LinkCodes entry as a runtime argument under the LinkCodes property name, then
        /// validates them, after the base metadata is cached.
        /// </summary>
        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            base.CacheMetadata(metadata);
            this.BindCodeArguments(metadata, LinkCodes, this.PropertyName(p => p.LinkCodes));
            this.ValidateCodeArguments(metadata, LinkCodes);
        }

        #endregion
        /// <summary>
        /// True when either point argument is a literal equal to pointNumber. A null or non-literal
        /// argument throws inside the try and is reported as false. The ApplyAOR check in
        /// SubValidateInDesigntime calls this on activities along a path.
        /// </summary>
        public override bool DependsOnPoint(string pointNumber)
        {
            try
            {
                return ((Literal<string>)this.StartPoint.Expression).Value == pointNumber
                        || ((Literal<string>)this.EndPoint.Expression).Value == pointNumber;
            }
            catch
            {
                return false;
            }
        }
    }
}
