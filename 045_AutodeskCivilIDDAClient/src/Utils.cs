using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;

namespace Autodesk.Civil.IDDA.Data.Utils;

public static class Utils
{
    /// <summary>
    /// Reads the service region saved by the drainage analysis settings (value IDDAServiceRegion
    /// under the user's FixedProfile\General key); null when it was never saved.
    /// </summary>
    public static string? ReadServiceRegionFromRegistry()
    {
        var subKeyPath = HostApplicationServices.Current.UserRegistryProductRootKey + @"\FixedProfile\General";
        using var generalRootRegistryKey = Registry.CurrentUser.OpenSubKey(subKeyPath, false);
        return generalRootRegistryKey?.GetValue("IDDAServiceRegion") as string;
    }

    /// <summary>True for an id that names a live (not erased) object of a drawing.</summary>
    public static bool IsValid(this ObjectId oid) => !oid.IsNull && oid.IsValid && !oid.IsErased;
}
