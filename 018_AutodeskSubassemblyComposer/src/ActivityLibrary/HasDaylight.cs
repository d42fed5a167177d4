/*
 * Evaluates, as a workflow condition, whether a daylight point can be found from a named point at
 * a given slope toward a surface target, and writes the answer to the inherited Result. The static
 * constructor registers designer metadata for the inherited DisplayName property once per type. At
 * run time SubExecute reads the surface, resolves FromPoint by name in the shared Geometry, turns
 * Side and ReverseSlopeDirection into a left/right flag, and hands the test to the surface target.
 * A null or invalid target, or an unresolved point, yields false.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Presentation.Metadata;
using System.Activities.Presentation.PropertyEditing;
using System.Activities.Validation;
using System.ComponentModel;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(HasDaylightDesigner))]
    [HasDaylightAutoNumbering]
    [ToolboxBitmap(typeof(HasDaylight), "Resources.Icons.HasDaylight_toolbox.ico")]
    public class HasDaylight : CustomCondition
    {
        static HasDaylight()
        {
            // DisplayName is declared on a base type, so its category and display name are
            // attached through the designer metadata store rather than with attributes on a
            // property here.
            AttributeTableBuilder builder = new AttributeTableBuilder();
            builder.AddCustomAttributes(typeof(HasDaylight), typeof(HasDaylight).GetProperty(nameof(DisplayName), typeof(string)), new CustomCategoryAttribute(typeof(Resource), "Category_Misc", 1));
            builder.AddCustomAttributes(typeof(HasDaylight), typeof(HasDaylight).GetProperty(nameof(DisplayName), typeof(string)), new CustomDisplayNameAttribute(typeof(Resource), nameof(DisplayName), 1));
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_SurfaceTarget", 1)]
        [RequiredArgument]
        [CanReferParameterName]
        [Editor(typeof(TargetComboBox<SurfaceTarget>), typeof(PropertyValueEditor))]
        public InArgument<SurfaceTarget> SurfaceTarget { get; set; }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_FromPoint", 2)]
        [RequiredArgument]
        [CanReferGeometryName]
        [Editor(typeof(PointComboBox), typeof(PropertyValueEditor))]
        public InArgument<string> FromPoint { get; set; }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_Slope", 3)]
        [RequiredArgument]
        [CanReferParameterName]
        [Editor(typeof(TypeInfoTextBox<Grade>), typeof(PropertyValueEditor))]
        public InArgument<double> Slope { get; set; }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_ReverseSlopeDirection", 4)]
        [RequiredArgument]
        [Editor(typeof(InlineCheckBox), typeof(PropertyValueEditor))]
        public InArgument<bool> ReverseSlopeDirection { get; set; }

        [RequiredArgument]
        [Browsable(false)]
        public InOutArgument<Geometry> Geometry { get; set; }

        [RequiredArgument]
        [Browsable(false)]
        public InArgument<int> Side { get; set; }

        /// <summary>
        /// A new activity starts with the slope direction not reversed and the slope argument set
        /// to the literal 1.0.
        /// </summary>
        public HasDaylight()
        {
            ReverseSlopeDirection = false;
            Slope = 1.0;
        }

        protected override void SubExecute(NativeActivityContext context)
        {
            SurfaceTarget surfaceTarget = context.GetValue(this.SurfaceTarget);
            // If the name does not resolve to a point, fromPoint is null and the check below
            // writes false.
            WorkflowEngine.Point fromPoint = context.GetValue(this.Geometry).GetPoint(this.FromPoint.Get(context));
            double slope = this.Slope.Get(context);
            bool reverseDirection = context.GetValue(ReverseSlopeDirection);
            // Only SASide.Left maps to -1; any other Side value, including an unrecognised
            // integer, maps to 1.
            int sideOfLink = context.GetValue(Side) == (int)SASide.Left ? -1 : 1;
            bool isLeft = true;

            // isLeft ends up false for left side not reversed or right side reversed, and true
            // otherwise. For example, Side Left with reverse off gives false, Side Right with
            // reverse off gives true, and turning reverse on flips either.
            if ((sideOfLink == -1 && !reverseDirection) || (sideOfLink == 1 && reverseDirection))
                isLeft = false;

            // Check if the from point has intersection with design top surface
            if (surfaceTarget != null && surfaceTarget.IsValid && fromPoint != null)
            {
                bool result = surfaceTarget.hasDaylightPoint(fromPoint, slope, isLeft);
                context.SetValue(Result, result);
            }
            else
                context.SetValue(Result, false);
        }
    }
}
