/*
 * Declares a slope-definition activity whose static constructor registers design-time attributes
 * with the workflow MetadataStore. It places DefineSlope's DisplayName in the Misc category and
 * gives InternalVariableDefine's DisplayName its localized display name. Both execution entry
 * points delegate to one private method.
 */
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using System.Activities;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using System.Reflection;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using System.Activities.Presentation.Metadata;
using System.ComponentModel;
using System.Drawing;
using System.Activities.Presentation.PropertyEditing;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(DefineSlopeDesigner))]
    [DefineSlopeAutoNumbering]
    [ToolboxBitmap(typeof(DefineSlope), "Resources.Icons.define_slope_toolbox.ico")]
    public class DefineSlope : CustomActivity
    {
        static DefineSlope()
        {
            // A static constructor runs once per type, before first use, so this attribute table
            // is added to the store only once, however many instances the designer creates.
            AttributeTableBuilder builder = new AttributeTableBuilder();
            // The property is found by name and by string type, and the attribute only changes how
            // the designer groups it.
            builder.AddCustomAttributes(typeof(DefineSlope), typeof(DefineSlope).GetProperty("DisplayName", typeof(string)), new CustomCategoryAttribute(typeof(Resource), "Category_Misc", 1));
            builder.AddCustomAttributes(typeof(InternalVariableDefine), typeof(InternalVariableDefine).GetProperty("DisplayName", typeof(string)), new CustomDisplayNameAttribute(typeof(Resource), "DisplayName", 1));
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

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
        }
    }
}
