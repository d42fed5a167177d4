/*
 * Enumerates zoom choices, numbered implicitly 0, 1 and 2 in declaration order.
 */
namespace AeccTraverseEditor
{
    public enum ZoomType
    {
        eZoomExtents,
        eZoomObject,
        eZoomNone
    }
}
