/*
 * Wraps an AutoCAD database circle for Dynamo. ByGeometry copies the radius, center and normal of
 * a DesignScript circle into a new AutoCAD circle through CommonConstruct, the Set methods change
 * the wrapped entity, and DoExportGeometry rebuilds a DesignScript circle from the center, radius
 * and normal. Each setter opens the entity for write with UpgradeOpen, assigns one property, calls
 * DowngradeOpen and returns this for chaining.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.DesignScript.Geometry;
using Autodesk.DesignScript.Runtime;
using DynamoServices;

namespace Autodesk.AutoCAD.DynamoNodes
{
    [RegisterForTrace]
    public class Circle : Curve
    {
        /// <summary>
        /// The as cast yields null when the base class's AcObject is not an AutoCAD circle.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Circle TheCircle => AcObject as Autodesk.AutoCAD.DatabaseServices.Circle;
        internal Circle(Autodesk.AutoCAD.DatabaseServices.Circle acCircle, bool isDynamoOwned) : base(acCircle, isDynamoOwned)
        {
        }

        public override Autodesk.DesignScript.Geometry.Vector Normal() => TheCircle.Normal.ToDyn();
        /// <summary>
        /// A null normal leaves the circle untouched rather than throwing.
        /// </summary>
        public override Autodesk.AutoCAD.DynamoNodes.Curve SetNormal(Autodesk.DesignScript.Geometry.Vector normal)
        {
            if (normal != null)
            {
                TheCircle.UpgradeOpen();
                TheCircle.Normal = normal.ToAc();
                TheCircle.DowngradeOpen();
            }
            return this;
        }
        public override double Thickness() => TheCircle.Thickness;
        public override Autodesk.AutoCAD.DynamoNodes.Curve SetThickness(double thickness)
        {
            TheCircle.UpgradeOpen();
            TheCircle.Thickness = thickness;
            TheCircle.DowngradeOpen();
            return this;
        }

        public static Circle ByGeometry(
            Autodesk.DesignScript.Geometry.Circle circle,
            string layerName = "",
            [DefaultArgument("null")] Block block = null
        )
        {
            ArgumentNullException.ThrowIfNull(circle, nameof(circle));

            // A blank layer name means the context's current layer, and a null block means model
            // space.
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            // The factory makes an empty circle, and the second callback copies the three values
            // that fully define it, then returns true.
            return CommonConstruct<Circle, Autodesk.AutoCAD.DatabaseServices.Circle>(
                layerName,
                block,
                ctx => new Autodesk.AutoCAD.DatabaseServices.Circle(),
                (ctx, aCircle, existing) =>
                {
                    aCircle.Radius = circle.Radius;
                    aCircle.Center = circle.CenterPoint.ToAc();
                    aCircle.Normal = circle.Normal.ToAc();
                    return true;
                }
            );
        }

        public Circle SetCenterPoint(Autodesk.DesignScript.Geometry.Point centerPoint)
        {
            TheCircle.UpgradeOpen();
            TheCircle.Center = centerPoint.ToAc();
            TheCircle.DowngradeOpen();
            return this;
        }
        /// <summary>
        /// Radius, diameter and circumference all drive the same AutoCAD circle, so setting one
        /// updates the others: a circumference of 2π gives a radius of 1 and a diameter of 2.
        /// </summary>
        public Circle SetCircumference(double circumference)
        {
            // Values at or below zero throw ArgumentOutOfRangeException before the entity is
            // opened for write, and SetDiameter and SetRadius check the same way.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(circumference, 0.0, nameof(circumference));

            TheCircle.UpgradeOpen();
            TheCircle.Circumference = Math.Abs(circumference);
            TheCircle.DowngradeOpen();
            return this;
        }
        public Circle SetDiameter(double diameter)
        {
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(diameter, 0.0, nameof(diameter));

            TheCircle.UpgradeOpen();
            TheCircle.Diameter = Math.Abs(diameter);
            TheCircle.DowngradeOpen();
            return this;
        }
        public Circle SetRadius(double radius)
        {
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(radius, 0.0, nameof(radius));

            TheCircle.UpgradeOpen();
            TheCircle.Radius = Math.Abs(radius);
            TheCircle.DowngradeOpen();
            return this;
        }

        /// <summary>
        /// The temporary center point and normal vector are disposed after the DesignScript circle
        /// is built from them.
        /// </summary>
        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            using (Autodesk.DesignScript.Geometry.Point c = TheCircle.Center.ToDyn())
            using (Autodesk.DesignScript.Geometry.Vector v = TheCircle.Normal.ToDyn())
            {
                return Autodesk.DesignScript.Geometry.Circle.ByCenterPointRadiusNormal(c, TheCircle.Radius, v);
            }
        }
        /// <summary>
        /// The radius is shown to three decimals, so 2.5 prints as 2.500.
        /// </summary>
        public override string ToString() => $"Circle(Layer = {TheCircle.Layer}, Radius = {TheCircle.Radius:N3})";
    }
}
