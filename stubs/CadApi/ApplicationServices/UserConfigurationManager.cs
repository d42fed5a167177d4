// Stand-in for the host CAD program's API: the user's settings profiles.
using Autodesk.AutoCAD.DatabaseServices;
using Microsoft.Win32;

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>
    /// The current profile is the user's registry key &lt;product root&gt;\Profiles\&lt;&lt;Unnamed Profile&gt;&gt;;
    /// the host keeps its general settings in its "General" section, made with the profile.
    /// </summary>
    public class UserConfigurationManager
    {
        internal const string CurrentProfileName = "<<Unnamed Profile>>";

        internal UserConfigurationManager() { }

        public IConfigurationSection OpenCurrentProfile()
        {
            var key = Registry.CurrentUser.CreateSubKey(
                HostApplicationServices.Current.UserRegistryProductRootKey + @"\Profiles\" + CurrentProfileName);
            key.CreateSubKey("General").Dispose();
            return new RegistryConfigurationSection(key);
        }
    }
}
