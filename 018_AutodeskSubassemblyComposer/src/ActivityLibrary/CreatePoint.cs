/*
 * Defines a workflow activity that computes one new point from a start point, adds it to the
 * geometry context, and can also add a link from the start point to the new point. The Positioning
 * value picks an IPointRule from a dictionary of rules built once per instance. That rule computes
 * the point in layout or roadway mode, validates its own arguments, adds extra property
 * descriptors, and holds the values of the custom arguments. Public properties are stored through
 * PropertyCollection_Get/Set. The constructor registers change callbacks for three of them, and
 * those callbacks compare against backing fields that the setters fill just before storing.
 * Designtime validation checks that the name is unique and that the start point is valid, and runs
 * a code-path check when both auto link and AOR are enabled.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Activities.Presentation.PropertyEditing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Represents an activity that creates a point.
    /// </summary>
    [Designer(typeof(CreatePointDesigner))]
    [CreatePointAutoNumbering]
    [ToolboxBitmap(typeof(CreatePoint), "Resources.Icons.point_create_toolbox.ico")]
    public class CreatePoint : SubassemblyActivity, ICustomAccessProperty
    {
        /// <summary>
        /// Rule processors keyed by positioning type, filled once in the constructor; the keys must
        /// cover every PointGeometryType that Positioning can take, because lookups index the
        /// dictionary directly.
        /// </summary>
        private Dictionary<PointGeometryType, IPointRule> _rules;
        /// <summary>
        /// The rule for the current _creationType; PositioningOnChanged replaces it, and execution,
        /// validation, metadata and custom-property access all delegate to it.
        /// </summary>
        private IPointRule _currentRule;

        /// <summary>
        /// Resolves an activity id to its activity and caches hits in dictActivity, so ids repeated
        /// across several code paths are looked up only once per validation run.
        /// </summary>
        private object GetActivity(int id, Dictionary<int, CustomActivity> dictActivity)
        {
            if (dictActivity.ContainsKey(id)) return dictActivity[id];

            try
            {
                // Only CustomActivity results go into the cache; any other result is still
                // returned but will be looked up again on the next request for the same id.
                var a = FindActivityOnIdHelper.Execute(id).GetCurrentValue();
                if (a is CustomActivity) dictActivity.Add(id, a as CustomActivity);
                return a;
            }
            catch
            {
                // A lookup that throws is treated as "no activity"; the null is then dropped by
                // the type filter in GetActivityPath.
                return null;
            }
        }

        /// <summary>
        /// Turns a list of ids into the matching CustomActivity objects, in reverse order of the
        /// input ids, skipping ids that did not resolve to a CustomActivity.
        /// </summary>
        private List<CustomActivity> GetActivityPath(IEnumerable<int> lstIds, Dictionary<int, CustomActivity> dictActivity)
        {
            try
            {
                // Example: ids [7, 3, 9] where 3 does not resolve to a CustomActivity yields
                // [activity9, activity7].
                return lstIds.Select(i => GetActivity(i, dictActivity)).Where(i => i is CustomActivity).Cast<CustomActivity>().Reverse().ToList();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the designtime error list from three sources: name uniqueness, the AOR code-path
        /// check, and argument checks (FromPoint plus the current rule's own checks).
        /// </summary>
        public override List<System.Activities.Validation.ValidationError> SubValidateInDesigntime(int activityId)
        {
            List<System.Activities.Validation.ValidationError> list = new List<System.Activities.Validation.ValidationError>();

            // PointNumber is expected to hold a string literal here; its text is the geometry name
            // checked for uniqueness.
            string geomName = (PointNumber.Expression as Literal<string>).Value;

            // The check runs over the whole code path tree, passing activityId so that this
            // activity's own name does not count as a duplicate of itself.
            if (!GeomertyNameCheckHelper.Execute(ActivityDesigntime.Instance.CodePathTree, geomName, activityId))
            {
                list.Add(new System.Activities.Validation.ValidationError(Resource.Message_Validate_Duplicate_Name, false, "PointNumber"));
            }

            //AutoName problem fire when user doesn't build corridor.
            if (!string.IsNullOrEmpty(LayoutCantData.LeftRail) && !string.IsNullOrEmpty(LayoutCantData.RightRail))
            {
                // The AOR check applies only when this activity has a start point to link from.
                if (this.FromPoint != null)
                {
                    bool useAutoLink = (bool)(this.AutoLink.Expression as Literal<Boolean>).Value;
                    bool useAOR = (bool)(this.ApplyAOR.Expression as Literal<Boolean>).Value;

                    // The check runs only when both flags are set, because only then does
                    // execution build the cant-adjusted auto link.
                    if (useAutoLink && useAOR)
                    {
                        List<CodePathTreeNode> visitedPath = new List<CodePathTreeNode>();
                        var fromPoint = (this.FromPoint.Expression as Literal<String>).Value;
                        var pointNumber = (this.PointNumber.Expression as Literal<String>).Value;
                        Dictionary<int, CustomActivity> dictActivity = new Dictionary<int, CustomActivity>();

                        // Each path in the code path tree that leads from the start point's
                        // creator to this point is examined separately; visitedPath is shared
                        // across the enumeration.
                        foreach (var path in ActivityDesigntime.Instance.CodePathTree.Paths(visitedPath, fromPoint, pointNumber))
                        {
                            var path2 = GetActivityPath(path.Select(i => i.ActivityId).ToList(), dictActivity);

                            // Single requires exactly one activity on the path that creates the
                            // start point; none or more than one throws.
                            var currentPoint = path2.Single(i => i.GeneratesPoint(fromPoint));

                            var fromPointIndex = path2.IndexOf(currentPoint);
                            // For example, fromPointIndex 2 and thisPointIndex 5 give GetRange(3,
                            // 2), which checks the activities at indices 3 and 4, strictly between
                            // the two.
                            var thisPointIndex = path2.IndexOf(this);

                            // Check if there's any between point depend on from point
                            foreach (var i in path2.GetRange(fromPointIndex + 1, thisPointIndex - fromPointIndex - 1).Where(i => i.DependsOnPoint(fromPoint)))
                            {
                                // The message names the in-between activity and this activity's
                                // auto link name.
                                string info = String.Format(Resource.Message_Validate_ApplyAOR_Error, i.DisplayName, (this.AutoLinkGeometryName.Expression as Literal<String>).Value);
                                list.Add(new System.Activities.Validation.ValidationError(info, false));
                                // Only the first dependent activity per path is reported; break
                                // leaves the inner loop, so each path can still add one error.
                                break;
                            }
                        }
                    }
                }
            }

            // Point and link names that are visible at this activity's position; the start point
            // and the rule's references are checked against these lists.
            ObservableCollection<String> validPointNames = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, true);
            ObservableCollection<String> validLinkNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);

            // FromPoint must name one of the visible points, otherwise the error is attached to
            // the FromPoint property.
            if (!this.PointArgumentValidate(this.FromPoint, validPointNames))
            {
                String error = String.Format(Resource.Message_Validate_Invalid_Value, Resource.DisplayName_FromPoint);
                list.Add(new System.Activities.Validation.ValidationError(error, false, "FromPoint"));
            }

            // The active rule appends its own errors for the arguments that belong to its
            // positioning type.
            foreach (var i in _currentRule.DesigntimeValidation(this, validPointNames, validLinkNames))
                list.Add(i);

            return list;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CreatePoint()
        {
            // _creationType already holds its field initializer value (DeltaXAndDeltaY) here, so
            // the first rule lookup uses that key.
            this._rules = CreationRuleHelper.GetRuleProcessors<PointGeometryType, IPointRule>();
            this._currentRule = _rules[this._creationType];

            // Both flags start as false, so a new activity creates no auto link and applies no AOR
            // until the user enables them.
            this.AutoLink = new InArgument<bool>(false);// Default value
            this.ApplyAOR = new InArgument<bool>(false);// Default value

            // Each call stores an initial value and registers the callback that runs when the
            // property changes; Positioning starts from _creationType, the two names from null.
            PropertyCollection_Set(this.PropertyName<CreatePoint, PointGeometryType>(p => p.Positioning), _creationType, this.PositioningOnChanged);
            PropertyCollection_Set(this.PropertyName<CreatePoint, InArgument<String>>(p => p.AutoLinkGeometryName), null, this.AutoLinkGeometryNameOnChanged);
            PropertyCollection_Set(this.PropertyName<CreatePoint, InArgument<String>>(p => p.PointNumber), null, this.PointNumberOnChanged);
        }

        /// <summary>
        /// Read-only access to the active rule for other code in the same assembly.
        /// </summary>
        internal IPointRule CurrentRule { get { return _currentRule; } }

        /// <summary>
        /// Last known PointNumber argument, kept so that PointNumberOnChanged can detect real
        /// changes and report the previous name.
        /// </summary>
        protected InArgument<String> _pointNumber;

        /// <summary>
        /// This property define a point which this activity will create.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Point", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_PointNumber", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [PointAutoNumbering]
        public InArgument<String> PointNumber
        {
            // Returns null if the stored value is missing or is not an InArgument<String>.
            get { return PropertyCollection_Get(this.PropertyName<CreatePoint, InArgument<String>>(p => p.PointNumber)) as InArgument<String>; }
            set
            {
                // Captures the current argument before it is replaced, so that the change callback
                // can pass it on as the old name.
                _pointNumber = PropertyCollection_Get(this.PropertyName<CreatePoint, InArgument<String>>(p => p.PointNumber)) as InArgument<String>;
                PropertyCollection_Set(this.PropertyName<CreatePoint, InArgument<String>>(p => p.PointNumber), value, null);
            }
        }

        /// <summary>
        /// Executes when PointNumber value changed.
        /// </summary>
        /// <param name="value"></param>
        protected void PointNumberOnChanged(Object value)
        {
            // A null value and the same argument instance are both ignored, so no rename
            // notification is raised for them; the comparison is by reference, not by text.
            if (value == null) return;
            if (value == _pointNumber) return;

            var oldValue = _pointNumber;
            _pointNumber = value as InArgument<String>;

            // Reports the rename with both arguments so that geometry that refers to the old point
            // name can be updated.
            OnGeometryNameChanged(this.PropertyName<CreatePoint, InArgument<String>>(p => p.PointNumber), oldValue, _pointNumber);
        }

        /// <summary>
        /// This property defines the point codes of this activity will be applied on the new point.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_Point", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_PointCodes", 2)]
        [Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferPointCodeName]
        public List<InArgument<String>> PointCodes
        {
            // A list of code arguments; each entry is resolved at execution by GetCodes and bound
            // in CacheMetadata.
            get { return PropertyCollection_Get(this.PropertyName<CreatePoint, List<InArgument<String>>>(p => p.PointCodes)) as List<InArgument<String>>; }
            set { PropertyCollection_Set(this.PropertyName<CreatePoint, List<InArgument<String>>>(p => p.PointCodes), value, null); }
        }

        /// <summary>
        /// Tracks the effective positioning type; it is the key into _rules and the key of the
        /// GetProperties cache.
        /// </summary>
        private PointGeometryType _creationType = PointGeometryType.DeltaXAndDeltaY;

        /// <summary>
        /// This property defines the positioning option of the point.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_PointGeometryType", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_Position", 1)]
        [Editor(typeof(PointGeometryTypeComboBox), typeof(PropertyValueEditor))]
        public PointGeometryType Positioning
        {
            // The stored value is unboxed directly, so it must always be present; the constructor
            // stores one.
            get { return (PointGeometryType)PropertyCollection_Get(this.PropertyName<CreatePoint, PointGeometryType>(p => p.Positioning)); }
            set
            {
                // Records the current value before storing the new one, so that
                // PositioningOnChanged can detect whether the type really changes.
                this._creationType = this.Positioning;
                PropertyCollection_Set(this.PropertyName<CreatePoint, PointGeometryType>(p => p.Positioning), value, null);
            }
        }

        /// <summary>
        /// Executes when Positioning value changed.
        /// </summary>
        /// <param name="value"></param>
        protected void PositioningOnChanged(Object value)
        {
            // Ignores nulls and values equal to the current type, so re-storing the same type
            // keeps both the rule and the arguments as they are.
            if (value == null) return;
            if ((PointGeometryType)value == this._creationType) return;

            var oldValue = this._creationType;
            this._creationType = (PointGeometryType)value;

            // The rule for the new type becomes active before the arguments are moved, so
            // RefreshArguments runs on the new rule.
            this._currentRule = this._rules[this._creationType];

            // The shared argument dictionary is updated only once it holds entries.
            if (this._arguments.Count > 0)
            {
                // The old rule syncs first and the new rule refreshes after it, both on the same
                // _arguments dictionary; reversing the order would let the new rule refresh before
                // the old rule has synced.
                this._rules[oldValue].SyncProperty(this._arguments);
                this._currentRule.RefreshArguments(this._arguments);
            }

            // Listeners are told that the positioning type changed; the event arguments are null.
            if (GeometryTypeChanged != null) GeometryTypeChanged(this, null);
        }

        /// <summary>
        /// This property defines the start position from where this activity calculates the location of the new point.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_PointGeometryProperties", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_FromPoint", 1)]
        [Editor(typeof(PointComboBox), typeof(PropertyValueEditor))]
        [CanReferGeometryName]
        [FromPointDepend]
        public InArgument<String> FromPoint
        {
            // Name of the start point; a null or empty name makes execution start from the origin.
            get { return PropertyCollection_Get(this.PropertyName<CreatePoint, InArgument<String>>(p => p.FromPoint)) as InArgument<String>; }
            set { PropertyCollection_Set(this.PropertyName<CreatePoint, InArgument<String>>(p => p.FromPoint), value, null); }
        }

        /// <summary>
        /// This property define the Link should be added or not.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_AutoAddLink", 4)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AutoLink_Check", 1)]
        [Editor(typeof(AutoLinkCheckbox), typeof(PropertyValueEditor))]
        [AutoLinkDepend]
        public InArgument<Boolean> AutoLink
        {
            // When true, execution adds a link from the start point to the new point, provided
            // both points exist.
            get { return PropertyCollection_Get(this.PropertyName<CreatePoint, InArgument<Boolean>>(p => p.AutoLink)) as InArgument<Boolean>; }
            set { PropertyCollection_Set(this.PropertyName<CreatePoint, InArgument<Boolean>>(p => p.AutoLink), value, null); }
        }

        /// <summary>
        /// Last known AutoLinkGeometryName argument, used by AutoLinkGeometryNameOnChanged as the
        /// old value.
        /// </summary>
        protected InArgument<string> _linkName;
        
        /// <summary>
        /// This property defines the link name linked from FromPoint to new point.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_AutoAddLink", 4)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AutoLink_GeometryName", 2)]
        [Editor(typeof(AutoLinkNameTextBox), typeof(PropertyValueEditor))]
        [LinkAutoNumbering("AutoLink", "FromPoint", "PointNumber", true)]
        public InArgument<String> AutoLinkGeometryName
        {
            get { return PropertyCollection_Get(this.PropertyName<CreatePoint, InArgument<String>>(p => p.AutoLinkGeometryName)) as InArgument<String>; }
            set
            {
                // Captures the current link name argument before it is overwritten, mirroring the
                // PointNumber setter.
                this._linkName = AutoLinkGeometryName;
                PropertyCollection_Set(this.PropertyName<CreatePoint, InArgument<String>>(p => p.AutoLinkGeometryName), value, null);
            }
        }

        /// <summary>
        /// Executes when AutoLinkGeometryName value changed.
        /// </summary>
        /// <param name="value"></param>
        protected void AutoLinkGeometryNameOnChanged(Object value)
        {
            // Same reference-based guard as PointNumberOnChanged: nulls and the same instance
            // raise no notification.
            if (value == null) return;
            if (value == _linkName) return;

            var oldValue = _linkName;
            _linkName = value as InArgument<String>;

            // The property name is passed as a literal string here, and it must match the name
            // registered in the constructor.
            OnGeometryNameChanged("AutoLinkGeometryName", oldValue, _linkName);
        }

        /// <summary>
        /// This property defines the link codes of this activity will be applied on the new link.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_AutoAddLink", 4)]
        [CustomDisplayName(typeof(Resource), "DisplayName_AutoLink_Codes", 3)]
        [Editor(typeof(AutoLinkCodesTextBox), typeof(PropertyValueEditor))]
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferLinkCodeName]
        public List<InArgument<String>> AutoLinkCodes
        {
            // Code arguments applied to the auto link, to both the provisional AOR link and the
            // final one.
            get { return PropertyCollection_Get(this.PropertyName<CreatePoint, List<InArgument<string>>>(p => p.AutoLinkCodes)) as List<InArgument<string>>; }
            set { PropertyCollection_Set(this.PropertyName<CreatePoint, List<InArgument<string>>>(p => p.AutoLinkCodes), value, null); }
        }

        /// <summary>
        /// This property defines the auto link should apply AOR or not.
        /// </summary>
        [CustomCategory(typeof(Resource), "Category_AutoAddLink", 4)]
        [CustomDisplayName(typeof(Resource), "DisplayName_ApplyAOR", 4)]
        [Editor(typeof(AutoLinkApplyAORCheckBox), typeof(PropertyValueEditor))]
        public InArgument<Boolean> ApplyAOR
        {
            // Read at both designtime (validation) and execution; it decides whether the cant
            // adjustment runs before the final link is built.
            get { return PropertyCollection_Get(this.PropertyName<CreatePoint, InArgument<Boolean>>(p => p.ApplyAOR)) as InArgument<Boolean>; }
            set { PropertyCollection_Set(this.PropertyName<CreatePoint, InArgument<Boolean>>(p => p.ApplyAOR), value, null); }
        }

        /// <summary>
        /// This property defines which side the new point should be created.
        /// </summary>
        [Browsable(false)]
        public InArgument<Int32> Side
        {
            // Hidden from the property grid; at execution SASide.Left maps to -1 and any other
            // value maps to +1.
            get { return PropertyCollection_Get(this.PropertyName<CreatePoint, InArgument<Int32>>(p => p.Side)) as InArgument<Int32>; }
            set { PropertyCollection_Set(this.PropertyName<CreatePoint, InArgument<Int32>>(p => p.Side), value, null); }
        }

        #region ICustomAccessProperty Members

        // Argument holds the value for custom properties, for corridor execution.
        private Dictionary<String, Argument> _arguments = new Dictionary<String, Argument>();

        /// <summary>
        /// A set of custom properties of this activity, key is the display name, value is bind argument.
        /// </summary>
        public Dictionary<String, Argument> Arguments { get { return _arguments; } set { _arguments = value; } }

        /// <summary>
        /// Gets the value of the specified custom property.
        /// </summary>
        public Object GetPropertyValue(String propertyName)
        {
            // Known custom names are served from the Arguments dictionary; all other names are
            // resolved through CreationRuleHelper as ordinary properties.
            Object value = null;
            if (this.Arguments.ContainsKey(propertyName))
            {
                value = this.Arguments[propertyName];
                if (value == null)
                {
                    // A registered name that has no argument yet is asked of the current rule, and
                    // a non-null answer is cached in the dictionary for later calls.
                    value = this._currentRule.GetPropertyValue(propertyName);
                    if (value != null)
                    {
                        // The rule's value is cast to Argument, so a rule must return an Argument
                        // here.
                        this.Arguments[propertyName] = (Argument)value;
                    }
                }
            }
            else
            {
                value = CreationRuleHelper.GetPropertyValue(this, propertyName);
            }

            return value;
        }

        /// <summary>
        /// Sets the value of the specified custom property.
        /// </summary>
        public void SetPropertyValue(String propertyName, Object newValue)
        {
            // Only names that are already keys are treated as custom properties; a new name is not
            // added here but goes to CreationRuleHelper.
            if (this.Arguments.ContainsKey(propertyName))
            {
                this.Arguments[propertyName] = (Argument)newValue;
                // The dictionary and the current rule are both updated so they hold the same
                // value.
                this._currentRule.SetPropertyValue(propertyName, newValue);
            }
            else
            {
                CreationRuleHelper.SetPropertyValue(this, propertyName, newValue);
            }
        }

        /// <summary>
        /// Property descriptor collections cached per positioning type name, built once per
        /// instance and type.
        /// </summary>
        private Dictionary<String, PropertyDescriptorCollection> _cachedProperties = new Dictionary<String, PropertyDescriptorCollection>();

        /// <summary>
        /// Gets the custom properties of this activity, to be used by workflow design time.
        /// </summary>
        /// <returns></returns>
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties()
        {
            // For example, the DeltaXAndDeltaY type uses the key "DeltaXAndDeltaY"; switching
            // types and back reuses the earlier collection object.
            String key = this._creationType.ToString();
            if (_cachedProperties.ContainsKey(key))
            {
                return _cachedProperties[key];
            }

            // The collection starts from this activity's own properties, and the current rule's
            // descriptors are appended to it.
            PropertyDescriptorCollection properties = CreationRuleHelper.GetProperties(this, this);
            foreach (PropertyDescriptor i in _currentRule.GetProperties(this)) properties.Add(i);

            // The cached object is the one returned, so changes made by callers are also seen by
            // later calls.
            _cachedProperties.Add(key, properties);

            return properties;
        }

        #endregion

        #region Execution

        /// <summary>
        /// Both run modes share InternalExecute and differ only in which rule method computes the
        /// point.
        /// </summary>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context, WorkflowEngine.SubassemblyRunMode.LayoutMode);
        }

        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context, WorkflowEngine.SubassemblyRunMode.RoadwayMode);
        }

        private void InternalExecute(CodeActivityContext context, SubassemblyRunMode runMode)
        {
            // Get geometry context
            var geomContext = context.GetValue(this.Geometry);

            // Get FromPoint information
            String fromPointName = context.GetValue(this.FromPoint);
            // A null name leaves fromPoint null, and the check below then substitutes the origin.
            Point fromPoint = null;
            if (fromPointName != null)
            {
                fromPoint = geomContext.GetPoint(fromPointName);
            }

            if (fromPoint == null)
            {
                // A non-empty name that matches no point in the geometry context records an error
                // and stops, so no point and no link are created.
                if (!String.IsNullOrEmpty(fromPointName))
                {
                    String error = String.Format(Resource.ErrorHandling_CreatePoint_FromPointNotFound, fromPointName);
                    RecordErrorInfo(context, ErrorLevel.Error, error);
                    return;
                }
                else
                {
                    // With no start point name, the new point is positioned relative to (0,0).
                    fromPoint = new Point(0, 0);
                    fromPoint.X = 0;
                    fromPoint.Y = 0;
                }
            }

            // Get side
            int side = context.GetValue(this.Side) == (int)SASide.Left ? -1 : 1;

            // Stays null if the rule returns nothing, in which case no point is added and the auto
            // link is skipped.
            Point thisPoint = null;
            // Calculate the new point position
            if (runMode == WorkflowEngine.SubassemblyRunMode.LayoutMode)
            {
                // The side value (-1 or +1) is passed to the rule along with the start point.
                thisPoint = _currentRule.LayoutExecute(context, geomContext, fromPoint, side, this);
            }
            else
            {
                thisPoint = _currentRule.RoadwayExecute(context, geomContext, fromPoint, side, this);
            }

            if (thisPoint != null)
            {
                // The new point is tagged with this activity's id, its point name, its resolved
                // codes and the auxiliary flag before it is added.
                thisPoint.ActivityId = context.GetValue(this.ActivityId);
                thisPoint.GeometryId = context.GetValue(this.PointNumber);
                thisPoint.Codes = GetCodes(context, this.PointCodes);
                thisPoint.IsAuxiliary = IsCreatingAux;

                // Add displayName for double click.
                if (ActivityDesigntime.Instance != null)
                {
                    // A display name is set only while ActivityDesigntime.Instance exists, so
                    // designtime tools can trace the point back to this activity.
                    thisPoint.DisplayName = this.DisplayName;
                }

                // Output created point.
                geomContext.Points.Add(thisPoint);
            }

            // Handle auto link.
            if (context.GetValue(this.AutoLink) && fromPoint != null && thisPoint != null)
            {
                // With AOR, a provisional link is built only as input for the cant calculation; it
                // is never added to geomContext.Links.
                if (context.GetValue(this.ApplyAOR))
                {
                    // The provisional link gets the same id, name, AOR flag, codes and auxiliary
                    // rule as the final link.
                    var oriAutoLink = new Link(fromPoint, thisPoint);
                    oriAutoLink.ActivityId = context.GetValue(this.ActivityId);
                    oriAutoLink.GeometryId = context.GetValue(this.AutoLinkGeometryName);
                    oriAutoLink.ApplyAOR = context.GetValue(this.ApplyAOR);
                    oriAutoLink.Codes = GetCodes(context, this.AutoLinkCodes);
                    oriAutoLink.IsAuxiliary = fromPoint.IsAuxiliary || thisPoint.IsAuxiliary;
                    // Add displayName for double click.
                    if (ActivityDesigntime.Instance != null)
                    {
                        oriAutoLink.DisplayName = this.DisplayName;
                    }

                    // Corridor runs take the pivot type and rail elevations from RuntimeCantData;
                    // other runs take them from LayoutCantData and parse them from text.
                    if(RuntimeCantData.IsFromCorridor)
                    {
                        string railA = LayoutCantData.LeftRail;
                        string railB = LayoutCantData.RightRail;
                        var pivotType = RuntimeCantData.PivotType.ToString();
                        Point railPointA = null;
                        Point railPointB = null;
                        Dictionary<string, Point> dict = new Dictionary<String, Point>();
                        // Builds a name-to-coordinates map of the points made so far; points with
                        // an empty name are left out, and for duplicate names the last point wins.
                        foreach (var item in geomContext.Points)
                        {
                            if (item.GeometryId != "")
                            {

                                // Each entry is a new Point holding a copy of the coordinates, so
                                // getCantPoints works on copies rather than on the context's
                                // points.
                                dict[item.GeometryId] = new Point(item.X, item.Y);

                            }
                        }

                        // A rail name that is null or missing from the map leaves that rail point
                        // as null.
                        if (railA != null)
                        {
                            if (dict.ContainsKey(railA))
                            {
                                railPointA = dict[railA];
                            }
                        }
                        if (railB != null)
                        {
                            if (dict.ContainsKey(railB))
                            {
                                railPointB = dict[railB];
                            }
                        }

                        double leftRailDeltaElevation = RuntimeCantData.LeftRailDeltaElevation;
                        double rightRailDeltaElevation = RuntimeCantData.RightRailDeltaElevation;
                        bool run = false;

                        // Returns adjusted coordinates keyed by point name; run is passed by
                        // reference and is not read afterwards.
                        Dictionary<String, Point> newPoints = GeometryMath.getCantPoints(new List<Link> { oriAutoLink }, dict, pivotType, railPointA, leftRailDeltaElevation, railPointB, rightRailDeltaElevation, ref run);
                        //update geom context.
                        foreach (var item in geomContext.Points)
                        {
                            // Adjusted coordinates are written back into the context's own points
                            // by name, which can move fromPoint and thisPoint themselves.
                            if (newPoints.ContainsKey(item.GeometryId))
                            {
                                item.X = newPoints[item.GeometryId].X;
                                item.Y = newPoints[item.GeometryId].Y;
                            }
                        }
                    }
                    else
                    {
                        string railA = LayoutCantData.LeftRail;
                        string railB = LayoutCantData.RightRail;
                        // In layout mode the pivot type is the configured string, passed on as it
                        // is.
                        string pivotType = LayoutCantData.CantPivotType;
                        Point railPointA = null;
                        Point railPointB = null;
                        Dictionary<string, Point> dict = new Dictionary<String, Point>();
                        foreach (var item in geomContext.Points)
                        {
                            if (item.GeometryId != "")
                            {
                                dict[item.GeometryId] = new Point(item.X, item.Y);
                            }
                        }
                        if (railA != null)
                        {
                            if (dict.ContainsKey(railA))
                            {
                                railPointA = dict[railA];
                            }
                        }
                        if (railB != null)
                        {
                            if (dict.ContainsKey(railB))
                            {
                                railPointB = dict[railB];
                            }
                        }
                        // In layout mode the cant adjustment runs only when both rail points were
                        // found; otherwise the points keep their computed positions.
                        if (railPointA != null && railPointB != null)
                        {
                            double leftRailDeltaElevation = 0;
                            // TryParse leaves 0 when the text does not parse, so for example
                            // "0.05" gives 0.05 and an empty string gives 0.
                            Double.TryParse(LayoutCantData.LeftRailDeltaElevation, out leftRailDeltaElevation);
                            double rightRailDeltaElevation = 0;
                            Double.TryParse(LayoutCantData.RightRailDeltaElevation, out rightRailDeltaElevation);
                            bool run = false;

                            Dictionary<String, Point> newPoints = GeometryMath.getCantPoints(new List<Link> { oriAutoLink }, dict, pivotType, railPointA, leftRailDeltaElevation, railPointB, rightRailDeltaElevation, ref run);
                            //update geom context.
                            foreach (var item in geomContext.Points)
                            {
                                // Same write-back as the corridor branch: matching names get the
                                // adjusted X and Y.
                                if (newPoints.ContainsKey(item.GeometryId))
                                {
                                    item.X = newPoints[item.GeometryId].X;
                                    item.Y = newPoints[item.GeometryId].Y;
                                }
                            }
                        }
                    }
                }

                // The auto link is rebuilt from the start point and the new point. After a cant
                // adjustment those points hold the moved coordinates, so the final link follows them
                // rather than the positions computed before the adjustment.
                var autoLink = new Link(fromPoint, thisPoint);
                // The final link takes the same identity, codes and flags as the provisional one,
                // but it now spans the possibly adjusted points.
                autoLink.ActivityId = context.GetValue(this.ActivityId);
                autoLink.GeometryId = context.GetValue(this.AutoLinkGeometryName);
                autoLink.ApplyAOR = context.GetValue(this.ApplyAOR);
                autoLink.Codes = GetCodes(context, this.AutoLinkCodes);
                autoLink.IsAuxiliary = fromPoint.IsAuxiliary || thisPoint.IsAuxiliary;
                // Add displayName for double click.
                if (ActivityDesigntime.Instance != null)
                {
                    autoLink.DisplayName = this.DisplayName;
                }
                // Only this link is added to the geometry context; it is the single auto link
                // output of the activity.
                geomContext.Links.Add(autoLink);
            }
        }
        #endregion

        #region Argument

        /// <summary>
        /// The current rule registers its arguments first, then the base class registers its own,
        /// and the point and link code lists are bound and validated last.
        /// </summary>
        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            _currentRule.CacheMetadata(metadata, _arguments);
            base.CacheMetadata(metadata);

            this.BindCodeArguments(metadata, this.PointCodes, this.PropertyName<CreatePoint, List<InArgument<String>>>(p => p.PointCodes));
            this.BindCodeArguments(metadata, this.AutoLinkCodes, this.PropertyName<CreatePoint, List<InArgument<String>>>(p => p.AutoLinkCodes));

            ValidateCodeArguments(metadata, this.PointCodes);
            ValidateCodeArguments(metadata, this.AutoLinkCodes);
        }
        #endregion
        #region Util

        /// <summary>
        /// Checks whether a Visual Basic point expression contains the exact text "Point(0,0)"; a
        /// null argument or a non-VB expression gives false, and any other spacing does not match.
        /// </summary>
        private Boolean IsOrigin(InArgument<Point> argument)
        {
            var literal = argument?.Expression as Microsoft.VisualBasic.Activities.VisualBasicValue<Point>;
            return literal != null && literal.ExpressionText.ToString().Contains("Point(0,0)");
        }
        #endregion

        /// <summary>
        /// Gets a boolean value that indicates whether the current PointNumber equals specified one.
        /// </summary>
        /// <param name="pointNumber">The specified point number.</param>
        /// <returns></returns>
        public override Boolean GeneratesPoint(String pointNumber)
        {
            // Compares the literal point name with an ordinal, case-sensitive string comparison;
            // the designtime AOR check uses this to find the activity that creates the start
            // point.
            return (this.PointNumber.Expression as Literal<String>).Value == pointNumber;
        }

        /// <summary>
        /// Gets a boolean value that indicates whether depends on specified point or not.
        /// </summary>
        /// <param name="pointNumber">Specified point number.</param>
        /// <returns></returns>
        public override Boolean DependsOnPoint(String pointNumber)
        {
            try
            {
                // False when there is no start point; any exception, such as a FromPoint that is
                // not a string literal, is also reported as false.
                return (this.FromPoint != null) && (this.FromPoint.Expression as Literal<String>).Value == pointNumber;
            }
            catch
            {
                return false;
            }
        }
    }
}
