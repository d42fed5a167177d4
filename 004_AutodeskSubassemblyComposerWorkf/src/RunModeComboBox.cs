/*
 * Combo box typed to the SubassemblyRunMode enum; its behaviour comes entirely from
 * EnumComboControl.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    class RunModeComboBox : EnumComboControl<SubassemblyRunMode>
    {
        public RunModeComboBox()
        {
        }
    }
}
