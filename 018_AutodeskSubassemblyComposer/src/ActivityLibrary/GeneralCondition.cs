/*
 * A condition whose boolean result is an expression entered by the user. The static constructor
 * registers a localized category and display name for the inherited DisplayName property in the
 * designer metadata store. This means the property needs no attributes declared on it. At run time
 * SubExecute evaluates Expression and writes the value to Result, with no error path.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Presentation.Metadata;
using System.ComponentModel;
using System.Drawing;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [System.ComponentModel.Designer(typeof(GeneralConditionDesigner))]
    [GeneralConditionAutoNumbering]
    [ToolboxBitmap(typeof(GeneralCondition), "Resources.Icons.general_condition_toolbox.ico")]
    public class GeneralCondition: CustomCondition
    {
        static GeneralCondition()
        {
            // The static constructor runs once before the type is first used, so the attribute
            // table is added to MetadataStore a single time.
            var builder = new AttributeTableBuilder();
            // By this way, no need to define DisplayName/Category by adding [DisplayName("x")]/[Category("x")] to the property
            builder.AddCustomAttributes(typeof(GeneralCondition), typeof(GeneralCondition).GetProperty("DisplayName", typeof(string)), new CustomCategoryAttribute(typeof(Resource), "Category_Misc", 1));
            builder.AddCustomAttributes(typeof(GeneralCondition), typeof(GeneralCondition).GetProperty("DisplayName", typeof(string)), new CustomDisplayNameAttribute(typeof(Resource), "DisplayName", 1));
            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        [RequiredArgument]
        [CustomCategory(typeof(Resource), "Category_Condition", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_GeneralCondition_Expression", 1)]
        [CanReferParameterName]
        public InArgument<bool> Expression { get; set; }


        /// <summary>
        /// This constant matches the Expression property's name, so code can refer to the argument
        /// by string.
        /// </summary>
        public const string ExpressionArgumentName = "Expression";

        protected override void SubExecute(NativeActivityContext context)
        {
            // evaluate condition
            var condition = context.GetValue(Expression);
            // Result comes from ConditionBase<bool>, and the evaluated value is passed through
            // unchanged.
            context.SetValue(Result, condition);
        }
    }
}
