// Stand-in for the civil layer: what draws a subassembly's geometry (a macro or a compiled class).
namespace Autodesk.Civil.DatabaseServices
{
    public class SubassemblyGenerator
    {
        public SubassemblyGeometryGenerateMode GeometryGenerateMode { get; set; } = SubassemblyGeometryGenerateMode.UseDotNet;

        public string MacroOrClassName { get; set; } = string.Empty;

        public string ProjectOrAssemblyName { get; set; } = string.Empty;
    }
}
