/*
 * Tells the workflow designer's validation whether any non-warning error exists; when there is
 * none, it raises RefreshPreview so the preview can be redrawn.
 */
using System.Collections.Generic;
using System.Activities.Presentation.Validation;
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEditor
{
    class ValidationErrorService : IValidationErrorService
    {
        public bool HasError { get; private set; }

        public event EventHandler<EventArgs> RefreshPreview;

        public void ShowValidationErrors(IList<ValidationErrorInfo> errors)
        {
            HasError = false;
            foreach (ValidationErrorInfo info in errors)
            {
                // Warnings alone never set HasError; the first real error ends the scan.
                if (!info.IsWarning)
                {
                    HasError = true;
                    break;
                }
            }

            if (!HasError)
            {
                RefreshPreview(this, new EventArgs());
            }
        }
    }
}
