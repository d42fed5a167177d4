// Stand-in for the host CAD program's API: a hyperlink on an entity.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public class HyperLink
    {
        public HyperLink() { }

        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string SubLocation { get; set; } = string.Empty;
        public int NestedLevel { get; set; }
    }
}
