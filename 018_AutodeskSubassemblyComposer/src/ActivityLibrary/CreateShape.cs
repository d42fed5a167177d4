/*
 * An activity that builds a closed shape from links that earlier activities already added to the
 * working geometry. Layout and roadway runs both split the comma-separated Links text and match
 * each name to a link, or to a loop's links by prefix. The resulting Shape, with its number, codes
 * and activity id, is appended to the geometry even when it turns out not to be closed. At design
 * time, the ShapeNumber callback reports renames through OnGeometryNameChanged. A temporary shape
 * can also be rebuilt by tracing each link name back to the activity that produced it and reading
 * that activity's start and end point expressions.
 */
namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    using System;
    using System.Activities;
    using System.Activities.Expressions;
    using System.Activities.Presentation.Model;
    using System.Activities.Validation;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
    using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
    using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
    using Autodesk.SubassemblyComposer.WorkflowDesigntime;
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    using Resource = Resources.Resource;

    [System.Drawing.ToolboxBitmap(typeof(CreateShape), "Resources.Icons.shape_create_toolbox.ico")]
    [Designer(typeof(CreateShapeDesigner))]
    [CreateShapeAutoNumbering()]
    public class CreateShape : SubassemblyActivity
    {
        /// <summary>
        /// Used as the property name on validation errors so that they attach to the Links
        /// property.
        /// </summary>
        public const string c_Links = "Links";
        /// <summary>
        /// Links holds one string of link names joined by this character, so "A,B" names two links.
        /// </summary>
        public const char linksSeparator = ',';

        /// <summary>
        /// Holds the last ShapeNumber argument seen by the change callback, which compares against
        /// it to spot a real change.
        /// </summary>
        private InArgument<string> _shapeNumber;

        public CreateShape()
        {
            // Registers ShapeNumberOnChanged as the change callback for the ShapeNumber entry in
            // the property collection.
            PropertyCollection_Set(this.PropertyName(p => p.ShapeNumber), _shapeNumber, ShapeNumberOnChanged);
        }

        #region Properties

        [CustomCategory(typeof(Resource), "Category_Shape", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_ShapeNumber", 1)]
        [Editor(typeof(StringTextBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [ShapeAutoNumbering]
        [RequiredArgument]
        public InArgument<string> ShapeNumber
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.ShapeNumber)) as InArgument<string>; }
            set
            {
                _shapeNumber = ShapeNumber;
                PropertyCollection_Set(this.PropertyName(p => p.ShapeNumber), value);
            }
        }

        /// <summary>
        /// Ignores a null value and a value equal to the cached argument. Otherwise it swaps in the
        /// new argument and reports the old and new values so that references to the shape number
        /// can follow a rename.
        /// </summary>
        protected void ShapeNumberOnChanged(object value)
        {
            if (value == null)
            {
                return;
            }

            if ((InArgument<string>)value == _shapeNumber)
            {
                return;
            }

            var oldValue = _shapeNumber;
            _shapeNumber = (InArgument<string>)value;
            OnGeometryNameChanged(this.PropertyName(p => p.ShapeNumber), oldValue, _shapeNumber);
        }

        [CustomCategory(typeof(Resource), "Category_Shape", 1)]
        [CustomDisplayName(typeof(Resource), "DisplayName_ShapeCodes", 2)]
        [Editor(typeof(ShapeCodeComboBox), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferParameterName]
        [CanReferVariableName]
        [CanReferShapeCodeName]
        public List<InArgument<string>> ShapeCodes
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.ShapeCodes)) as List<InArgument<string>>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.ShapeCodes), value); }
        }

        [CustomCategory(typeof(Resource), "Category_Component", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_Links", 1)]
        [Editor(typeof(InlineLinksUserCtrl), typeof(System.Activities.Presentation.PropertyEditing.PropertyValueEditor))]
        [CanReferGeometryName]
        [RequiredArgument]
        public InArgument<string> Links
        {
            get { return PropertyCollection_Get(this.PropertyName(p => p.Links)) as InArgument<string>; }
            set { PropertyCollection_Set(this.PropertyName(p => p.Links), value); }
        }

        [Browsable(false)]
        public List<string> ComponentNames
        {
            get
            {
                if (Links != null && Links.Expression is Literal<String>)
                {
                    // Only a string literal in Links is read here; the entries are not trimmed and
                    // may include empty names, unlike the run-time parsing.
                    return new List<string>((Links.Expression as Literal<String>).Value.Split(linksSeparator));
                }

                // A Links value that is unset or that holds a non-literal expression gives null
                // here rather than an empty list.
                return null;
            }
        }

        #endregion

        #region SubassemblyActivity

        /// <summary>
        /// Layout and roadway runs share one routine, so a shape is built the same way in both
        /// modes.
        /// </summary>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        private void InternalExecute(CodeActivityContext context)
        {
            Geometry originalGeometry = context.GetValue(Geometry);
            Shape shape = new Shape();

            // Names are trimmed and blanks are skipped, so "A, ,B" yields the links A and B.
            var splitLinks = context.GetValue(this.Links).Split(linksSeparator);
            foreach (var l in splitLinks)
            {
                string linkName = l.Trim();
                if (string.IsNullOrEmpty(linkName))
                {
                    continue;
                }

                if (GeometryNamePatterns.IsLoopName(linkName))
                {
                    // For a loop name N, every link whose id starts with N followed by "L" is
                    // added, ignoring case and in the geometry's link order. A single loop name
                    // can therefore add several links.
                    string regexName = linkName + "L";
                    bool loopFound = false;
                    foreach (var link in originalGeometry.Links)
                    {
                        if (link.GeometryId.StartsWith(regexName, StringComparison.OrdinalIgnoreCase))
                        {
                            shape.Links.Add(link);
                            loopFound = true;
                        }
                    }

                    // A loop with no matching link, like a missing plain link, only raises a
                    // warning, and building goes on with the remaining names.
                    if (!loopFound)
                    {
                        base.RecordErrorInfo(context, ErrorLevel.Warning, string.Format(ActivityLibrary.Resources.Resource.ErrorHandling_CreateShape_LinkNotFound, linkName));
                    }
                }
                else
                {
                    Link existedLink = originalGeometry.GetLink(linkName);
                    if (existedLink != null)
                    {
                        shape.Links.Add(existedLink);
                    }
                    else
                    {
                        RecordErrorInfo(context, ErrorLevel.Warning, string.Format(ActivityLibrary.Resources.Resource.ErrorHandling_CreateShape_LinkNotFound, linkName));
                    }
                }
            }

            shape.ActivityId = context.GetValue(ActivityId);
            shape.GeometryId = context.GetValue(ShapeNumber);
            shape.Codes = GetCodes(context, ShapeCodes);
            // The display name is copied only when a design-time instance exists.
            if (ActivityDesigntime.Instance != null)
            {
                shape.DisplayName = DisplayName;
            }

            // The shape is added before the closure check, so an unclosed shape stays in the
            // geometry alongside the reported error.
            originalGeometry.Shapes.Add(shape);
            if (shape.Points == null)
            {
                // Shape is not closed
                RecordErrorInfo(context, ErrorLevel.Error, Resource.Message_Validate_Shape_Closure);
            }
        }

        protected override void CacheMetadata(CodeActivityMetadata metadata)
        {
            base.CacheMetadata(metadata);
            // The base metadata is cached first, and then the shape code arguments are bound under
            // the ShapeCodes property name and validated.
            BindCodeArguments(metadata, ShapeCodes, this.PropertyName(p => p.ShapeCodes));
            ValidateCodeArguments(metadata, ShapeCodes);
        }
        #endregion

        #region Links infomation for temporary Shape
        /// <summary>
        /// Each non-empty name becomes a Link with that id. The first path node whose GeometryNames
        /// contains the name supplies the activity to read points from. Building stops at the first
        /// name that gets no points and returns a warning tied to Links. For names A and B where B
        /// has no points, A is already in the shape when the warning for B comes back. Null means
        /// every name resolved.
        /// </summary>
        private ValidationError ConstructTempShape(Shape shape, List<string> linkNames, List<CodePathTreeNode> path)
        {
            foreach (var l in linkNames)
            {
                //ignore empty link names
                if (string.IsNullOrEmpty(l))
                {

                    continue;
                }

                Link shapeLink = new Link();
                shapeLink.GeometryId = l;
                foreach (var node in path)
                {
                    if (node.GeometryNames.Contains(l))
                    {
                        FindStartAndEndPointNames(shapeLink, l, node.ActivityId);
                        break;
                    }
                }

                if (shapeLink.Points.Count > 0)
                {
                    shape.Links.Add(shapeLink);
                }
                else
                {
                    return new ValidationError(string.Format(Resource.Message_Validate_Shape_WrongLink, l), true, CreateShape.c_Links);
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the activity's model item by id and scans its properties for one whose attribute
        /// is exactly LinkAutoNumberingAttribute, not a subclass. When a check property is set and
        /// its boolean value is false, that property is skipped. The first property whose string
        /// value equals the link name supplies the start point and then the end point. If nothing
        /// matches, the link is left without points, which ConstructTempShape treats as a wrong
        /// link.
        /// </summary>
        private void FindStartAndEndPointNames(Link link, string linkName, int activityId)
        {
            ModelItem activityModel = FindActivityOnIdHelper.Execute(activityId);
            if (activityModel != null)
            {
                var obj = activityModel.GetCurrentValue();
                var properties = TypeDescriptor.GetProperties(obj);
                foreach (PropertyDescriptor prop in properties)
                {
                    GeometryAutoNumberingAttribute attr = prop.Attributes[typeof(GeometryAutoNumberingAttribute)] as GeometryAutoNumberingAttribute;
                    if (attr != null && attr.GetType() == typeof(LinkAutoNumberingAttribute))
                    {
                        bool check = true;
                        if (!string.IsNullOrEmpty(attr.CheckPropertyName))
                        {
                            check = ActivityHelpers.GetBooleanPropertyValue(activityModel, attr.CheckPropertyName);
                        }
                        if (!check)
                        {
                            continue;
                        }

                        var value = ActivityHelpers.GetStringPropertyValue(activityModel, prop.Name);
                        if (linkName.Equals(value))
                        {
                            LinkAutoNumberingAttribute linkAttr = attr as LinkAutoNumberingAttribute;
                            AddPoint(activityModel, linkAttr.StartPointPropertyName, link);
                            AddPoint(activityModel, linkAttr.EndPointPropertyName, link);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The point's id is the text of the argument's expression, not an evaluated value. A
        /// missing property or a null value adds nothing, so a link can end up with one point or
        /// none.
        /// </summary>
        private void AddPoint(ModelItem modelItem, string proeprtyName, Link link)
        {
            var property = modelItem.Properties[proeprtyName];
            if (property != null && property.Value != null)
            {
                string value = (property.Value.GetCurrentValue() as InArgument<string>).Expression.ToString();
                var point = new Point { GeometryId = value };
                link.Points.Add(point);
            }
        }
        #endregion

        #region Miscellaneous

        /// <summary>
        /// This activity adds no design-time validation errors of its own.
        /// </summary>
        public override List<ValidationError> SubValidateInDesigntime(int activityId)
        {
            return new List<ValidationError>();
        }

        #endregion
    }
}
