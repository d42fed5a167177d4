// Stand-in for the civil layer's COM interop: a boundary of a surface.
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AECC.Interop.Land
{
    /// <summary>
    /// Holds a boundary's settings, fixed at construction; only ActiveStatus can be set, and it
    /// starts true.
    /// </summary>
    public class AeccSurfaceBoundary
    {
        public AeccSurfaceBoundary(string name, AeccBoundaryType type, AcadEntity boundaryEntity, bool nondestructive, double midOrdinateDistance)
        {
            Name = name;
            Type = type;
            BoundaryEntity = boundaryEntity;
            Nondestructive = nondestructive;
            MidOrdinateDistance = midOrdinateDistance;
        }

        public string Name { get; }
        public AeccBoundaryType Type { get; }
        public AcadEntity BoundaryEntity { get; }
        public bool Nondestructive { get; }
        public double MidOrdinateDistance { get; }
        public bool ActiveStatus { get; set; } = true;
    }
}
