// Stand-in for the host CAD program's API: the host's security settings (internet use).
using System;
using System.Globalization;

namespace Autodesk.AutoCAD.Internal
{
    public static class SecUtil
    {
        /// <summary>True when the host's INTERNETACCESS system variable is 1 (it is 0 unless the user sets it).</summary>
        public static bool IsInternetConnectionAllowed()
        {
            var value = ApplicationServices.Core.Application.TryGetSystemVariable("INTERNETACCESS");
            return value != null && Convert.ToInt32(value, CultureInfo.InvariantCulture) != 0;
        }
    
        /// <summary>True when a CAD manager has limited the commands (no such limits are set here).</summary>
        public static bool HasCADManagerSubsetCmds()
        {
            var value = ApplicationServices.Core.Application.TryGetSystemVariable("CADMANAGERSUBSET");
            return value != null && Convert.ToInt32(value, CultureInfo.InvariantCulture) != 0;
        }

        /// <summary>True when the CAD manager allows the named feature; without a subset every feature is allowed.</summary>
        public static bool IsCADManagerAllowed(string feature)
        {
            return !HasCADManagerSubsetCmds();
        }
}
}
