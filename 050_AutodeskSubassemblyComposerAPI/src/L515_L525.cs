using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    #region Links

    /// <summary>
    /// SALink
    /// </summary>
    public static class L515
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // Every member builds a new SALink from the literal "L515" on each call, so this class
            // keeps no state and caches nothing between reads. The literal is the only thing tying
            // the class to its link and must match the class name; renaming the class without
            // changing every literal below would quietly read a different link.
            get { return new SALink("L515").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            // Each property read makes its own instance, so reading Length and then Slope uses two
            // separate SALink objects rather than one shared one.
            get { return new SALink("L515").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            // XLength and YLength are forwarded exactly as SALink reports them; no sign change or
            // absolute value is applied here.
            get { return new SALink("L515").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L515").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            // StartPoint and EndPoint follow SALink's own ordering of the link's ends; this class
            // never reorders them.
            get { return new SALink("L515").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L515").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            // MinY and MaxY are separate calls on separate instances, so a range built from both
            // makes two lookups of "L515".
            get { return new SALink("L515").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L515").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            // dSlope is passed through unchanged with no range check here; zero, negative or
            // non-finite slopes reach SALink as given.
            return new SALink("L515").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            // Forwards the same way as MaxInterceptY, on its own new instance.
            return new SALink("L515").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            // The regression slope and intercept come straight from SALink; which points are
            // fitted is decided there, not here.
            get { return new SALink("L515").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L515").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            // No other member of this class checks IsValid first, so callers must test it
            // themselves before relying on the geometry values.
            get { return new SALink("L515").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // This link is always the receiver, so extendLink1 always applies to "L515" and
            // extendLink2 to the link named by link2Id. Swapping l1 and l2 would swap what the two
            // flags apply to.
            SALink l1 = new SALink("L515");
            // link2Id is used as given, with no null, empty or self check here; passing "L515"
            // builds a second instance of this same link and compares the two.
            SALink l2 = new SALink(link2Id);
            // Both flags default to false and are forwarded unchanged, in the same order as the
            // links.
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L516
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // Like every member here, this builds a fresh SALink from "L516". The literal must
            // stay in step with the class name in all thirteen members.
            get { return new SALink("L516").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L516").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L516").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L516").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L516").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L516").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L516").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L516").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            // dSlope is forwarded unchanged, without any range check.
            return new SALink("L516").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L516").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L516").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L516").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            // IsValid is not consulted by the other members; callers test it themselves.
            get { return new SALink("L516").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // "L516" is always the receiver, so extendLink1 applies to it and extendLink2 to
            // link2Id's link.
            SALink l1 = new SALink("L516");
            // link2Id is not checked here before the lookup.
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L517
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // Each call builds a new SALink from "L517" and holds nothing between calls. A class
            // name that does not match this literal would read the wrong link.
            get { return new SALink("L517").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L517").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L517").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L517").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L517").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L517").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L517").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L517").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L517").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            // The min and max intercepts come from two separate instances when both are read.
            return new SALink("L517").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L517").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L517").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            get { return new SALink("L517").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // "L517" stays first so that extendLink1 keeps referring to this link; reversing the
            // operands would swap the flags' meaning.
            SALink l1 = new SALink("L517");
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L518
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // A fresh SALink is built from "L518" on every access; the literal must match the
            // class name in every member.
            get { return new SALink("L518").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L518").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L518").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L518").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L518").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L518").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L518").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L518").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L518").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L518").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L518").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L518").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            // Validity is only reported, never enforced, by this class.
            get { return new SALink("L518").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // "L518" is the receiver; extendLink1 applies to it and extendLink2 to the link named
            // by link2Id.
            SALink l1 = new SALink("L518");
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L519
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // Every member reads a new SALink for "L519"; keep this literal and the class name in
            // step.
            get { return new SALink("L519").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L519").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L519").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L519").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L519").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L519").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L519").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L519").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L519").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            // dSlope reaches SALink unchanged.
            return new SALink("L519").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L519").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L519").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            get { return new SALink("L519").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Operand order fixes which flag goes with which link: extendLink1 with "L519",
            // extendLink2 with link2Id.
            SALink l1 = new SALink("L519");
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L520
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // Each access builds a new SALink from "L520"; nothing is cached here.
            get { return new SALink("L520").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L520").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L520").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L520").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L520").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L520").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L520").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L520").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L520").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L520").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L520").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L520").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            // Other members here never check IsValid, so an invalid link still returns whatever
            // SALink yields for it.
            get { return new SALink("L520").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // "L520" is always the first link, so extendLink1 always extends this one.
            SALink l1 = new SALink("L520");
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L521
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // The literal "L521" alone selects the link; it must match the class name in all
            // members.
            get { return new SALink("L521").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L521").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L521").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L521").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L521").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L521").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L521").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L521").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L521").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L521").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            // Regression values are forwarded as SALink computes them.
            get { return new SALink("L521").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L521").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            get { return new SALink("L521").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Keep "L521" as the receiver so that extendLink1 continues to apply to it.
            SALink l1 = new SALink("L521");
            // link2Id is passed through with no check, so an ID equal to "L521" tests the link
            // against itself.
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L522
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // Every read builds a fresh SALink for "L522"; two reads are two separate lookups.
            get { return new SALink("L522").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L522").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L522").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L522").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L522").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L522").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L522").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L522").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L522").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            // dSlope is forwarded without validation.
            return new SALink("L522").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L522").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L522").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            get { return new SALink("L522").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // "L522" is the receiver; extendLink1 applies to it and extendLink2 to link2Id's link.
            SALink l1 = new SALink("L522");
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L523
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // A new SALink is built from "L523" on each call; the literal must track the class
            // name.
            get { return new SALink("L523").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L523").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L523").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L523").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L523").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L523").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L523").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L523").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L523").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L523").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L523").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L523").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            // IsValid is not checked by the other members of this class.
            get { return new SALink("L523").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Operand order ties extendLink1 to "L523" and extendLink2 to the link named by
            // link2Id.
            SALink l1 = new SALink("L523");
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L524
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // Each member reads a new SALink for "L524" and keeps no state.
            get { return new SALink("L524").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L524").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L524").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L524").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L524").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L524").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L524").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L524").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L524").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            // The intercept is computed by SALink from the slope given, passed unchanged.
            return new SALink("L524").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L524").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L524").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            get { return new SALink("L524").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // "L524" stays first so that the two flags keep their meaning.
            SALink l1 = new SALink("L524");
            SALink l2 = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// SALink
    /// </summary>
    public static class L525
    {
        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double Slope
        {
            // Every member builds a fresh SALink from "L525"; a mismatch between this literal and
            // the class name reads another link.
            get { return new SALink("L525").Slope; }
        }

        /// <summary>
        /// Distance between start-point and end-point
        /// </summary>
        public static double Length
        {
            get { return new SALink("L525").Length; }
        }

        /// <summary>
        /// Length along target X
        /// </summary>
        public static double XLength
        {
            get { return new SALink("L525").XLength; }
        }

        /// <summary>
        /// Length along target Y
        /// </summary>
        public static double YLength
        {
            get { return new SALink("L525").YLength; }
        }

        /// <summary>
        /// Start-Point of the line
        /// </summary>
        public static SAPoint StartPoint
        {
            get { return new SALink("L525").StartPoint; }
        }

        /// <summary>
        /// End-Point of the line
        /// </summary>
        public static SAPoint EndPoint
        {
            get { return new SALink("L525").EndPoint; }
        }

        /// <summary>
        /// Minimum Y of the line
        /// </summary>
        public static double MinY
        {
            get { return new SALink("L525").MinY; }
        }

        /// <summary>
        /// Maximum Y of the line
        /// </summary>
        public static double MaxY
        {
            get { return new SALink("L525").MaxY; }
        }

        /// <summary>
        /// Maximum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link. </returns>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L525").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Minimum intercept at dSlope for the line segment. 
        /// </summary>
        /// <param name="dSlope">Target slope</param>
        /// <returns>Intercept of line with given slope at base of the link.</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L525").MinInterceptY(dSlope);
        }

        /// <summary>
        /// Slope of the line
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { return new SALink("L525").LinearRegressionSlope; }
        }

        /// <summary>
        /// Y intercept of the linear regression line
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get { return new SALink("L525").LinearRegressionInterceptY; }
        }

        /// <summary>
        /// Returns true if the link is a valid link
        /// </summary>
        public static bool IsValid
        {
            // The other members never check validity, so callers test this themselves.
            get { return new SALink("L525").IsValid; }
        }

        /// <summary>
        /// Returns true if the 2 links intersect
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // "L525" is always the receiver; extendLink1 applies to it and extendLink2 to
            // link2Id's link.
            SALink l1 = new SALink("L525");
            SALink l2 = new SALink(link2Id);
            // Both flags default to false and are forwarded unchanged.
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    #endregion
}
