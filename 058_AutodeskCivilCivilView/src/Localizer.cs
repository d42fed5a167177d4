/*
 * Looks up a localized string by its resource name in the Global resource table.
 */
using Autodesk.Civil.CivilView.Resources;

namespace Autodesk.Civil.CivilView
{
    public static class Localizer
    {
        public static string Get(string name)
        {
            return Global.ResourceManager.GetString(name);
        }
    }
}
