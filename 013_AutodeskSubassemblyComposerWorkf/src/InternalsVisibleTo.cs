using System.Runtime.CompilerServices;

// The editor program uses the document, view models and preview helpers of this library.
[assembly: InternalsVisibleTo("Autodesk.SubassemblyComposer.WorkflowEditorUI")]
