namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>What happened to a drawing object that the node host watches.</summary>
    public enum ObjectUpdateType
    {
        Added,
        Modified,
        Erased
    }
}
