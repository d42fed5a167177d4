/*
 * Lets a workflow author report a custom error or warning. At run time the designer-set Message
 * expression is evaluated and passed, with the chosen ErrorLevel, to the inherited
 * RecordErrorInfo. The layout and roadway entry points both call the same private method, so the
 * report behaves the same in either domain.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.ComponentModel;
using Autodesk.SubassemblyComposer.ActivityLibrary.ActivityDesigner;
using System.Activities.Presentation.PropertyEditing;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    [Designer(typeof(CustomErrorReportDesigner))]
    [CustomErrorReportActivityAutoNumbering]
    [ToolboxBitmap(typeof(CustomErrorReportActivity), "Resources.Icons.custom_error_report_toolbox.ico")]
    public class CustomErrorReportActivity : CustomActivity
    {
        public CustomErrorReportActivity()
        {
            // New instances start at Warning, so an activity just added in the designer reports a
            // warning until the author picks another level.
            ErrorLevel = ErrorLevel.Warning;
        }

        /// <summary>
        /// The error message to be recored.
        /// </summary>
        [RequiredArgument]
        [CustomCategory(typeof(Resource), "Category_General", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_CustomErrorReport_Message", 1)]
        [Editor(typeof(StringTextBox), typeof(PropertyValueEditor))]
        public InArgument<string> Message { get; set; }

        /// <summary>
        /// This is a plain property, not an argument, so the level is fixed at design time and
        /// cannot be computed from workflow data.
        /// </summary>
        [RequiredArgument]
        [CustomCategory(typeof(Resource), "Category_General", 2)]
        [CustomDisplayName(typeof(Resource), "DisplayName_CustomErrorReport_Level", 2)]
        [Editor(typeof(EnumComboBox<ErrorLevel>), typeof(PropertyValueEditor))]
        public ErrorLevel ErrorLevel { get; set; }

        /// <summary>
        /// Record error or warning in suitable domain.
        /// </summary>
        /// <param name="context"></param>
        protected override void LayoutExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        /// <summary>
        /// Record error or warning in suitable domain.
        /// </summary>
        /// <param name="context"></param>
        protected override void RoadwayExecute(CodeActivityContext context)
        {
            InternalExecute(context);
        }

        private void InternalExecute(CodeActivityContext context)
        {
            // The expression is evaluated against the current context, so it sees the values of
            // the run in progress.
            string message = context.GetValue(Message);
            RecordErrorInfo(context, ErrorLevel, message);
        }
    }
}
