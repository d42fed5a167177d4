// Stand-in for the host CAD program's API: the outcome of a real-number, distance or angle prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, string stringResult, double value) : base(status, stringResult)
        {
            Value = value;
        }

        public double Value { get; }
    }
}
