// Stand-in for the host GIS layer's workflow framework: the base of map activities (inputs, checks, verbs, run step).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using Autodesk.Gis.Map.Workflow.ComponentModel.UITypeEditors;

namespace Autodesk.Gis.Map.Workflow.ComponentModel
{
    [ActivityValidator(typeof(MapPropertyValidator))]
    [Designer(typeof(DefaultMapActivityDesigner), typeof(System.ComponentModel.Design.IDesigner))]
    public class MapSequence : SequenceActivity
    {
        /// <summary>The required inputs; filled by InitializeValidation on first use.</summary>
        protected ActivityValidationInfo validationInfo = new ActivityValidationInfo();

        private bool validationInitialized;

        public MapSequence()
        {
        }

        public MapSequence(string name) : base(name)
        {
        }

        /// <summary>The activity's name as the designer and the trace show it.</summary>
        [Browsable(false)]
        public string DisplayName { get; set; }

        /// <summary>Whether the inputs are asked for when the workflow runs rather than stored.</summary>
        [Browsable(false)]
        public bool PromptAtRuntime { get; set; }

        /// <summary>The checks of this activity, made once.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ActivityValidationInfo ValidationInfo
        {
            get
            {
                if (!validationInitialized)
                {
                    validationInitialized = true;
                    InitializeValidation();
                }
                return validationInfo;
            }
        }

        /// <summary>Adds the activity's required inputs to validationInfo.</summary>
        protected virtual void InitializeValidation()
        {
        }

        /// <summary>The activity's own work; runs before its child activities.</summary>
        protected virtual void SubExecute(ActivityExecutionContext executionContext)
        {
            WriteTrace("Running " + DisplayName);
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            SubExecute(executionContext);
            return base.Execute(executionContext);
        }

        /// <summary>Writes a line to the workflow's trace.</summary>
        protected void WriteTrace(string message)
        {
            Trace.WriteLine(Name + ": " + message);
        }

        /// <summary>The designer's commands that add a follow-up activity.</summary>
        public virtual List<ActivityDesignerVerb> GetVerbs()
        {
            return new List<ActivityDesignerVerb>();
        }

        /// <summary>Adds a command that adds an activity of the given type.</summary>
        protected void AddVerbsHelper(List<ActivityDesignerVerb> verbs, string text, Type activityType, EventHandler handler)
        {
            if (typeof(Activity).IsAssignableFrom(activityType))
                verbs.Add(new ActivityDesignerVerb(null, DesignerVerbGroup.Actions, text, handler));
        }

        /// <summary>
        /// Adds a new activity right after this one; its target input is bound to this activity's
        /// source property (none where the target is null).
        /// </summary>
        protected T AddAndBindMapActivity<T>(string displayName, string sourcePropertyName, DependencyProperty targetProperty) where T : MapSequence, new()
        {
            T activity = new T();
            activity.DisplayName = displayName;
            if (targetProperty != null)
                activity.SetBinding(targetProperty, new ActivityBind(Name, sourcePropertyName));
            CompositeActivity parent = Parent;
            parent.Activities.Insert(parent.Activities.IndexOf(this) + 1, activity);
            return activity;
        }

        /// <summary>The inputs the designer shows on the activity; none by default.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual List<ParameterDisplayInfo> DisplayParameters
        {
            get { return new List<ParameterDisplayInfo>(); }
        }

        public virtual bool IsInputEditorSupported()
        {
            return false;
        }

        public virtual IInputEditor GetInputEditor()
        {
            return null;
        }
    }
}
