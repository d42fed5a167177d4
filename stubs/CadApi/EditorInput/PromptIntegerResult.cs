// Stand-in for the host CAD program's API: the outcome of a whole-number prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptIntegerResult : PromptResult
    {
        internal PromptIntegerResult(PromptStatus status, string stringResult, int value) : base(status, stringResult)
        {
            Value = value;
        }

        public int Value { get; }
    }
}
