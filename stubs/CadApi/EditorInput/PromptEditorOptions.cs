// Stand-in for the host CAD program's API: options shared by the editor's value prompts.
namespace Autodesk.AutoCAD.EditorInput
{
    public abstract class PromptEditorOptions : PromptOptions
    {
        protected PromptEditorOptions(string message) : base(message) { }

        protected PromptEditorOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
    }
}
