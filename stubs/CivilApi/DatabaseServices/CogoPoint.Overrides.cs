// Stand-in for the civil layer: a point's values as its point groups override them (the last group in drawing order that overrides a value wins), and its scale.
using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class CogoPoint
    {
        /// <summary>The scale the point's marker is drawn at.</summary>
        public double Scale { get; set; } = 1.0;

        private PointGroup LastOverriding(Func<PointGroup, bool> overrides)
        {
            if (Database == null)
                return null;
            return DrawingObjects.Where<PointGroup>(Database, g => overrides(g) && Array.IndexOf(g.GetPointNumbers(), PointNumber) >= 0).LastOrDefault();
        }

        /// <summary>The point's elevation as shown: a group's override, else its own.</summary>
        public double ElevationOverride => LastOverriding(g => g.IsElevationOverridden)?.ElevationOverride ?? Elevation;

        public string RawDescriptionOverride => LastOverriding(g => g.IsRawDescriptionOverridden)?.RawDescriptionOverride ?? RawDescription;

        public string FullDescriptionOverride
        {
            get
            {
                string raw = RawDescriptionOverride;
                return string.IsNullOrEmpty(DescriptionFormat) ? raw : DescriptionFormat.Replace("$*", raw);
            }
        }

        /// <summary>The style and label style a group overrides the point with; the null id where none does.</summary>
        public ObjectId StyleIdOverride => LastOverriding(g => g.IsPointStyleOverridden)?.PointStyleId ?? ObjectId.Null;

        public ObjectId LabelStyleIdOverride => LastOverriding(g => g.IsPointLabelStyleOverridden)?.PointLabelStyleId ?? ObjectId.Null;
    }
}
