/*
 * Orders Point3d values lexicographically: X first, then Y, then Z.
 */
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;

namespace AeccSetFeatureGrade.Managers
{
    class Point3dComp : IComparer<Point3d>
    {
        public int Compare(Point3d pt1, Point3d pt2)
        {
            for (int i = 0; i < 3; i++)
            {
                if (pt1[i] < pt2[i])
                {
                    return -1;
                }
                else if (pt1[i] > pt2[i])
                {
                    return 1;
                }
            }
            // Zero only when all three coordinates are exactly equal; no tolerance applies.
            return 0;
        }
    }
}
