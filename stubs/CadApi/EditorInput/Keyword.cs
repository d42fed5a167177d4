// Stand-in for the host CAD program's API: a keyword a prompt accepts.
namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// Prompt keyword; null local and display names fall back in turn.
    /// </summary>
    public sealed class Keyword
    {
        internal Keyword(string globalName, string localName, string displayName)
        {
            GlobalName = globalName;
            LocalName = localName ?? globalName;
            DisplayName = displayName ?? LocalName;
        }

        public string GlobalName { get; set; }
        public string LocalName { get; set; }
        public string DisplayName { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool IsReadOnly => false;
    }
}
