// Stand-in for the host CAD program's API: internal helpers (focus to the drawing window).
namespace Autodesk.AutoCAD.Internal
{
    public static class Utils
    {
        /// <summary>This host has no drawing window; its command line keeps the input focus.</summary>
        public static void SetFocusToDwgView() { }
    }
}
