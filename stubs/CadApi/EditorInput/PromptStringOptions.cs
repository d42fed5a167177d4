// Stand-in for the host CAD program's API: options of a text prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptStringOptions : PromptEditorOptions
    {
        public PromptStringOptions(string message) : base(message) { }

        public PromptStringOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }

        public bool AllowSpaces { get; set; }
        public string DefaultValue { get; set; } = string.Empty;
        public bool UseDefaultValue { get; set; }

        internal override string DefaultText => UseDefaultValue ? DefaultValue : null;
    }
}
