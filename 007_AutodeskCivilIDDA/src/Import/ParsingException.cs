namespace Autodesk.Civil.IDDA
{
    /// <summary>A file picked for import that cannot be read as the import expects; the message says why.</summary>
    public class ParsingException : System.Exception
    {
        public ParsingException(string message) : base(message) { }
    }
}
