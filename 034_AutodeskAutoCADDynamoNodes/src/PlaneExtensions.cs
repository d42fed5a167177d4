/*
 * Converts planes between AutoCAD and Dynamo by passing the origin point and the normal.
 */
using Autodesk.DesignScript.Runtime;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [IsVisibleInDynamoLibrary(false)]
    [SupressImportIntoVM]
    public static class PlaneExtensions
    {
        /// <summary>
        /// These are ordinary static methods, not extension methods, so callers write
        /// PlaneExtensions.ToDyn(plane).
        /// </summary>
        public static Autodesk.DesignScript.Geometry.Plane ToDyn(Autodesk.AutoCAD.Geometry.Plane plane)
        {
            return Autodesk.DesignScript.Geometry.Plane.ByOriginNormal(plane.PointOnPlane.ToDyn(), plane.Normal.ToDyn());
        }

        public static Autodesk.AutoCAD.Geometry.Plane ToAc(Autodesk.DesignScript.Geometry.Plane plane)
        {
            return new Autodesk.AutoCAD.Geometry.Plane(plane.Origin.ToAc(), plane.Normal.ToAc());
        }

    }
}
