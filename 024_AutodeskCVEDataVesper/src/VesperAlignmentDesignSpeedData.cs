namespace Autodesk.CVE.Data.Vesper {
    /// <summary>
    /// This data structure represents a single alignment design speed data
    /// entity.  A collection of VesperAlignmentDesignSpeedData instances describes
    /// the design speeds along an alignment.
    /// </summary>
    public class VesperAlignmentDesignSpeedData {
        #region PROPERTIES

        #region PROPERTY - Comment
        /// <summary>
        /// Comment has no default, so it stays null unless a value is given. The constructor
        /// assigns whatever value is passed.
        /// </summary>
        public string Comment { get; set; }
        #endregion

        #region PROPERTY - SpeedNumber
        /// <summary>
        /// The number indicating this DesignSpeed's order in the collection.
        /// </summary>
        public long SpeedNumber { get; set; }
        #endregion

        #region PROPERTY - Station
        /// <summary>
        /// The station of the design speed.
        /// </summary>
        public double Station { get; set; }
        #endregion

        #region PROPERTY - Value
        /// <summary>
        /// The value of the design speed.
        /// </summary>
        public double Value { get; set; }
        #endregion

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor.
        /// </summary>
        public VesperAlignmentDesignSpeedData() {
            // At the present time, the members of this structure are intialized
            // externally by the calling code.
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        public VesperAlignmentDesignSpeedData(long number, double station, double value, string comment) {
                this.Station = station;
                this.Value = value;
                // SpeedNumber is a long. No serializer for this type appears in VesperFormat, so
                // its on-disk width is not fixed here.
                this.SpeedNumber = number;
                this.Comment = comment;
            }

            #endregion
        }
}
