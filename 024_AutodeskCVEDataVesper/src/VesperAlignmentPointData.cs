namespace Autodesk.CVE.Data.Vesper {
    using Lanvitec.Math.Core;

    /// <summary>
    /// This data structure represents a single alignment point data
    /// entity.  A collection of VesperAlignmentPointData instances comprise
    /// the VesperAlignment element.
    /// </summary>
    public class VesperAlignmentPointData {
        #region PROPERTIES

        #region PROPERTY - Coordinate
        /// <summary>
        /// The coordinate of this point.
        /// </summary>
        public Vec3D Coordinate { get; set; }
        #endregion

        #region PROPERTY - Station
        /// <summary>
        /// The station of this point in alignment.
        /// </summary>
        public double Station { get; set; }
        #endregion

        #region PROPERTY - Radius
        /// <summary>
        /// The radius at this point.
        /// </summary>
        public double Radius { get; set; }
        #endregion

        #region PROPERTY - Bearing
        /// <summary>
        /// The bearing at this point.
        /// </summary>
        public double Bearing { get; set; }
        #endregion

        #region PROPERTY - SubEntityType
        /// <summary>
        /// The sub-entity type i.e. part of this alignment [Spiral, Arc, Line].
        /// </summary>
        public int SubEntityType { get; set; }
        #endregion

        #region PROPERTY - IsSubEntityStartOrEnd
        /// <summary>
        /// True if the point is the beginning or end of the subentity.
        /// </summary>
        public bool IsSubEntityStartOrEnd { get; set; }
        #endregion

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VesperAlignmentPointData() {
            // At the present time, the members of this structure are intialized
            // externally by the calling code.
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperAlignmentPointData(Vec3D coordinate, double station, double radius, double bearing, int subEntType, bool isStartOrEnd) {
                // The coordinate is assigned by reference or by value depending on Vec3D's kind.
                // No copy is made here.
                this.Coordinate = coordinate;
                this.Station = station;
                this.Radius = radius;
                this.Bearing = bearing;
                this.SubEntityType = subEntType;
                // Nothing here validates SubEntityType. Any int round-trips unchanged.
                this.IsSubEntityStartOrEnd = isStartOrEnd;
            }

            #endregion
        }
}
