// Stand-in for the host GIS layer's API: one spatial selection of the expression editor.
namespace Autodesk.Gis.UI.ExpressionEditor
{
    public class SpatialOperationDefinition
    {
        public SpatialOperationDefinition(SelectionType selectionType, BoundaryType boundaryType)
        {
            SelectionType = selectionType;
            BoundaryType = boundaryType;
        }

        public SelectionType SelectionType { get; }
        public BoundaryType BoundaryType { get; }

        public override string ToString() => SelectionType + " " + BoundaryType;
    }
}
