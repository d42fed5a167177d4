/*
 * Wraps an AutoCAD database line for Dynamo with three static constructors: from two points, from
 * a start point plus a length and direction, and from a DesignScript line. Each one resolves the
 * layer and block defaults, then passes CommonConstruct a factory for an empty AutoCAD line and a
 * callback that sets its endpoints. The setters edit the wrapped entity between UpgradeOpen and
 * DowngradeOpen and return this. DoExportGeometry and Angle read values back from the AutoCAD
 * line.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;

using AcGeom = Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [RegisterForTrace]
    public class Line : Curve
    {
        /// <summary>
        /// The as cast yields null when the base class's AcObject is not an AutoCAD line.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Line TheLine => AcObject as Autodesk.AutoCAD.DatabaseServices.Line;

        internal Line(Autodesk.AutoCAD.DatabaseServices.Line acLine, bool isDynamoOwned) : base(acLine, isDynamoOwned)
        {
        }

        public override Autodesk.DesignScript.Geometry.Vector Normal() => TheLine.Normal.ToDyn();
        /// <summary>
        /// A null normal leaves the line unchanged instead of throwing.
        /// </summary>
        public override Autodesk.AutoCAD.DynamoNodes.Curve SetNormal(Autodesk.DesignScript.Geometry.Vector normal)
        {
            if (normal != null)
            {
                TheLine.UpgradeOpen();
                TheLine.Normal = normal.ToAc();
                TheLine.DowngradeOpen();
            }
            return this;
        }
        public override double Thickness() => TheLine.Thickness;
        /// <summary>
        /// The thickness is written straight to the entity, with no range check on the value.
        /// </summary>
        public override Autodesk.AutoCAD.DynamoNodes.Curve SetThickness(double thickness)
        {
            TheLine.UpgradeOpen();
            TheLine.Thickness = thickness;
            TheLine.DowngradeOpen();
            return this;
        }

        public static Line ByTwoPoints(Autodesk.DesignScript.Geometry.Point startPoint, Autodesk.DesignScript.Geometry.Point endPoint, string layerName = "", [DefaultArgument("null")] Block block = null)
        {
            // A blank or whitespace layer name means the context's current layer, and a null block
            // means model space; the other constructors repeat this step.
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            return CommonConstruct<Line, Autodesk.AutoCAD.DatabaseServices.Line>(
                layerName,
                block,
                (ctx) =>
                    new Autodesk.AutoCAD.DatabaseServices.Line(),
                (ctx, line, existing) =>
                {
                    // The points are copied coordinate by coordinate into Point3d values.
                    line.StartPoint = new AcGeom.Point3d(startPoint.X, startPoint.Y, startPoint.Z);
                    line.EndPoint = new AcGeom.Point3d(endPoint.X, endPoint.Y, endPoint.Z);
                    return true;
                }
            );
        }
        public static Line ByPointLengthDirection(
            Autodesk.DesignScript.Geometry.Point startPoint,
            double length,
            Autodesk.DesignScript.Geometry.Vector direction,
            string layerName = "",
            [DefaultArgument("null")] Block block = null
        )
        {
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            return CommonConstruct<Line, Autodesk.AutoCAD.DatabaseServices.Line>(
                layerName,
                block,
                (ctx) =>
                    new Autodesk.AutoCAD.DatabaseServices.Line(),
                (ctx, line, existing) =>
                {
                    line.StartPoint = startPoint.ToAc();
                    // The direction is normalized first, so only its direction counts and length
                    // sets the distance: a start of (1,0,0), a direction of (0,3,0) and a length
                    // of 5 give an end of (1,5,0). A negative length points the line the opposite
                    // way.
                    AcGeom.Vector3d v = direction.Normalized().ToAc() * length;
                    line.EndPoint = line.StartPoint + v;
                    return true;
                }
            );
        }
        public static Line ByGeometry(
            Autodesk.DesignScript.Geometry.Line line,
            string layerName = "",
            [DefaultArgument("null")] Block block = null
        )
        {
            ArgumentNullException.ThrowIfNull(line, nameof(line));

            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            return CommonConstruct<Line, Autodesk.AutoCAD.DatabaseServices.Line>(
                layerName,
                block,
                ctx =>
                    new Autodesk.AutoCAD.DatabaseServices.Line(),
                (ctx, aLine, existing) =>
                {
                    // The endpoints are copied from the DesignScript line, so the AutoCAD line
                    // keeps the same start, end and direction.
                    aLine.StartPoint = new AcGeom.Point3d(line.StartPoint.X, line.StartPoint.Y, line.StartPoint.Z);
                    aLine.EndPoint = new AcGeom.Point3d(line.EndPoint.X, line.EndPoint.Y, line.EndPoint.Z);
                    return true;
                }
            );
        }

        /// <summary>
        /// AutoCAD reports the line's angle in radians, and ToDeg converts it for the Dynamo side.
        /// </summary>
        public double Angle => TheLine.Angle.ToDeg();
        /// <summary>
        /// Moving one endpoint leaves the other where it is, so the length and angle both change.
        /// </summary>
        public Line SetEndPoint(Autodesk.DesignScript.Geometry.Point endPoint)
        {
            TheLine.UpgradeOpen();
            TheLine.EndPoint = endPoint.ToAc();
            TheLine.DowngradeOpen();
            return this;
        }
        public Line SetStartPoint(Autodesk.DesignScript.Geometry.Point startPoint)
        {
            TheLine.UpgradeOpen();
            TheLine.StartPoint = startPoint.ToAc();
            TheLine.DowngradeOpen();
            return this;
        }
        /// <summary>
        /// Builds a DesignScript line from the current endpoints; both temporary points are
        /// disposed when the using blocks end.
        /// </summary>
        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            using (Autodesk.DesignScript.Geometry.Point sp = Autodesk.DesignScript.Geometry.Point.ByCoordinates(TheLine.StartPoint.X, TheLine.StartPoint.Y, TheLine.StartPoint.Z))
            using (Autodesk.DesignScript.Geometry.Point ep = Autodesk.DesignScript.Geometry.Point.ByCoordinates(TheLine.EndPoint.X, TheLine.EndPoint.Y, TheLine.EndPoint.Z))
            {
                return Autodesk.DesignScript.Geometry.Line.ByStartPointEndPoint(sp, ep);
            }
        }

        /// <summary>
        /// The length is shown to three decimals, and Linetype is the linetype name that the entity
        /// stores.
        /// </summary>
        public override string ToString() => $"Line(Layer = {TheLine.Layer}, Length = {TheLine.Length:N3}, Linetype = {TheLine.Linetype})";
    }
}
