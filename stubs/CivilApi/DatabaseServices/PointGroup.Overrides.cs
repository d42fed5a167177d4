// Stand-in for the civil layer: the values a point group imposes on its points (style, label style, elevation, description) and its classification.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PointGroup
    {
        /// <summary>The style and label style the group's points are drawn with.</summary>
        public ObjectId PointStyleId { get; set; }

        public ObjectId PointLabelStyleId { get; set; }

        /// <summary>True where the group's style, label style, elevation or description replace those of its points.</summary>
        public bool IsPointStyleOverridden { get; set; }

        public bool IsPointLabelStyleOverridden { get; set; }

        public bool IsElevationOverridden { get; set; }

        public bool IsRawDescriptionOverridden { get; set; }

        /// <summary>The elevation and raw description given to the points where overridden.</summary>
        public double ElevationOverride { get; set; }

        public string RawDescriptionOverride { get; set; } = string.Empty;

        /// <summary>The user-defined property classification the group's points carry.</summary>
        public string UDPClassificationName { get; set; } = string.Empty;
    }
}
