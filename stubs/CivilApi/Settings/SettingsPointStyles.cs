// Stand-in for the civil layer: the default point style and point label style of new points.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.Settings
{
    /// <summary>The drawing keeps no civil styles, so the defaults are the null id.</summary>
    public sealed class SettingsPointStyles
    {
        internal SettingsPointStyles() { }

        public Property<ObjectId> PointStyleId { get; } = new Property<ObjectId>(ObjectId.Null);
        public Property<ObjectId> PointLabelStyleId { get; } = new Property<ObjectId>(ObjectId.Null);
    }
}
