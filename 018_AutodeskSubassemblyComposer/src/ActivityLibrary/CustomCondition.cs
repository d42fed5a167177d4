using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Activities;
using System.Activities.Validation;
using System.ComponentModel;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// An abstract boolean condition that supplies localized true and false labels from resources.
    /// The labels are hidden from the property grid and are virtual, so derived conditions can give
    /// other text.
    /// </summary>
    public abstract class CustomCondition: ConditionBase<bool>
    {
        [Browsable(false)]
        public virtual string TrueLabel
        {
            get
            {
                return Resource.CustomCondition_TrueLable;
            }
        }

        [Browsable(false)]
        public virtual string FalseLabel
        {
            get
            {
                return Resource.CustomCondition_FalseLable;
            }
        }
    }
}
