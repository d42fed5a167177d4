namespace Autodesk.CVE.Data.Civil
{
    /// <summary>
    /// A point pair that connects two network points.
    /// </summary>
    public class CalcLinkPointPair
    {
        #region Properties ----------------------------------------------------

        /// <summary>
        /// The link to which this point pair belongs
        /// </summary>
        public CivCalcLink Link { get; set; }

        /// <summary>
        /// The index of the point in the link
        /// </summary>
        public int PointIndex { get; set; }

        /// <summary>
        /// The actual point
        /// </summary>
        public CivCalcPoint Point
        {
            get
            {
                // A null link, or an index at or past the end of Points, gives null instead of an
                // exception.
                if (Link != null && PointIndex < Link.Points.Count)
                {
                    // The point is looked up on every access, so it reflects later changes to
                    // Link.Points.
                    return Link.Points[PointIndex];
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Constructors --------------------------------------------------

        /// <summary>
        /// A basic constructor
        /// </summary>
        /// <param name="link">The link to which this point pair belongs</param>
        /// <param name="pointIndex">The index of the point</param>
        public CalcLinkPointPair(CivCalcLink link, int pointIndex)
        {
            // Neither argument is checked here. Point copes with a null link by returning null.
            Link = link;
            PointIndex = pointIndex;
        }

        #endregion
    }
}
