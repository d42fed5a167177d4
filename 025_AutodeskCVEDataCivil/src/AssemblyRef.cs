/// <summary>
/// Holds one compile-time constant string that names a base resource set.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Autodesk.CVE.Data.Civil.Resources";
}
