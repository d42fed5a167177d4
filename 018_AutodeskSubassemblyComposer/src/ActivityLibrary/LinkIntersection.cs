/*
 * Creates a point where links intersect. The geometry is computed by a pluggable rule that
 * CreationType selects from the processors CreationRuleHelper returns. At run time the current
 * rule produces candidate points for the given side, and Index selects one. That point gets the
 * activity id, point number and codes before it is added to the geometry. Rule-specific arguments
 * live in the Arguments dictionary, and GetProperties merges the rule's properties into the
 * inspector, so switching CreationType swaps the rule and refreshes the inspector.
 */
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using System;
using System.Activities;
using System.Activities.Validation;
using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using System.Linq.Expressions;
using System.Activities.Presentation.PropertyEditing;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using System.Drawing;
using System.Collections.ObjectModel;
using Point = Autodesk.SubassemblyComposer.WorkflowEngine.Point;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(LinkIntersectionDesigner))]
    [LinkIntersectionAutoNumbering]
    [ToolboxBitmap(typeof(CreatePoint), "Resources.Icons.intersection_toolbox.ico")]
    public class LinkIntersection : SubassemblyActivity, ICustomAccessProperty
    {
        /// <summary>
        /// The creation type and _currentRule are meant to match. CreationTypeOnChanged updates
        /// both together by looking the rule up again in _rules.
        /// </summary>
        private IntersectionType _creationType = IntersectionType.IntersectionTwoLinks;
        private Dictionary<IntersectionType, IIntersectionRule> _rules;
        private IIntersectionRule _currentRule;
        /// <summary>
        /// Rule-specific arguments, shared with the rule processors through SyncProperty,
        /// RefreshArguments and CacheMetadata.
        /// </summary>
        private Dictionary<string, Argument> _arguments = new Dictionary<string, Argument>();

        public override List<ValidationError> SubValidateInDesigntime(int activityId)
        {
            List<ValidationError> errors = new List<ValidationError>();

            ObservableCollection<string> pointNames = ValidGeometryNamesHelper.GetAllValidPointNames(ActivityDesigntime.Instance.CodePathTree, activityId, false);
            ObservableCollection<string> linkNames = ValidGeometryNamesHelper.GetLinkNames(ActivityDesigntime.Instance.CodePathTree, activityId);
            // All validation is delegated to the current rule, which receives the point and link
            // names valid at this position.
            var collections = _currentRule.DesigntimeValidation(this, pointNames, linkNames);
            foreach (var error in collections)
            {
                errors.Add(error);
            }

            return errors;
        }

        public LinkIntersection()
        {
            // The dictionary lookup throws if the helper returns no processor for the default
            // type, so construction depends on that entry existing.
            _rules = CreationRuleHelper.GetRuleProcessors<IntersectionType, IIntersectionRule>();
            _currentRule = _rules[_creationType];
            // Index defaults to 0, which selects the first intersection found.
            Index = new System.Activities.InArgument<int> { Expression = 0 };

            // Change callbacks are attached to the property collection entries here, so edits to
            // PointNumber and CreationType are routed through PointNumberOnChanged and
            // CreationTypeOnChanged.
            PropertyCollection_Set(this.PropertyName(p => p.PointNumber), null, PointNumberOnChanged);
            PropertyCollection_Set(this.PropertyName(p => p.CreationType), _creationType, CreationTypeOnChanged);
            PropertyCollection_Set(this.PropertyName(p => p.IsCreatingAux), false);
        }

        /// <summary>
        /// Extract geometry informatiom from context to do execution in Layout domain
        /// </summary>
        /// <param name="context"></param>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        /// <summary>
        /// Extract geometry informatiom from context to do execution in Corridor domain
        /// </summary>
        /// <param name="context"></param>
        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        private void InternalExecute(CodeActivityContext context)
        {
            Geometry geometry = context.GetValue<Geometry>(this.Geometry);
            SubassemblyErrorCenter errors = context.GetValue<SubassemblyErrorCenter>(this.SubassemblyErrorCenter);

            // A missing error center throws instead of being recorded as a warning.
            if (errors == null)
            {
                throw new NullReferenceException("SubassemblyErrorCenter is not available");
            }

            // Left maps to -1 and every other side maps to 1, and this sign is passed to the rule.
            int side = context.GetValue(Side) == (int)SASide.Left ? -1 : 1;
            List<Point> p = _currentRule.Execute(context, geometry, side, this);
            int index = context.GetValue(Index);
            // When there is no intersection, the activity only records a warning and adds no
            // point, so the workflow continues.
            if (p == null || p.Count == 0)
            {
                RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_LinkIntersect_NotIntersected);
                return;
            }
            // Index must address an existing candidate. With two points, 0 and 1 are valid, while
            // 2 or -1 records an out-of-range warning.
            if (index > p.Count - 1 || index < 0)
            {
                RecordErrorInfo(context, ErrorLevel.Warning, Resource.ErrorHandling_LinkIntersect_OutOfRange);
                return;
            }
            Point point = p[index];
            if (point != null)
            {
                point.ActivityId = context.GetValue(this.ActivityId);
                point.GeometryId = context.GetValue(PointNumber);
                point.Codes = GetCodes(context, PointCodes);
                // IsCreatingAux is overridden below to return false, so points created here are
                // never marked auxiliary.
                point.IsAuxiliary = IsCreatingAux;

                // Without a designer instance, the point keeps no display name from this activity.
                if (ActivityDesigntime.Instance != null)
                {
                    point.DisplayName = this.DisplayName;
                }

                geometry.Points.Add(point);
            }
        }

        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            // The rule binds its own arguments before the base class adds the shared ones, and
            // before the point codes are bound and checked.
            _currentRule.CacheMetadata(metadata, _arguments);

            base.CacheMetadata(metadata);
            BindCodeArguments(metadata, PointCodes, this.PropertyName(p => p.PointCodes));
            ValidateCodeArguments(metadata, PointCodes);
        }

        [Browsable(false)]
        public InArgument<int> Side
        {
            // Side and the other argument properties are stored in the property collection, keyed
            // by property name, rather than in fields.
            get { return PropertyCollection_Get(this.PropertyName(p => p.Side)) as InArgument<int>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.Side), value); }
        }

        /// <summary>
        /// ICustomAccessProperty Properties Collection
        /// </summary>
        public Dictionary<string, Argument> Arguments
        {
            get { return _arguments; }
        }

        protected InArgument<string> _pointNumber;

        [CustomCategory(typeof(Resource), "Category_Point", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_PointNumber", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        [PointAutoNumbering]
        public virtual InArgument<string> PointNumber
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.PointNumber)) as InArgument<string>; }
            set
            {
                // Captures the value stored before this assignment, so PointNumberOnChanged can
                // report it as the old name.
                _pointNumber = PropertyCollection_Get(this.PropertyName(p => p.PointNumber)) as InArgument<string>;
                PropertyCollection_Set(this.PropertyName(p => p.PointNumber), value);
            }
        }

        protected void PointNumberOnChanged(object value)
        {
            if (value == null)
            {
                return;
            }

            // This is a reference comparison, so a rename is reported only when a different
            // argument instance arrives. Reassigning the same instance is ignored.
            if (value == (object)_pointNumber)
            {
                return;
            }

            InArgument<string> oldValue = _pointNumber;
            _pointNumber = value as InArgument<string>;

            // Passes both the previous and the new point-number arguments to
            // OnGeometryNameChanged.
            OnGeometryNameChanged(this.PropertyName(p => p.PointNumber), oldValue, _pointNumber);
        }

        [CustomCategory(typeof(Resource), "Category_Point", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_PointCodes", 2)]
        [Editor(typeof(PointCodeComboBox), typeof(PropertyValueEditor))]
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferPointCodeName]
        public List<InArgument<string>> PointCodes
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.PointCodes)) as List<InArgument<string>>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.PointCodes), value); }
        }

        [CustomCategory(typeof(Resource), "Category_PointGeometryType", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_Position", 1)]
        [Editor(typeof(IntersectionTypeComboBox), typeof(PropertyValueEditor))]
        public IntersectionType CreationType
        {
            get { return (IntersectionType)PropertyCollection_Get(this.PropertyName(p => p.CreationType)); }
            set
            {
                _creationType = CreationType;
                PropertyCollection_Set(this.PropertyName(p => p.CreationType), value);
            }
        }

        protected void CreationTypeOnChanged(object value)
        {
            if (value == null)
            {
                return;
            }

            // Selecting the current type again does nothing, so the rule and the arguments are not
            // rebuilt.
            if ((IntersectionType)value == _creationType)
            {
                return;
            }

            IntersectionType oldValue = _creationType;
            _creationType = (IntersectionType)value;
            _currentRule = _rules[_creationType];

            // When arguments exist, the old rule syncs with the dictionary first, before the new
            // rule refreshes it for its own argument set. The order matters, because the old rule
            // must see the values before they are replaced.
            if (_arguments.Count > 0)
            {
                _rules[oldValue].SyncProperty(_arguments);
                _currentRule.RefreshArguments(_arguments);
            }

            // Refreshes the inspector so the properties that GetProperties adds follow the newly
            // selected rule.
            RefreshPropertyInspector(this, null);
        }

        [CustomCategory(typeof(Resource), "Category_GeometryProperties2", 3)]
        [CustomDisplayName(typeof(Resource), "DisplayName_Index", 1)]
        [Browsable(false)]
        public InArgument<int> Index
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.Index)) as InArgument<int>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.Index), value); }
        }

        [CustomCategory(typeof(Resource), "Category_Misc", 100)]
        [CustomDisplayName(typeof(Resource), "Show_Errors", 2)]
        [Editor(typeof(BoolCheckBox), typeof(PropertyValueEditor))]
        public new bool ShowErrors
        {
            // Hides the base property to give it inspector attributes, while the value itself
            // lives in the base.
            get { return base.ShowErrors; }
            set { base.ShowErrors = value; }
        }

        [Browsable(false)]
        public override bool IsCreatingAux
        {
            get
            {
                return false;
            }
        }

        internal IIntersectionRule CurrentRule
        {
            get
            {
                return _currentRule;
            }
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            // Base properties come from CreationRuleHelper, and the current rule's properties are
            // appended, so the list changes with CreationType.
            var propertyCollection = CreationRuleHelper.GetProperties(this, this);

            var additionProperties = _currentRule.GetProperties(this);
            foreach (PropertyDescriptor p in additionProperties)
            {
                propertyCollection.Add(p);
            }

            return propertyCollection;
        }

        public object GetPropertyValue(string propertyName)
        {
            object propertyValue = null;
            // Names present in Arguments are rule arguments. Any other name is resolved by
            // CreationRuleHelper against this activity.
            if (Arguments.ContainsKey(propertyName))
            {
                propertyValue = Arguments[propertyName];

                // if not set in arguments, find it on rules
                if (propertyValue == null)
                {
                    // A null entry is filled lazily from the rule and cached back, so later reads
                    // are served from the dictionary.
                    propertyValue = _currentRule.GetPropertyValue(propertyName);

                    if (propertyValue != null)
                    {
                        Arguments[propertyName] = (Argument)propertyValue;
                    }
                }
            }
            else
            {
                propertyValue = CreationRuleHelper.GetPropertyValue(this, propertyName);
            }

            return propertyValue;
        }

        public void SetPropertyValue(string propertyName, object newValue)
        {
            // if property is already in dictionary, just set value
            if (Arguments.ContainsKey(propertyName))
            {
                // Both the dictionary and the current rule are updated, so each holds the same
                // value.
                Arguments[propertyName] = (Argument)newValue;

                _currentRule.SetPropertyValue(propertyName, newValue);
            }
            else
            {
                // New names are never added to Arguments. Only keys already present are treated as
                // rule arguments.
                CreationRuleHelper.SetPropertyValue(this, propertyName, newValue);
            }
        }

        public override bool GeneratesPoint(string pointNumber)
        {
            // Compares the literal value of PointNumber, which assumes the point number is a
            // constant string literal.
            return ((System.Activities.Expressions.Literal<string>)this.PointNumber.Expression).Value == pointNumber;
        }
    }
}
