// Stand-in for the civil layer's architectural object API: a note kept with an object (in its extension dictionary).
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.DatabaseServices
{
    public class TextNote : DBObject
    {
        public const string ExtensionDictionaryName = "AEC_TEXT_NOTE";

        public TextNote() { }

        public string Note { get; set; } = string.Empty;
    }
}
