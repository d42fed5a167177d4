/*
 * Base wrapper for AutoCAD curves. It reads Area and IsClosed directly, and it handles Normal,
 * Thickness and the closed flag by reflection, because not every AutoCAD curve type has those
 * properties. Arc, Circle and Line override the normal and thickness members with direct property
 * access. Other curve types fall through to TryGetPropertyValue and SetPropertyIfExists, which
 * look up a public property by name on the runtime type.
 */
using Autodesk.DesignScript.Geometry;
using Dynamo.Graph.Nodes;

using AcGeom = Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DynamoNodes
{
    public class Curve : Object
    {
        internal Autodesk.AutoCAD.DatabaseServices.Curve TheCurve => AcObject as Autodesk.AutoCAD.DatabaseServices.Curve;

        internal Curve(Autodesk.AutoCAD.DatabaseServices.Curve acCurve, bool isDynamoOwned) : base(acCurve, isDynamoOwned)
        {
        }

        public override string ToString() => $"{nameof(Curve)}({nameof(Layer)} = {Layer})";

        [NodeCategory(NodeCategories.Query)]
        public double Area() => TheCurve.Area;
        [NodeCategory(NodeCategories.Query)]
        public bool IsClosed() => TheCurve.Closed;
        [NodeCategory(NodeCategories.Query)]
        public virtual Vector Normal() => TryGetPropertyValue(nameof(Normal), out AcGeom.Vector3d v) ? v.ToDyn() : null;
        [NodeCategory(NodeCategories.Query)]
        public virtual double Thickness() => TryGetPropertyValue(nameof(Thickness), out double v) ? v : 0.0;
        /// <summary>
        /// Does nothing when the runtime type's Closed property has no setter.
        /// </summary>
        public virtual Curve SetClosed(bool closed)
        {
            SetPropertyIfExists(nameof(Autodesk.AutoCAD.DatabaseServices.Curve.Closed), closed);
            return this;
        }
        public virtual Curve SetNormal(Vector normal)
        {
            if (normal != null)
            {
                SetPropertyIfExists(nameof(Normal), normal.ToAc());
            }
            return this;
        }
        public virtual Curve SetThickness(double thickness)
        {
            SetPropertyIfExists(nameof(Thickness), thickness);
            return this;
        }

        /// <summary>
        /// Succeeds only when the property exists, its declared type is exactly TProperty and its
        /// current value is a TProperty. Otherwise value is the default and the method returns
        /// false. Because the type match is exact, asking for a double property such as Thickness
        /// with a float out parameter fails.
        /// </summary>
        private bool TryGetPropertyValue<TProperty>(string propertyName, out TProperty value)
        {
            var ti = TheCurve.GetType().GetProperty(propertyName);
            if (ti != null && ti.PropertyType == typeof(TProperty))
            {
                if (ti.GetValue(TheCurve) is TProperty v)
                {
                    value = v;
                    return true;
                }
            }
            value = default;
            return false;
        }
        /// <summary>
        /// Writes only when the property exists, is writable and has exactly type TProperty. The
        /// entity is switched to write just for the assignment and back to read afterwards, and a
        /// missing property is silently ignored.
        /// </summary>
        private void SetPropertyIfExists<TProperty>(string propertyName, TProperty value)
        {
            var ti = TheCurve.GetType().GetProperty(propertyName);
            if (ti != null && ti.CanWrite && ti.PropertyType == typeof(TProperty))
            {
                TheCurve.UpgradeOpen();
                ti.SetValue(TheCurve, value);
                TheCurve.DowngradeOpen();
            }
        }
    }
}
