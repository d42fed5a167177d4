/*
 * Runs condition activities in two phases: at design time CacheMetadata gathers validation errors
 * through the ValidateInDesigntime extension, and at run time Execute first drains the shared
 * ApiErrorCollection into this activity's error center. If any API errors were pending, the
 * derived SubExecute is skipped for that run. Errors are appended to the SubassemblyErrorCenter
 * argument, tagged with DisplayName and the ShowErrors flag. Derived classes supply SubExecute and
 * may override SubValidateInDesigntime.
 */
using System;
using System.Activities;
using System.Activities.Presentation.Metadata;
using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Base class for strongly typed condition activities.
    /// </summary>
    /// <typeparam name="T">Use strong typed subproperies</typeparam>
    public abstract class ConditionBase<T> : NativeActivity<T>, IDesigntimeValidate, IRecordError
    {
        #region Public Members

        /// <summary>
        /// Gets and sets the id of this activity
        /// </summary>
        [Browsable(false)]
        [RequiredArgument]
        public InArgument<int> ActivityId { get; set; }


        /// <summary>
        /// Gets and sets the error reporter
        /// </summary>
        [RequiredArgument]
        [Browsable(false)]
        public InOutArgument<SubassemblyErrorCenter> SubassemblyErrorCenter
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the run mode
        /// </summary>
        [RequiredArgument]
        [Browsable(false)]
        public InOutArgument<SubassemblyRunMode> SubassemblyRunMode
        {
            get;
            set;
        }

        /// <summary>
        /// Whether Show error messages 
        /// </summary>
        [Browsable(false)]
        public bool ShowErrors
        {
            get;
            set;
        }
        #endregion

        #region Abstract Methods

        /// <summary>
        /// Derived classes compute and set Result here; it only runs when no API errors were
        /// pending before execution.
        /// </summary>
        protected abstract void SubExecute(NativeActivityContext context);

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// Prepares the metadata that is needed for this type
        /// </summary>
        static ConditionBase()
        {
            // Static setup runs once per closed generic type and hides the inherited Result and
            // ResultType properties from the designer's property grid.
            AttributeTableBuilder builder = new AttributeTableBuilder();
            builder.AddCustomAttributes(typeof(ConditionBase<T>), typeof(ConditionBase<T>).GetProperty("Result", typeof(OutArgument<bool>)), new BrowsableAttribute(false));
            builder.AddCustomAttributes(typeof(ConditionBase<T>), typeof(ConditionBase<T>).GetProperty("ResultType"), new BrowsableAttribute(false));

            MetadataStore.AddAttributeTable(builder.CreateTable());
        }

        protected ConditionBase()
        {
            // Errors are shown by default; this value is copied into every SubassemblyErrorInfo
            // recorded by RecordErrorInfo.
            ShowErrors = true;
        }
        #endregion

        #region Interface IRecordError

        public void RecordErrorInfo(ActivityContext context, ErrorLevel level, string msg)
        {
            // The error center comes from a required InOut argument, so a workflow that never
            // bound it fails here with NullReferenceException instead of losing the message.
            var errorCenter = context.GetValue(this.SubassemblyErrorCenter) as SubassemblyErrorCenter;
            if (errorCenter == null)
            {
                throw new NullReferenceException("SubassemblyErrorCenter is not available");
            }

            string displayName = this.DisplayName;
            errorCenter.mErrorInfoList.Add(new SubassemblyErrorInfo(level, displayName, 
                msg, ShowErrors));
        }
        #endregion
         
        #region Override Methods

        protected override void CacheMetadata(NativeActivityMetadata metadata)
        {
            base.CacheMetadata(metadata);

            // A non-null ActivityDesigntime instance marks design time; at run time no design-time
            // validation is done.
            if (ActivityDesigntime.Instance != null)
            {
                // ActivityId must be bound to a Literal<int>; any other expression makes the cast
                // yield null and the Value read throw.
                int activityId = (ActivityId.Expression as System.Activities.Expressions.Literal<int>).Value;
                foreach (var error in this.ValidateInDesigntime(activityId))
                {
                    metadata.AddValidationError(error);
                }
            }
        }

        /// <summary>
        /// Default adds no errors; overrides return their own checks, which ValidateInDesigntime
        /// skips entirely when the activity sits in a loop.
        /// </summary>
        public virtual List<System.Activities.Validation.ValidationError> SubValidateInDesigntime(int activityId)
        {
            return new List<System.Activities.Validation.ValidationError>();
        }

        /// <summary>
        /// Returns true when no API errors are pending; otherwise copies each one into this
        /// activity's error center as ErrorLevel.Error, then clears the shared collection and
        /// returns false.
        /// </summary>
        private bool BeforeExecute(NativeActivityContext context)
        {
            if (ApiErrorCollection.IsEmpty)
            {
                return true;
            }
            else
            {
                foreach (var err in ApiErrorCollection.GetAllErrors())
                {
                    RecordErrorInfo(context, ErrorLevel.Error, err);
                }
                // Clearing after recording means each pending message is reported once, by
                // whichever condition runs next, and later activities start with an empty
                // collection.
                ApiErrorCollection.Clear();
                return false;
            }
        }

        /// <summary>
        /// Template method: the API error check must precede SubExecute, and when it fails Result
        /// is left unset.
        /// </summary>
        protected override void Execute(NativeActivityContext context)
        {
            if (!BeforeExecute(context))
            {
                return;
            }
            this.SubExecute(context);
        }
        #endregion
    }
}
