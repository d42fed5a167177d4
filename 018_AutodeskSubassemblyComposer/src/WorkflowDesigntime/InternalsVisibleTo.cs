using System.Runtime.CompilerServices;

// The editor library and the editor program use the design-time helpers of this assembly.
[assembly: InternalsVisibleTo("WorkflowEditor")]
[assembly: InternalsVisibleTo("Autodesk.SubassemblyComposer.WorkflowEditorUI")]
