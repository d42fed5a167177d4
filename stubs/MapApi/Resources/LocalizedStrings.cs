// Stand-in for the host GIS layer's API: the survey module's string table.
using System.Resources;

namespace Autodesk.Gis.Map.Survey.Resources
{
    /// <summary>
    /// Texts of the survey module by key. The table ships with the GIS layer; here no text is
    /// known, so a key carries its own name.
    /// </summary>
    public static class LocalizedStrings
    {
        public static string GetString(string name) => name;
    }
}
