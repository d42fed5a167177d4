/*
 * Converts point data between Dynamo geometry and AutoCAD collections in both directions, and adds
 * two checks used by the drainage nodes. Every converter treats null input as empty and returns a
 * new, empty collection, so callers can iterate the result without checking for null.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Autodesk.DesignScript.Geometry;

namespace Autodesk.Civil.DynamoNodes
{
    [Autodesk.DesignScript.Runtime.SupressImportIntoVM]
    internal static class DrainageDesignUtility
    {
        /// <summary>
        /// Points are converted one by one in list order, so each output index matches its input
        /// index.
        /// </summary>
        internal static Point2dCollection ToPoint2dCollection(this List<Autodesk.DesignScript.Geometry.Point> dynPoints)
        {
            Point2dCollection points2d = new Point2dCollection();
            if (dynPoints != null)
            {
                foreach (var point in dynPoints)
                {
                    points2d.Add(point.ToAc2d());
                }
            }

            return points2d;
        }

        internal static Point3dCollection ToPoint3dCollection(this List<Autodesk.DesignScript.Geometry.Point> dynPoints)
        {
            Point3dCollection points3d = new Point3dCollection();
            if (dynPoints != null)
            {
                foreach (var point in dynPoints)
                {
                    points3d.Add(point.ToAc());
                }
            }

            return points3d;
        }

        /// <summary>
        /// Point.ByCoordinates with two values yields Dynamo points at Z = 0, so 2D data comes back
        /// as points on the XY plane.
        /// </summary>
        internal static List<Autodesk.DesignScript.Geometry.Point> ToDynamoPoints(this Point2dCollection points2d)
        {
            List<Autodesk.DesignScript.Geometry.Point> dynPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            if (points2d != null)
            {
                foreach (var point in points2d)
                {
                    dynPoints.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(point.X, point.Y));
                }
            }

            return dynPoints;
        }

        internal static List<Autodesk.DesignScript.Geometry.Point> ToDynamoPoints(this Point3dCollection points3d)
        {
            List<Autodesk.DesignScript.Geometry.Point> dynPoints = new List<Autodesk.DesignScript.Geometry.Point>();
            if (points3d != null)
            {
                foreach (Point3d point in points3d)
                {
                    dynPoints.Add(Autodesk.DesignScript.Geometry.Point.ByCoordinates(point.X, point.Y, point.Z));
                }
            }

            return dynPoints;
        }

        /// <summary>
        /// True when the normal lies along world Z in either direction, so a downward-facing plane
        /// counts as well as an upward one.
        /// </summary>
        internal static bool IsParallelWithWorldXY(this Autodesk.DesignScript.Geometry.Plane plane)
        {
            return plane.Normal.IsParallel(Vector.ZAxis()) || plane.Normal.IsParallel(Vector.ZAxis().Reverse());
        }

        /// <summary>
        /// Gathers the names of all Civil objects of T's runtime class and tests for an exact,
        /// case-sensitive match; Pond uses this to refuse a rename to a name another pond already
        /// holds.
        /// </summary>
        internal static bool EntityExists<T>(string name) where T : Entity
        {
            return Selection.GetCivilObjectNames(RXObject.GetClass(typeof(T))).Contains(name);
        }
    }
}
