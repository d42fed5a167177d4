namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>Whether disposing a node's object wrapper may erase the drawing object it made (off while the host shuts down or swaps documents).</summary>
    public static class DisposeLogic
    {
        public static bool DisableDispose { get; set; }
    }
}
