// Stand-in for the host CAD program's API: options of a file-name prompt for opening.
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptOpenFileOptions : PromptEditorOptions
    {
        public PromptOpenFileOptions(string message) : base(message) { }

        public string Filter { get; set; } = string.Empty;
        public int FilterIndex { get; set; }
        public string InitialDirectory { get; set; } = string.Empty;
        public string InitialFileName { get; set; } = string.Empty;
        public string DialogCaption { get; set; } = string.Empty;
        public string DialogName { get; set; } = string.Empty;
        public bool PreferCommandLine { get; set; }
        public bool SearchPath { get; set; }
        public bool TransferRemoteFiles { get; set; }
        public bool AllowUrls { get; set; }
    }
}
