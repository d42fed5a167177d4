// Stand-in for the host program's UI framework: the user-profile survey window (records and reports each offer; shows no window).
using Autodesk.AutoCAD.ApplicationServices;

namespace UIFramework
{
    public static class ProfileSurveyWindow
    {
        /// <summary>How many times the survey was offered in this session.</summary>
        public static int TimesOffered { get; private set; }

        /// <summary>Whether the last offer was forced (shown even if already answered).</summary>
        public static bool LastForced { get; private set; }

        public static void ShowProfileWindow(bool force)
        {
            TimesOffered++;
            LastForced = force;
            HostCommandLine.WriteLine(force ? "Profile survey offered (forced)." : "Profile survey offered.");
        }
    }
}
