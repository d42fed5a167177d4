/*
 * Wraps an AutoCAD database arc as a Dynamo node type. ByGeometry builds the AutoCAD arc from a
 * DesignScript arc through the base class's CommonConstruct, the Set methods edit the wrapped
 * entity in place, and DoExportGeometry turns it back into a DesignScript arc. Every setter
 * switches the entity to write with UpgradeOpen, assigns, lets DowngradeOpen return it to read,
 * and returns this so calls can be chained. Angles coming from the DesignScript side pass through
 * ToRad before they reach AutoCAD.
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
    public class Arc : Curve
    {
        /// <summary>
        /// Casts the AcObject held by the base class; the as cast yields null when that object is
        /// not an AutoCAD arc.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Arc TheArc => AcObject as Autodesk.AutoCAD.DatabaseServices.Arc;

        internal Arc(Autodesk.AutoCAD.DatabaseServices.Arc acArc, bool isDynamoOwned) : base(acArc, isDynamoOwned)
        {
        }
        public override Autodesk.DesignScript.Geometry.Vector Normal() => TheArc.Normal.ToDyn();
        public override Autodesk.AutoCAD.DynamoNodes.Curve SetNormal(Autodesk.DesignScript.Geometry.Vector normal)
        {
            if (normal != null)
            {
                TheArc.UpgradeOpen();
                TheArc.Normal = normal.ToAc();
                TheArc.DowngradeOpen();
            }
            return this;
        }
        public override double Thickness() => TheArc.Thickness;
        public override Autodesk.AutoCAD.DynamoNodes.Curve SetThickness(double thickness)
        {
            TheArc.UpgradeOpen();
            TheArc.Thickness = thickness;
            TheArc.DowngradeOpen();
            return this;
        }
        
        public static Arc ByGeometry(
            Autodesk.DesignScript.Geometry.Arc arc,
            string layerName = "",
            [DefaultArgument("null")] Block block = null
        )
        {
            ArgumentNullException.ThrowIfNull(arc, nameof(arc));

            // A blank or whitespace layer name falls back to the context's current layer, and a
            // null block falls back to model space, before construction starts.
            if (string.IsNullOrWhiteSpace(layerName))
            {
                layerName = AutoCADUtility.GetCtxCurrentLayer();
            }

            if (block == null)
            {
                block = AutoCADUtility.GetCtxModelSpace();
            }

            // The first callback makes an empty AutoCAD arc, and the second fills it from the
            // DesignScript arc and returns true.
            return CommonConstruct<Arc, Autodesk.AutoCAD.DatabaseServices.Arc>(
                layerName,
                block,
                (ctx) =>
                    new Autodesk.AutoCAD.DatabaseServices.Arc(),
                (ctx, a, existing) =>
                {
                    a.Center = arc.CenterPoint.ToAc();
                    a.Normal = arc.Normal.ToAc();
                    a.Radius = arc.Radius;
                    a.StartAngle = arc.StartAngle.ToRad();
                    // The end angle is the start plus the sweep, so a start of 30 with a sweep of
                    // 90 gives an end of 120 before conversion.
                    a.EndAngle = (arc.StartAngle + arc.SweepAngle).ToRad();

                    // AutoCAD measures arc angles from a reference axis that it derives from the
                    // normal, and that axis need not match the DesignScript arc's, so the start
                    // point computed from the angles can land elsewhere on the circle. The angle c
                    // is measured about the normal, from that point to the required start, and it
                    // is added to both angles. This rotates the arc into place and keeps its
                    // sweep: if the computed start sits at 0 and the required one at a quarter
                    // turn, c is π/2 and both angles grow by π/2.
                    if (a.StartPoint != arc.StartPoint.ToAc())
                    {
                        AcGeom.Vector3d v1 = a.Center.GetVectorTo(a.StartPoint);
                        AcGeom.Vector3d v2 = a.Center.GetVectorTo(arc.StartPoint.ToAc());
                        double c = v1.GetAngleTo(v2, a.Normal);

                        a.StartAngle += c;
                        a.EndAngle += c;
                    }

                    return true;
                }
            );
        }
        /// <summary>
        /// Sets the radius to the point's distance from the center and the end angle to the point's
        /// angle on the arc's plane. Because the radius applies to the whole arc, the start point
        /// moves as well.
        /// </summary>
        public Arc SetEndPoint(Autodesk.DesignScript.Geometry.Point endPoint)
        {
            TheArc.UpgradeOpen();
            var ep = endPoint.ToAc();
            TheArc.Radius = ep.DistanceTo(TheArc.Center);
            TheArc.EndAngle = (ep - TheArc.Center).AngleOnPlane(new AcGeom.Plane(TheArc.Center, TheArc.Normal));
            TheArc.DowngradeOpen();
            return this;
        }
        public Arc SetStartPoint(Autodesk.DesignScript.Geometry.Point startPoint)
        {
            TheArc.UpgradeOpen();
            var sp = startPoint.ToAc();
            TheArc.Radius = sp.DistanceTo(TheArc.Center);
            TheArc.StartAngle = (sp - TheArc.Center).AngleOnPlane(new AcGeom.Plane(TheArc.Center, TheArc.Normal));
            TheArc.DowngradeOpen();
            return this;
        }
        public Arc SetCenterPoint(Autodesk.DesignScript.Geometry.Point centerPoint)
        {
            TheArc.UpgradeOpen();
            TheArc.Center = centerPoint.ToAc();
            TheArc.DowngradeOpen();
            return this;
        }
        public Arc SetEndAngle(double endAngle)
        {
            TheArc.UpgradeOpen();
            TheArc.EndAngle = endAngle.ToRad();
            TheArc.DowngradeOpen();
            return this;
        }
        /// <summary>
        /// The total angle is counted from the current start angle: a start of 0.5 rad plus a
        /// totalAngle that converts to 1.0 rad gives an end angle of 1.5 rad.
        /// </summary>
        public Arc SetTotalAngle(double totalAngle)
        {
            TheArc.UpgradeOpen();
            TheArc.EndAngle = TheArc.StartAngle + totalAngle.ToRad();
            TheArc.DowngradeOpen();
            return this;
        }
        
        public Arc SetRadius(double radius)
        {
            // Zero and negative radii throw here, before the entity is opened for write.
            ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(radius, 0.0, nameof(radius));

            TheArc.UpgradeOpen();
            TheArc.Radius = Math.Abs(radius);
            TheArc.DowngradeOpen();
            return this;
        }
        public Arc SetStartAngle(double startAngle)
        {
            TheArc.UpgradeOpen();
            TheArc.StartAngle = startAngle.ToRad();
            TheArc.DowngradeOpen();
            return this;
        }
        /// <summary>
        /// Rebuilds a DesignScript arc from the center, start and end points; the using blocks
        /// dispose the three temporary points once the arc is built.
        /// </summary>
        protected override Autodesk.DesignScript.Geometry.Geometry DoExportGeometry()
        {
            using(Autodesk.DesignScript.Geometry.Point c = TheArc.Center.ToDyn())
            using(Autodesk.DesignScript.Geometry.Point sp = TheArc.StartPoint.ToDyn())
            using(Autodesk.DesignScript.Geometry.Point ep = TheArc.EndPoint.ToDyn())
            {
                return Autodesk.DesignScript.Geometry.Arc.ByCenterPointStartPointEndPoint(c, sp, ep);
            }
        }

        /// <summary>
        /// The radius uses the N3 format, so 1234.5 prints as 1,234.500 under an en-US culture.
        /// </summary>
        public override string ToString()
        {
            return $"Arc(Layer = {TheArc.Layer}, Radius = {TheArc.Radius:N3})";
        }
    }
}
