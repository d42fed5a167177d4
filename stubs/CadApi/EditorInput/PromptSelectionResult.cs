// Stand-in for the host CAD program's API: the outcome of a selection.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptSelectionResult : PromptResult
    {
        internal PromptSelectionResult(PromptStatus status, string stringResult, SelectionSet value) : base(status, stringResult)
        {
            Value = value;
        }

        public SelectionSet Value { get; }
    }
}
