/*
 * Contract for view models that expose an explicit initialization step.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel {
    internal interface IViewModel {
        void Initialize();
    }
}
