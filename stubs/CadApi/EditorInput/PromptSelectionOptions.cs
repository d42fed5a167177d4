// Stand-in for the host CAD program's API: options of a selection (typed as handles, or ALL).
namespace Autodesk.AutoCAD.EditorInput
{
    public sealed class PromptSelectionOptions
    {
        public PromptSelectionOptions() { }

        public string MessageForAdding { get; set; } = "Select objects";
        public string MessageForRemoval { get; set; } = "Remove objects";
        public bool SingleOnly { get; set; }
        public bool SinglePickInSpace { get; set; }
        public bool AllowDuplicates { get; set; }
        public bool RejectObjectsFromNonCurrentSpace { get; set; }
        public bool RejectObjectsOnLockedLayers { get; set; }
        public bool RejectPaperspaceViewport { get; set; }
        public bool ForceSubSelections { get; set; }
        public bool AllowSubSelections { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();

        public void SetKeywords(string keywordList, string globalKeywordList)
        {
            Keywords.Clear();
            var locals = (keywordList ?? string.Empty).Split(' ');
            var globals = (globalKeywordList ?? string.Empty).Split(' ');
            for (int i = 0; i < locals.Length; i++)
                if (locals[i].Length > 0)
                    Keywords.Add(i < globals.Length ? globals[i] : locals[i], locals[i]);
        }
    }
}
