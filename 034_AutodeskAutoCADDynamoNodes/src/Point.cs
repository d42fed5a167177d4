/*
 * Wraps an AutoCAD DBPoint so a Dynamo graph can create one from a Dynamo point on a chosen or
 * current layer and block, and read its position back as Dynamo geometry or text.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoApp.Services;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
    /// <summary>
    /// A Point element in AutoCAD.
    /// </summary>
    [RegisterForTrace]
    public class Point : Object
    {
        /// <summary>
        /// The as-cast yields null when the wrapped object is not a DBPoint, and the members below
        /// that read ThePoint.Position would then throw.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.DBPoint ThePoint => AcObject as Autodesk.AutoCAD.DatabaseServices.DBPoint;

        internal Point(Autodesk.AutoCAD.DatabaseServices.DBPoint acDBPoint,
                       bool isDynamoOwned) : base(acDBPoint, isDynamoOwned) { }

        #region Public Constructors

        /// <summary>
        /// Create a new DBPoint from a Dynamo Point object.
        /// </summary>
        /// <param name="point">The Dynamo Point object.</param>
        /// <param name="layerName">The Layer Name to place the object.</param>
        /// <param name="block">The Block to place the object.</param>
        public static Point ByGeometry(Autodesk.DesignScript.Geometry.Point point,
                                       string layerName = "",
                                       [DefaultArgument("null")] Block block = null)
        {
            ArgumentNullException.ThrowIfNull(point, nameof(point));

            // A blank or whitespace-only layer name falls back to the current layer.
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            // The update callback ignores existing, so a point kept from an earlier run also gets
            // the new coordinates.
            return CommonConstruct<Point, DBPoint>(
                layerName,
                block,
                (ctx) => new Autodesk.AutoCAD.DatabaseServices.DBPoint(),
                (ctx, p, existing) =>
                {
                    // Coordinates are copied as they are, with no unit or coordinate-system
                    // conversion.
                    p.Position = new Autodesk.AutoCAD.Geometry.Point3d(point.X, point.Y, point.Z);
                    return true;
                });
        }

        #endregion

        #region IGraphicItem implementation

        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry() => ThePoint.Position.ToDyn();

        #endregion

        #region Object overrides

        /// <summary>
        /// Construct a string representation of a Point.
        /// </summary>
        public override string ToString()
        {
            Point3d p = ThePoint.Position;
            // N3 gives three decimals with group separators, so X = 1234.5 prints as "1,234.500"
            // under an en-US culture.
            return $"Point(Layer = {Layer}, X = {p.X:N3}, Y = {p.Y:N3}, Z = {p.Z:N3})";
        }

        #endregion
    }
}
