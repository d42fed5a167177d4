// Stand-in for the host GIS layer's workflow framework: the workflow string table.
namespace Autodesk.Gis.Map.Workflow.Resource
{
    /// <summary>
    /// Texts of the workflow activities by key. The table ships with the GIS layer; here no text is
    /// known, so a key carries its own name.
    /// </summary>
    public static class LocalizedStrings
    {
        public static string GetString(string name) => name;
    }
}
