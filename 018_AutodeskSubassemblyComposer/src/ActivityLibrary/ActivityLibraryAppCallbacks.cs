/*
 * Holds one settable static delegate per host operation, so activities in this library can call
 * into the hosting application without referencing it; each stays null until the host assigns it.
 */
using System.Windows;
using Autodesk.SubassemblyComposer.WorkflowDesigntime;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    internal class ActivityLibraryAppCallbacks
    {
        public static ComputeOffsetLinks ComputeOffsetLinksCallback { get; set; }
        public static ComputeLoopLinks ComputeLoopLinksCallback { get; set; }
        public static RefreshSelectionData RefreshSelectionDataCallback { get; set; }
        public static RenameGeometryId RenameGeometryIdCallback { get; set; }
        public static InvokeTaskDlg InvokeTaskDlgCallback { get; set; }
    }
}
