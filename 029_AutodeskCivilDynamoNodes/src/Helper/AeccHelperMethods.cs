namespace Autodesk.Civil.DynamoNodes.Helper
{
    /// <summary>
    /// Small shared helpers of the civil nodes.
    /// </summary>
    internal static class AeccHelperMethods
    {
    }
}
