/*
 * Computes the midpoint of a Dynamo bounding box by averaging its two corner points one coordinate
 * at a time.
 */
using Autodesk.DesignScript.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [Autodesk.DesignScript.Runtime.SupressImportIntoVMAttribute]
    public static class Utils
    {
        /// <summary>
        /// Find Center of the bounding box
        /// </summary>
        /// <param name="boundingBox"></param>
        /// <returns></returns>
        public static Autodesk.DesignScript.Geometry.Point BoundingBoxCenterPoint(BoundingBox boundingBox)
        {
            // Averaging is symmetric, so which corner each variable holds does not change the
            // center; for example, corners (0,0,0) and (4,2,6) give (2,1,3).
            var minPoint = boundingBox.MaxPoint;
            var maxPoint = boundingBox.MinPoint;

            return Autodesk.DesignScript.Geometry.Point.ByCoordinates(
              (minPoint.X + maxPoint.X) / 2,
              (minPoint.Y + maxPoint.Y) / 2,
              (minPoint.Z + maxPoint.Z) / 2);
        }
    }
}
