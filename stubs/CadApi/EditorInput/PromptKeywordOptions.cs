// Stand-in for the host CAD program's API: options of a keyword prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptKeywordOptions : PromptEditorOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }

        public PromptKeywordOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
    }
}
