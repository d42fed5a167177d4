// Stand-in for the civil layer: a cell of a grid surface, its four corners.
namespace Autodesk.Civil.DatabaseServices
{
    public class GridSurfaceCell
    {
        internal GridSurfaceCell(GridSurfaceVertex bottomLeft, GridSurfaceVertex bottomRight, GridSurfaceVertex topLeft, GridSurfaceVertex topRight)
        {
            BottomLeftVertex = bottomLeft;
            BottomRightVertex = bottomRight;
            TopLeftVertex = topLeft;
            TopRightVertex = topRight;
        }

        public GridSurfaceVertex BottomLeftVertex { get; }

        public GridSurfaceVertex BottomRightVertex { get; }

        public GridSurfaceVertex TopLeftVertex { get; }

        public GridSurfaceVertex TopRightVertex { get; }

        /// <summary>True where all four corners lie on the surface.</summary>
        public bool IsValid => BottomLeftVertex.IsValid && BottomRightVertex.IsValid && TopLeftVertex.IsValid && TopRightVertex.IsValid;
    }
}
