using Lanvitec.Math.Core;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>Represents a vertical design point.</summary>
    public class VesperProfilePointData
    {
        /// <summary>Gets or sets the coordinate.</summary>
        public Vec3D Coordinate { get; set; }

        /// <summary>Gets or sets the station.</summary>
        public double Station { get; set; }

        /// <summary>Gets or sets the alignment radius.</summary>
        public double AlignmentRadius { get; set; }

        /// <summary>Gets or sets the alignment bearing.</summary>
        public double AlignmentBearing { get; set; }

        /// <summary>Gets or sets the type of the alignment sub entity.</summary>
        public int AlignmentSubEntityType { get; set; }

        /// <summary>Gets or sets a value indicating whether this instance is alignment sub entity start or end.</summary>
        public bool IsAlignmentSubEntityStartOrEnd { get; set; }

        /// <summary>Gets or sets the profile radius.</summary>
        public double ProfileRadius { get; set; }

        /// <summary>Gets or sets the profile grade.</summary>
        public double ProfileGrade { get; set; }

        /// <summary>Gets or sets the type of the profile entity.</summary>
        public int ProfileEntityType { get; set; }

        /// <summary>Gets or sets a value indicating whether this instance is profile entity start or end.</summary>
        public bool IsProfileEntityStartOrEnd { get; set; }

        /// <summary>Initializes a new instance of the <see cref="VesperProfilePointData"/> class.</summary>
        public VesperProfilePointData()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="VesperProfilePointData"/> class.</summary>
        /// <param name="coordinate">The coordinate.</param>
        /// <param name="station">The station.</param>
        /// <param name="alignmentRadius">The alignment radius.</param>
        /// <param name="alignmentBearing">The alignment bearing.</param>
        /// <param name="alignmentSubEntityType">Type of the alignment sub entity.</param>
        /// <param name="isAlignmentSubEntityStartOrEnd">if set to <c>true</c> [is alignment sub entity start or end].</param>
        /// <param name="profileRadius">The profile radius.</param>
        /// <param name="profileGrade">The profile grade.</param>
        /// <param name="profileEntType">Type of the profile ent.</param>
        /// <param name="isProfileStartOrEnd">if set to <c>true</c> [is profile start or end].</param>
        public VesperProfilePointData(Vec3D coordinate, double station, double alignmentRadius, double alignmentBearing, int alignmentSubEntityType, bool isAlignmentSubEntityStartOrEnd, double profileRadius, double profileGrade, int profileEntType, bool isProfileStartOrEnd)
        {
            // Plain data holder. Values are stored as given, with no range or consistency check
            // between station, radii and grade.
            this.Coordinate = coordinate;
            this.Station = station;
            this.AlignmentRadius = alignmentRadius;
            this.AlignmentBearing = alignmentBearing;
            this.AlignmentSubEntityType = alignmentSubEntityType;
            this.IsAlignmentSubEntityStartOrEnd = isAlignmentSubEntityStartOrEnd;
            this.ProfileRadius = profileRadius;
            this.ProfileGrade = profileGrade;
            this.ProfileEntityType = profileEntType;
            this.IsProfileEntityStartOrEnd = isProfileStartOrEnd;
        }
    }
}
