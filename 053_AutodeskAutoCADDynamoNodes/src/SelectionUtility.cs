/*
 * Maps a clipping entity of a non-rectangular viewport to that viewport's id; any other id, or a
 * failed lookup, is returned unchanged.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    internal static class SelectionUtility
    {
        public static ObjectId ResolveViewportClippingBoundary(ObjectId objectId)
        {
            try
            {
                var nonRectVpId = LayoutManager.Current.GetNonRectangularViewportIdFromClipId(objectId);
                if (!nonRectVpId.IsNull)
                {
                    return nonRectVpId;
                }
            }
            catch { }
            return objectId;
        }
    }
}
