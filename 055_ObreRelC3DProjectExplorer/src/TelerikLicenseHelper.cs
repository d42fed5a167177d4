namespace ObreRel.C3D.ProjectExplorer;

/// <summary>
/// Wrapper per TelerikLicensing.Register().
/// </summary>
internal static class TelerikLicenseHelper
{
    /// <summary>
    /// Call once at add-in startup, before any Telerik control is created.
    /// </summary>
    internal static void Register()
    {
        Telerik.Licensing.TelerikLicensing.Register();
    }
}
