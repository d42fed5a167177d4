using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The type of run time state of the host environment.
    /// </summary>
    public class SA
    {
        /// <summary>
        /// Whether the subassembly is running in layout mode. [`Compose mode`]
        /// </summary>
        public static bool isLayout
        {
            // True only when the host runs in Preview mode; every other run mode, and any failure
            // to read the mode, gives false.
            get
            {
                try
                {
                    return WorkflowHost.RunningWorkflowHost.RunMode == SubassemblyRunMode.LayoutMode;
                }
                catch (Exception oEx)
                {
                    string oErrorMsg = string.Format("SA.isLayout : {0}", oEx.Message);
                    ApiErrorCollection.AddError("SA.isLayout", oErrorMsg);
                    return false;
                }
            }
        }
    }
}
