// Stand-in for the host CAD program's API: the user's sign-in to the maker's online services.
using Autodesk.AutoCAD.ApplicationServices;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.Internal
{
    /// <summary>
    /// The signed-in user is the host's ONLINEUSERID (empty when signed out). Signing in asks for the
    /// user's name on the command line; an empty answer declines. A session does not expire here.
    /// </summary>
    public static class WSUtils
    {
        public static bool IsLoggedIn()
        {
            return !string.IsNullOrWhiteSpace(CoreApp.GetSystemVariable("ONLINEUSERID") as string);
        }

        public static bool IsLoginValid()
        {
            return IsLoggedIn();
        }

        public static bool Login()
        {
            string user = HostCommandLine.ReadLine("Sign in, user name: ");
            if (string.IsNullOrWhiteSpace(user))
                return false;
            CoreApp.SetHostVariable("ONLINEUSERID", user.Trim());
            return true;
        }
    }
}
