/*
 * Builds AutoCAD transformation matrices. ToAc turns a Dynamo CoordinateSystem into the matrix
 * that maps the world axes onto it. The Viewport extensions compose the chains between world, a
 * viewport's display coordinates and paper-space display coordinates. They come in inverse pairs,
 * DCS2WCS with WCS2DCS and DCS2PSDCS with PSDCS2DCS, each built from the same rotation,
 * displacement and scaling steps in reverse order with negated or inverted values.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using Plane = Autodesk.DesignScript.Geometry.Plane;
using Point = Autodesk.DesignScript.Geometry.Point;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [IsVisibleInDynamoLibrary(false)]
    [SupressImportIntoVM]
    public static class MatrixExtensions
    {
        public static Matrix3d ToAc(this CoordinateSystem coordinateSystem)
        {
            using var origin = coordinateSystem.Origin;
            using var xAxis = coordinateSystem.XAxis;
            using var yAxis = coordinateSystem.YAxis;
            using var zAxis = coordinateSystem.ZAxis;
            var acOrigin = new Autodesk.AutoCAD.Geometry.Point3d(origin.X, origin.Y, origin.Z);
            var xAxisV = new Vector3d(xAxis.X, xAxis.Y, xAxis.Z);
            var yAxisV = new Vector3d(yAxis.X, yAxis.Y, yAxis.Z);
            var zAxisV = new Vector3d(zAxis.X, zAxis.Y, zAxis.Z);

            // Maps the world origin and unit axes onto the coordinate system's origin and axes, so
            // the axis lengths carry into the matrix as scale.
            var matrix = Matrix3d.AlignCoordinateSystem(Point3d.Origin,
                                                      Vector3d.XAxis,
                                                      Vector3d.YAxis,
                                                      Vector3d.ZAxis,
                                                      acOrigin,
                                                      xAxisV,
                                                      yAxisV,
                                                      zAxisV);
               
           // A result that is not a scaled orthogonal matrix, as skewed axes would give, is
           // rebuilt with X and Y recomputed from cross products. Z keeps its direction, and X is
           // replaced first because the new Y is computed from it.
           if (!matrix.IsScaledOrtho()) 
           {
               xAxisV = yAxisV.CrossProduct(zAxisV);
               yAxisV = zAxisV.CrossProduct(xAxisV);
               matrix = Matrix3d.AlignCoordinateSystem(Point3d.Origin,
                                                      Vector3d.XAxis,
                                                      Vector3d.YAxis,
                                                      Vector3d.ZAxis,
                                                      acOrigin,
                                                      xAxisV,
                                                      yAxisV,
                                                      zAxisV);
                                              }
   

            return matrix;
        }

        /// <summary>
        /// Get the 'MODEL SPACE' to 'DCS OF CURRENT VIEWPORT'
        /// </summary>

        public static Matrix3d DCS2WCS(this Autodesk.AutoCAD.DatabaseServices.Viewport vp)
        {
            // Matrix products apply right to left. The display plane is first mapped into world by
            // the view direction, then moved to the view target, then rotated by the negative
            // twist about the view direction through the target.
            return (Matrix3d.Rotation(              -vp.TwistAngle,
                                                     vp.ViewDirection,
                                                     vp.ViewTarget) *
                    Matrix3d.Displacement(           vp.ViewTarget.GetAsVector()) *
                    Matrix3d.PlaneToWorld(           vp.ViewDirection));
         }

        public static Matrix3d WCS2DCS(this Autodesk.AutoCAD.DatabaseServices.Viewport vp)
        {
            // Reverse of DCS2WCS: rotate by the twist, move the target to the origin, then map
            // onto the plane of the view direction.
            return (Matrix3d.WorldToPlane(vp.ViewDirection) *
                    Matrix3d.Displacement(vp.ViewTarget.GetAsVector().Negate()) *
                    Matrix3d.Rotation(vp.TwistAngle, vp.ViewDirection, vp.ViewTarget));
        }
        /// <summary>
        /// Get the 'DCS of current viewport' to 'DCS of PaperSpace'
        /// </summary>

        public static Matrix3d DCS2PSDCS(this Autodesk.AutoCAD.DatabaseServices.Viewport vp)
        {
            // Shifts the view center onto the viewport's paper-space center point, then scales
            // about that point by CustomScale. With CustomScale 0.5, a 10-unit model distance
            // becomes 5 paper units.
            return (Matrix3d.Scaling(        vp.CustomScale,
                                                    vp.CenterPoint) *
                    Matrix3d.Displacement(vp.ViewCenter.To2d().GetVectorTo(
                                                            vp.CenterPoint)));

        }
                /// <summary>
        /// Get the 'DCS of PaperSpace' to 'DCS of current viewport'
        /// </summary>

        public static Matrix3d PSDCS2DCS(this Autodesk.AutoCAD.DatabaseServices.Viewport vp)
        {
            // Undoes DCS2PSDCS: scales about the center point by 1/CustomScale, then shifts the
            // center point back to the view center.
            return (Matrix3d.Displacement(vp.CenterPoint.GetVectorTo(
                                                            vp.ViewCenter.To2d())) *
                    Matrix3d.Scaling(1 / vp.CustomScale,
                                                    vp.CenterPoint));
        }
    }
}
