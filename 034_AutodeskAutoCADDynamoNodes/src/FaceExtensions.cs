/*
 * Builds a closed Polyline from an AutoCAD Face by copying its corners in order as 2D points; a
 * face whose fourth corner repeats the third becomes a three-vertex polyline.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// 3D face entity
    /// </summary>
    [Autodesk.DesignScript.Runtime.SupressImportIntoVMAttribute]
    public static class FaceExtensions
    {
        /// <summary>
        /// Convert 3D face to 2D Polyline
        /// </summary>
        /// <param name="face"></param>
        /// <returns></returns>
        public static Autodesk.AutoCAD.DatabaseServices.Polyline ToPolyline(this Autodesk.AutoCAD.DatabaseServices.Face face)
        {
            var polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
            for (short i = 0; i < 4; i++)
            {
                var ver = face.GetVertexAt(i);
                if (i == 3)
                {
                    // A fourth corner equal to the third marks a triangle, so the loop stops at
                    // three vertices.
                    if (ver == face.GetVertexAt(2))
                    {
                        break;
                    }
                }

                // Only X and Y are copied; Z is dropped, not projected onto any plane.
                polyline.AddVertexAt(i, new Point2d(ver.X, ver.Y), 0, 0, 0);
            }

            polyline.Closed = true;

            return polyline;
        }
    }
}
