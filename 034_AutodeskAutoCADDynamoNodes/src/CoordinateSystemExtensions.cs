/*
 * Converts an AutoCAD Matrix3d into a Dynamo CoordinateSystem, keeping both the placement and the
 * axis lengths of the matrix.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [IsVisibleInDynamoLibrary(false)]
    [SupressImportIntoVM]
    public static class CoordinateSystemExtensions
    {
        

        public static Autodesk.DesignScript.Geometry.CoordinateSystem ToDyn(this Autodesk.AutoCAD.Geometry.Matrix3d matrix)
        {
            var cs3d = matrix.CoordinateSystem3d;

            using Autodesk.DesignScript.Geometry.CoordinateSystem identity = Autodesk.DesignScript.Geometry.CoordinateSystem.Identity();
          
            // Axis lengths go into a separate scaling system, because only the origin and the X
            // and Y directions feed ByOriginVectors. The Z axis contributes only its length.
            using var scaledCoordinateSystem = identity.Scale(cs3d.Xaxis.Length, cs3d.Yaxis.Length, cs3d.Zaxis.Length);
            using var origin = Autodesk.DesignScript.Geometry.Point.ByCoordinates(cs3d.Origin.X, cs3d.Origin.Y, cs3d.Origin.Z);
            {
                using var xAxis = Autodesk.DesignScript.Geometry.Vector.ByCoordinates(cs3d.Xaxis.X, cs3d.Xaxis.Y, cs3d.Xaxis.Z);
                using var yAxis = Autodesk.DesignScript.Geometry.Vector.ByCoordinates(cs3d.Yaxis.X, cs3d.Yaxis.Y, cs3d.Yaxis.Z);
                {
                    using var coordinateSystem = CoordinateSystem.ByOriginVectors(origin, xAxis, yAxis);
                    {
                        // Combines the scaling with the placed system to form the result. Every
                        // intermediate is disposed by its using declaration when the method
                        // returns.
                        return scaledCoordinateSystem.PreMultiplyBy(coordinateSystem);
                    }
                }
            }
        }
        
    }
}
