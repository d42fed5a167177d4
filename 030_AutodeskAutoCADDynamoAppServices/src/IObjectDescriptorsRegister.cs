namespace Autodesk.AutoCAD.DynamoApp.Services
{
    /// <summary>A node library's class that registers its object descriptors when the node host starts.</summary>
    public interface IObjectDescriptorsRegister
    {
        void RegisterDescriptors();
    }
}
