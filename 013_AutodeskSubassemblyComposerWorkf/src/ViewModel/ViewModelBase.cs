/*
 * Makes each subclass run its Initialize from the base constructor. This happens after the
 * subclass's field initializers but before its constructor body.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEditor.ViewModel
{
    internal abstract class ViewModelBase : IViewModel
    {
        public abstract void Initialize();
        protected ViewModelBase()
        {
            this.Initialize();
        }
    }
}
