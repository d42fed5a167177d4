/*
 * Evaluates, as a workflow condition, whether two named links in the shared Geometry intersect,
 * optionally treating either link as extended, and writes the answer to the inherited Result. The
 * static constructor registers category and display-name metadata for the inherited DisplayName
 * property once per type. SubExecute resolves both names through the geometry and returns false at
 * once when either link cannot be found. Otherwise it asks GeometryFactory.LinkIntersection for
 * the intersection list, extending each link as its flag says.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.GeomMath;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Presentation.Metadata;
using System.Activities.Presentation.PropertyEditing;
using System.ComponentModel;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(HasIntersectionDesigner))]
    [HasIntersectionAutoNumbering]
    [ToolboxBitmap(typeof(HasIntersection), "Resources.Icons.HasIntersection_toolbox.ico")]
    public class HasIntersection : CustomCondition
    {
        /// <summary>
        /// DisplayName is declared on a base type, so its designer attributes are attached through
        /// the metadata store, the same way HasDaylight does it.
        /// </summary>
        static HasIntersection()
        {
            AttributeTableBuilder builder = new AttributeTableBuilder();
            builder.AddCustomAttributes(typeof(HasIntersection), typeof(HasIntersection).GetProperty(nameof(DisplayName), typeof(string)), new CustomCategoryAttribute(typeof(Resource), "Category_Misc", 1));
            builder.AddCustomAttributes(typeof(HasIntersection), typeof(HasIntersection).GetProperty(nameof(DisplayName), typeof(string)), new CustomDisplayNameAttribute(typeof(Resource), nameof(DisplayName), 1));
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_FirstLink", 1)]
        [RequiredArgument]
        [CanReferGeometryName]
        [Editor(typeof(LinkComboBox), typeof(PropertyValueEditor))]
        public InArgument<string> FirstLink { get; set; }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_ExtendFirstLink", 2)]
        [RequiredArgument]
        [Editor(typeof(InlineCheckBox), typeof(PropertyValueEditor))]
        public InArgument<bool> ExtendFirstLink { get; set; }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_SecondLink", 3)]
        [RequiredArgument]
        [CanReferGeometryName]
        [Editor(typeof(LinkComboBox), typeof(PropertyValueEditor))]
        public InArgument<string> SecondLink { get; set; }

        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_ExtendSecondLink", 4)]
        [RequiredArgument]
        [Editor(typeof(InlineCheckBox), typeof(PropertyValueEditor))]
        public InArgument<bool> ExtendSecondLink { get; set; }

        [RequiredArgument]
        [Browsable(false)]
        public InOutArgument<Geometry> Geometry { get; set; }

        /// <summary>
        /// Both extend flags start as false literals, so a newly placed activity tests the links
        /// without extension.
        /// </summary>
        public HasIntersection()
        {
            ExtendFirstLink = false;
            ExtendSecondLink = false;
        }

        protected override void SubExecute(NativeActivityContext context)
        {
            Geometry geom = context.GetValue(this.Geometry);

            string firstLinkName = context.GetValue(this.FirstLink);
            Link firstLink = geom.GetLink(firstLinkName);

            string secondLinkName = context.GetValue(this.SecondLink);
            Link secondLink = geom.GetLink(secondLinkName);

            // Both flags are read before the null check, so each bound argument is evaluated on
            // every run, even when a link is missing.
            bool isExtendedFirstLink = context.GetValue(this.ExtendFirstLink);
            bool isExtendedSecondLink = context.GetValue(this.ExtendSecondLink);

            // A name that does not resolve to a link ends the evaluation here with false, so
            // LinkIntersection is never called with a null link.
            if(firstLink == null || secondLink == null)
            {
                context.SetValue(Result, false);
                return;
            }

            // The condition needs existence alone; any non-empty result counts as true.
            bool hasIntersection = GeometryFactory.LinkIntersection(firstLink, secondLink, isExtendedFirstLink, isExtendedSecondLink).Count > 0;
            context.SetValue(this.Result, hasIntersection);
        }
    }
}
