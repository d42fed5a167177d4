namespace Autodesk.Civil.IDDA
{
    /// <summary>A spreadsheet import needs a database provider the machine lacks.</summary>
    public class OleDbNotAvailableException : System.Exception
    {
        public OleDbNotAvailableException(string message) : base(message) { }
    }
}
