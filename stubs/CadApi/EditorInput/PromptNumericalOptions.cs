// Stand-in for the host CAD program's API: options of a number prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public abstract class PromptNumericalOptions : PromptEditorOptions
    {
        protected PromptNumericalOptions(string message) : base(message) { }

        protected PromptNumericalOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public bool AllowZero { get; set; } = true;
        public bool AllowNegative { get; set; } = true;
        public bool UseDefaultValue { get; set; }
    }
}
