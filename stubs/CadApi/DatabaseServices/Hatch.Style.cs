// Stand-in for the host CAD program's API: how a hatch fills nested loops, and the tint of a one-color gradient.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Hatch
    {
        public HatchStyle HatchStyle { get; set; } = HatchStyle.Normal;

        public float ShadeTintValue { get; set; }
    }
}
