/*
 * Enumerates the code kinds: point, link and shape, plus an All member.
 */
namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    public enum CodeType
    {
        All, Point, Link, Shape
    }

}
