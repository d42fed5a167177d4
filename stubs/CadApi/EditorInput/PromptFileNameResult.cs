// Stand-in for the host CAD program's API: the outcome of a file-name prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptFileNameResult : PromptResult
    {
        internal PromptFileNameResult(PromptStatus status, string stringResult) : base(status, stringResult) { }

        public bool ReadOnly => false;
    }
}
