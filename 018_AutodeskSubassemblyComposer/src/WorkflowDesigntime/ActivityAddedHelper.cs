/*
 * Applies per-activity auto-numbering to model items after they are added to the workflow
 * designer. The static Execute builds a helper around the target item and calls the base class
 * Run. For each item handed to TraverseItem, the activity type's ActivityAutoNumberingAttribute,
 * if there is one, either assigns properties to the item or, when pasting, corrects the item's
 * properties against the target item.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary;
using System.Activities.Presentation.Model;
using System.ComponentModel;
using System.Windows;
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;

namespace Autodesk.SubassemblyComposer.WorkflowDesigntime
{
    internal class ActivityAddedHelper : ActivityChangedHelper
    {
        /// <summary>
        /// Main entrance to this procedure
        /// </summary>
        /// <param name="targetModelItem"></param>
        /// <param name="inPasting"></param>
        public static void Execute(
            ModelItem targetModelItem, bool inPasting)
        {
            // The constructor is protected, so each call goes through Execute and gets a new
            // instance carrying its own paste flag.
            new ActivityAddedHelper(targetModelItem, inPasting).Run();
        }

        /// <summary>
        /// Prevent from other instance
        /// </summary>
        /// <param name="targetModelItem"></param>
        /// <param name="inPasting"></param>
        protected ActivityAddedHelper(ModelItem targetModelItem, bool inPasting) : base(targetModelItem)
        {
            InPasting = inPasting;
        }

        protected bool InPasting { get; set; }

        /// <summary>
        /// Override of base TraverseWorkflowHelper
        /// Process modelItem in it.
        /// </summary>
        /// <param name="modelItem"></param>
        protected override void TraverseItem(ModelItem modelItem)
        {
            // GetAttributes reads the class-level attributes of the activity object. The cast
            // yields null for activity types without an auto-numbering attribute, and those items
            // are skipped.
            ActivityAutoNumberingAttribute autoNumberingAttribute = TypeDescriptor.GetAttributes(modelItem.GetCurrentValue())[typeof(ActivityAutoNumberingAttribute)] as ActivityAutoNumberingAttribute;
            if (null != autoNumberingAttribute)
            {
                // The paste and plain-add paths differ: only the paste path passes TargetModelItem
                // to the attribute, so it can correct the copied item against it.
                if (InPasting)
                    autoNumberingAttribute.CorrectActivityProperties(modelItem, TargetModelItem);
                else
                    autoNumberingAttribute.SetActivityProperties(modelItem);
            }
        }
    }
}
