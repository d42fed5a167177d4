// Stand-in for the civil layer: the grid of a grid surface (spacing along x and y, and its rotation).
namespace Autodesk.Civil.DatabaseServices
{
    public class GridSurfaceProperties
    {
        public double SpacingX { get; set; }

        public double SpacingY { get; set; }

        /// <summary>The grid's rotation from the x axis, in radians.</summary>
        public double Orientation { get; set; }
    }
}
