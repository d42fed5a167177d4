// Stand-in for the civil layer: a corridor baseline's build flag, its feature line and the points along it, and moving it to another alignment and profile.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Baseline
    {
        /// <summary>Whether the corridor's rebuild applies the assemblies along this baseline.</summary>
        public bool NeedsProcessing { get; set; } = true;

        /// <summary>The feature line a baseline without an alignment follows.</summary>
        public ObjectId FeatureLineId { get; set; }

        /// <summary>
        /// The point at the station (the plan length from the feature line's first point), the offset
        /// (to the right) and the elevation above the feature line there.
        /// </summary>
        internal Point3d FeatureLineStationOffsetElevationToXYZ(Point3d soe)
        {
            var vertices = ((FeatureLine)FeatureLineId.GetObject(OpenMode.ForRead)).Vertices;
            double length = 0;
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                Vector3d leg = vertices[i + 1] - vertices[i];
                double run = Math.Sqrt(leg.X * leg.X + leg.Y * leg.Y);
                if (run > 0 && soe.X >= length - 1e-9 && soe.X <= length + run + 1e-9)
                {
                    Point3d on = vertices[i] + leg * ((soe.X - length) / run);
                    return new Point3d(on.X + leg.Y / run * soe.Y, on.Y - leg.X / run * soe.Y, on.Z + soe.Z);
                }
                length += run;
            }
            throw new PointNotOnEntityException("The station is not on the feature line.");
        }

        /// <summary>Makes the baseline follow the alignment and profile; the corridor is then out of date.</summary>
        public void SetAlignmentAndProfile(ObjectId alignmentId, ObjectId profileId)
        {
            AlignmentId = alignmentId;
            ProfileId = profileId;
            FeatureLineId = ObjectId.Null;
            if (Corridor != null)
                Corridor.IsOutOfDate = true;
        }
    }
}
