/*
 * Four style categories: point, line, shape and offset.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEditor.Style {
    public enum StyleType {
        Point,
        Line,
        Shape,
        Offset
    }
}
