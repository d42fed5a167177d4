using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static class representing L1 with convenience methods to access all
    /// statistics attributes
    /// </summary>
    public static class L1
    {
        /// <summary>
        /// Gets the run / rise of Link L1.
        /// Slope values of -1/m and 1/m are returned for vertical pre and
        /// post transitions respectively.
        /// Values of +/- MaximumRunRise are returned when the rise of the
        /// previous link is very small (e.g. the link is vertical without a
        /// vertical transition)
        /// </summary>
        public static double Slope => new SALink("L1").Slope;

        /// <summary>
        /// Gets the length of Link L1
        /// </summary>
        public static double Length => new SALink("L1").Length;

        /// <summary>
        /// Gets the length of Link L1 in the X direction
        /// </summary>
        public static double XLength => new SALink("L1").XLength;

        /// <summary>
        /// Gets the length of Link L1 in the Y direction
        /// </summary>
        public static double YLength => new SALink("L1").YLength;

        /// <summary>
        /// Gets the start point of Link L1 as a SAPoint object
        /// </summary>
        public static SAPoint StartPoint => new SALink("L1").StartPoint;

        /// <summary>
        /// Gets the end point of Link L1 as a SAPoint object
        /// </summary>
        public static SAPoint EndPoint => new SALink("L1").EndPoint;

        /// <summary>
        /// Gets the minimum Y value of the Link L1
        /// i.e. the Y value of the lower end of the link
        /// </summary>
        public static double MinY => new SALink("L1").MinY;

        /// <summary>
        /// Gets the maximum Y value of Link L1
        /// i.e. the Y value of the upper end of the link
        /// </summary>
        public static double MaxY => new SALink("L1").MaxY;

        /// <summary>
        /// Gets the InterceptY value for Link L1 with a given slope
        /// with the highest InterceptY along Link L1
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Maximum InterceptY</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L1").MaxInterceptY(dSlope);

        /// <summary>
        /// Gets the InterceptY value for Link L1 with a given slope
        /// with the lowest InterceptY along Link L1
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Minimum InterceptY</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L1").MinInterceptY(dSlope);

        /// <summary>
        /// Gets the least squares linear regression slope of Link L1
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L1").LinearRegressionSlope;

        /// <summary>
        /// Gets the least squares linear regression InterceptY of Link L1
        /// </summary>
        public static double LinearRegressionInterceptY => new SALink("L1").LinearRegressionInterceptY;

        /// <summary>
        /// Gets a value indicating whether the link is valid
        /// </summary>
        public static bool IsValid => new SALink("L1").IsValid;

        /// <summary>
        /// Checks if this link has an intersection with another link
        /// </summary>
        /// <param name="link2Id">The second link to check for intersection</param>
        /// <param name="extendLink1">Whether to extend this link infinitely</param>
        /// <param name="extendLink2">Whether to extend the second link infinitely</param>
        /// <returns>True if the links intersect</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // A new SALink is built from the fixed ID on every call, so no link state is kept in
            // this static class between calls.
            SALink link1 = new SALink("L1");
            // The ID is passed on unchanged, with no null, empty or existence check here; what
            // happens for an unknown or null ID is up to SALink.
            SALink link2 = new SALink(link2Id);

            // The order of the arguments matters: extendLink1 applies to L1 and extendLink2 to the
            // link named by link2Id. Swapping link1 and link2 would make each flag extend the
            // wrong link.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static class representing L2 with convenience methods to access all
    /// statistics attributes
    /// </summary>
    public static class L2
    {
        /// <summary>
        /// Gets the run / rise of Link L2.
        /// Slope values of -1/m and 1/m are returned for vertical pre and
        /// post transitions respectively.
        /// Values of +/- MaximumRunRise are returned when the rise of the
        /// previous link is very small (e.g. the link is vertical without a
        /// vertical transition)
        /// </summary>
        public static double Slope => new SALink("L2").Slope;

        /// <summary>
        /// Gets the length of Link L2
        /// </summary>
        public static double Length => new SALink("L2").Length;

        /// <summary>
        /// Gets the length of Link L2 in the X direction
        /// </summary>
        public static double XLength => new SALink("L2").XLength;

        /// <summary>
        /// Gets the length of Link L2 in the Y direction
        /// </summary>
        public static double YLength => new SALink("L2").YLength;

        /// <summary>
        /// Gets the start point of Link L2 as a SAPoint object
        /// </summary>
        public static SAPoint StartPoint => new SALink("L2").StartPoint;

        /// <summary>
        /// Gets the end point of Link L2 as a SAPoint object
        /// </summary>
        public static SAPoint EndPoint => new SALink("L2").EndPoint;

        /// <summary>
        /// Gets the minimum Y value of the Link L2
        /// i.e. the Y value of the lower end of the link
        /// </summary>
        public static double MinY => new SALink("L2").MinY;

        /// <summary>
        /// Gets the maximum Y value of Link L2
        /// i.e. the Y value of the upper end of the link
        /// </summary>
        public static double MaxY => new SALink("L2").MaxY;

        /// <summary>
        /// Gets the InterceptY value for Link L2 with a given slope
        /// with the highest InterceptY along Link L2
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Maximum InterceptY</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L2").MaxInterceptY(dSlope);

        /// <summary>
        /// Gets the InterceptY value for Link L2 with a given slope
        /// with the lowest InterceptY along Link L2
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Minimum InterceptY</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L2").MinInterceptY(dSlope);

        /// <summary>
        /// Gets the least squares linear regression slope of Link L2
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L2").LinearRegressionSlope;

        /// <summary>
        /// Gets the least squares linear regression InterceptY of Link L2
        /// </summary>
        public static double LinearRegressionInterceptY => new SALink("L2").LinearRegressionInterceptY;

        /// <summary>
        /// Gets a value indicating whether the link is valid
        /// </summary>
        public static bool IsValid => new SALink("L2").IsValid;

        /// <summary>
        /// Checks if this link has an intersection with another link
        /// </summary>
        /// <param name="link2Id">The second link to check for intersection</param>
        /// <param name="extendLink1">Whether to extend this link infinitely</param>
        /// <param name="extendLink2">Whether to extend the second link infinitely</param>
        /// <returns>True if the links intersect</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // This builds a fresh SALink for L2 on each call, just like every other member of this
            // class.
            SALink link1 = new SALink("L2");
            // link2Id is handed to SALink as given, so any check on it happens there. Passing "L2"
            // compares the link with itself.
            SALink link2 = new SALink(link2Id);

            // extendLink1 extends L2 and extendLink2 extends the other link. Keep L2 as the
            // receiver so each flag stays with its own link.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static class representing L3 with convenience methods to access all
    /// statistics attributes
    /// </summary>
    public static class L3
    {
        /// <summary>
        /// Gets the run / rise of Link L3.
        /// Slope values of -1/m and 1/m are returned for vertical pre and
        /// post transitions respectively.
        /// Values of +/- MaximumRunRise are returned when the rise of the
        /// previous link is very small (e.g. the link is vertical without a
        /// vertical transition)
        /// </summary>
        public static double Slope => new SALink("L3").Slope;

        /// <summary>
        /// Gets the length of Link L3
        /// </summary>
        public static double Length => new SALink("L3").Length;

        /// <summary>
        /// Gets the length of Link L3 in the X direction
        /// </summary>
        public static double XLength => new SALink("L3").XLength;

        /// <summary>
        /// Gets the length of Link L3 in the Y direction
        /// </summary>
        public static double YLength => new SALink("L3").YLength;

        /// <summary>
        /// Gets the start point of Link L3 as a SAPoint object
        /// </summary>
        public static SAPoint StartPoint => new SALink("L3").StartPoint;

        /// <summary>
        /// Gets the end point of Link L3 as a SAPoint object
        /// </summary>
        public static SAPoint EndPoint => new SALink("L3").EndPoint;

        /// <summary>
        /// Gets the minimum Y value of the Link L3
        /// i.e. the Y value of the lower end of the link
        /// </summary>
        public static double MinY => new SALink("L3").MinY;

        /// <summary>
        /// Gets the maximum Y value of Link L3
        /// i.e. the Y value of the upper end of the link
        /// </summary>
        public static double MaxY => new SALink("L3").MaxY;

        /// <summary>
        /// Gets the InterceptY value for Link L3 with a given slope
        /// with the highest InterceptY along Link L3
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Maximum InterceptY</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L3").MaxInterceptY(dSlope);

        /// <summary>
        /// Gets the InterceptY value for Link L3 with a given slope
        /// with the lowest InterceptY along Link L3
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Minimum InterceptY</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L3").MinInterceptY(dSlope);

        /// <summary>
        /// Gets the least squares linear regression slope of Link L3
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L3").LinearRegressionSlope;

        /// <summary>
        /// Gets the least squares linear regression InterceptY of Link L3
        /// </summary>
        public static double LinearRegressionInterceptY => new SALink("L3").LinearRegressionInterceptY;

        /// <summary>
        /// Gets a value indicating whether the link is valid
        /// </summary>
        public static bool IsValid => new SALink("L3").IsValid;

        /// <summary>
        /// Checks if this link has an intersection with another link
        /// </summary>
        /// <param name="link2Id">The second link to check for intersection</param>
        /// <param name="extendLink1">Whether to extend this link infinitely</param>
        /// <param name="extendLink2">Whether to extend the second link infinitely</param>
        /// <returns>True if the links intersect</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // L3 is looked up again by ID on every call rather than cached.
            SALink link1 = new SALink("L3");
            // No check is made on link2Id here; null, empty or unknown IDs go straight to SALink.
            SALink link2 = new SALink(link2Id);

            // The flag order follows the link order: extendLink1 is for L3 and extendLink2 is for
            // link2Id.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static class representing L4 with convenience methods to access all
    /// statistics attributes
    /// </summary>
    public static class L4
    {
        /// <summary>
        /// Gets the run / rise of Link L4.
        /// Slope values of -1/m and 1/m are returned for vertical pre and
        /// post transitions respectively.
        /// Values of +/- MaximumRunRise are returned when the rise of the
        /// previous link is very small (e.g. the link is vertical without a
        /// vertical transition)
        /// </summary>
        public static double Slope => new SALink("L4").Slope;

        /// <summary>
        /// Gets the length of Link L4
        /// </summary>
        public static double Length => new SALink("L4").Length;

        /// <summary>
        /// Gets the length of Link L4 in the X direction
        /// </summary>
        public static double XLength => new SALink("L4").XLength;

        /// <summary>
        /// Gets the length of Link L4 in the Y direction
        /// </summary>
        public static double YLength => new SALink("L4").YLength;

        /// <summary>
        /// Gets the start point of Link L4 as a SAPoint object
        /// </summary>
        public static SAPoint StartPoint => new SALink("L4").StartPoint;

        /// <summary>
        /// Gets the end point of Link L4 as a SAPoint object
        /// </summary>
        public static SAPoint EndPoint => new SALink("L4").EndPoint;

        /// <summary>
        /// Gets the minimum Y value of the Link L4
        /// i.e. the Y value of the lower end of the link
        /// </summary>
        public static double MinY => new SALink("L4").MinY;

        /// <summary>
        /// Gets the maximum Y value of Link L4
        /// i.e. the Y value of the upper end of the link
        /// </summary>
        public static double MaxY => new SALink("L4").MaxY;

        /// <summary>
        /// Gets the InterceptY value for Link L4 with a given slope
        /// with the highest InterceptY along Link L4
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Maximum InterceptY</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L4").MaxInterceptY(dSlope);

        /// <summary>
        /// Gets the InterceptY value for Link L4 with a given slope
        /// with the lowest InterceptY along Link L4
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Minimum InterceptY</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L4").MinInterceptY(dSlope);

        /// <summary>
        /// Gets the least squares linear regression slope of Link L4
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L4").LinearRegressionSlope;

        /// <summary>
        /// Gets the least squares linear regression InterceptY of Link L4
        /// </summary>
        public static double LinearRegressionInterceptY => new SALink("L4").LinearRegressionInterceptY;

        /// <summary>
        /// Gets a value indicating whether the link is valid
        /// </summary>
        public static bool IsValid => new SALink("L4").IsValid;

        /// <summary>
        /// Checks if this link has an intersection with another link
        /// </summary>
        /// <param name="link2Id">The second link to check for intersection</param>
        /// <param name="extendLink1">Whether to extend this link infinitely</param>
        /// <param name="extendLink2">Whether to extend the second link infinitely</param>
        /// <returns>True if the links intersect</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // A new SALink for L4 is created each time this method runs.
            SALink link1 = new SALink("L4");
            // link2Id is not checked or changed before it is passed to SALink.
            SALink link2 = new SALink(link2Id);

            // L4 must stay the receiver so that extendLink1 extends L4 and extendLink2 extends the
            // second link.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static class representing L5 with convenience methods to access all
    /// statistics attributes
    /// </summary>
    public static class L5
    {
        /// <summary>
        /// Gets the run / rise of Link L5.
        /// Slope values of -1/m and 1/m are returned for vertical pre and
        /// post transitions respectively.
        /// Values of +/- MaximumRunRise are returned when the rise of the
        /// previous link is very small (e.g. the link is vertical without a
        /// vertical transition)
        /// </summary>
        public static double Slope => new SALink("L5").Slope;

        /// <summary>
        /// Gets the length of Link L5
        /// </summary>
        public static double Length => new SALink("L5").Length;

        /// <summary>
        /// Gets the length of Link L5 in the X direction
        /// </summary>
        public static double XLength => new SALink("L5").XLength;

        /// <summary>
        /// Gets the length of Link L5 in the Y direction
        /// </summary>
        public static double YLength => new SALink("L5").YLength;

        /// <summary>
        /// Gets the start point of Link L5 as a SAPoint object
        /// </summary>
        public static SAPoint StartPoint => new SALink("L5").StartPoint;

        /// <summary>
        /// Gets the end point of Link L5 as a SAPoint object
        /// </summary>
        public static SAPoint EndPoint => new SALink("L5").EndPoint;

        /// <summary>
        /// Gets the minimum Y value of the Link L5
        /// i.e. the Y value of the lower end of the link
        /// </summary>
        public static double MinY => new SALink("L5").MinY;

        /// <summary>
        /// Gets the maximum Y value of Link L5
        /// i.e. the Y value of the upper end of the link
        /// </summary>
        public static double MaxY => new SALink("L5").MaxY;

        /// <summary>
        /// Gets the InterceptY value for Link L5 with a given slope
        /// with the highest InterceptY along Link L5
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Maximum InterceptY</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L5").MaxInterceptY(dSlope);

        /// <summary>
        /// Gets the InterceptY value for Link L5 with a given slope
        /// with the lowest InterceptY along Link L5
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Minimum InterceptY</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L5").MinInterceptY(dSlope);

        /// <summary>
        /// Gets the least squares linear regression slope of Link L5
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L5").LinearRegressionSlope;

        /// <summary>
        /// Gets the least squares linear regression InterceptY of Link L5
        /// </summary>
        public static double LinearRegressionInterceptY => new SALink("L5").LinearRegressionInterceptY;

        /// <summary>
        /// Gets a value indicating whether the link is valid
        /// </summary>
        public static bool IsValid => new SALink("L5").IsValid;

        /// <summary>
        /// Checks if this link has an intersection with another link
        /// </summary>
        /// <param name="link2Id">The second link to check for intersection</param>
        /// <param name="extendLink1">Whether to extend this link infinitely</param>
        /// <param name="extendLink2">Whether to extend the second link infinitely</param>
        /// <returns>True if the links intersect</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // L5 is built fresh by ID each call; nothing is stored between calls.
            SALink link1 = new SALink("L5");
            // Any ID string is accepted here, and handling of bad IDs is left to SALink.
            SALink link2 = new SALink(link2Id);

            // extendLink1 pairs with L5 and extendLink2 with link2Id; reversing the receiver would
            // swap which link each flag extends.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static class representing L6 with convenience methods to access all
    /// statistics attributes
    /// </summary>
    public static class L6
    {
        /// <summary>
        /// Gets the run / rise of Link L6.
        /// Slope values of -1/m and 1/m are returned for vertical pre and
        /// post transitions respectively.
        /// Values of +/- MaximumRunRise are returned when the rise of the
        /// previous link is very small (e.g. the link is vertical without a
        /// vertical transition)
        /// </summary>
        public static double Slope => new SALink("L6").Slope;

        /// <summary>
        /// Gets the length of Link L6
        /// </summary>
        public static double Length => new SALink("L6").Length;

        /// <summary>
        /// Gets the length of Link L6 in the X direction
        /// </summary>
        public static double XLength => new SALink("L6").XLength;

        /// <summary>
        /// Gets the length of Link L6 in the Y direction
        /// </summary>
        public static double YLength => new SALink("L6").YLength;

        /// <summary>
        /// Gets the start point of Link L6 as a SAPoint object
        /// </summary>
        public static SAPoint StartPoint => new SALink("L6").StartPoint;

        /// <summary>
        /// Gets the end point of Link L6 as a SAPoint object
        /// </summary>
        public static SAPoint EndPoint => new SALink("L6").EndPoint;

        /// <summary>
        /// Gets the minimum Y value of the Link L6
        /// i.e. the Y value of the lower end of the link
        /// </summary>
        public static double MinY => new SALink("L6").MinY;

        /// <summary>
        /// Gets the maximum Y value of Link L6
        /// i.e. the Y value of the upper end of the link
        /// </summary>
        public static double MaxY => new SALink("L6").MaxY;

        /// <summary>
        /// Gets the InterceptY value for Link L6 with a given slope
        /// with the highest InterceptY along Link L6
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Maximum InterceptY</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L6").MaxInterceptY(dSlope);

        /// <summary>
        /// Gets the InterceptY value for Link L6 with a given slope
        /// with the lowest InterceptY along Link L6
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Minimum InterceptY</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L6").MinInterceptY(dSlope);

        /// <summary>
        /// Gets the least squares linear regression slope of Link L6
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L6").LinearRegressionSlope;

        /// <summary>
        /// Gets the least squares linear regression InterceptY of Link L6
        /// </summary>
        public static double LinearRegressionInterceptY => new SALink("L6").LinearRegressionInterceptY;

        /// <summary>
        /// Gets a value indicating whether the link is valid
        /// </summary>
        public static bool IsValid => new SALink("L6").IsValid;

        /// <summary>
        /// Checks if this link has an intersection with another link
        /// </summary>
        /// <param name="link2Id">The second link to check for intersection</param>
        /// <param name="extendLink1">Whether to extend this link infinitely</param>
        /// <param name="extendLink2">Whether to extend the second link infinitely</param>
        /// <returns>True if the links intersect</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // L6 is looked up by its fixed ID on every call.
            SALink link1 = new SALink("L6");
            // link2Id is passed on as given. An ID of "L6" tests the link against itself.
            SALink link2 = new SALink(link2Id);

            // The first flag extends L6 and the second extends the other link, matching the
            // receiver and argument order.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static class representing L7 with convenience methods to access all
    /// statistics attributes
    /// </summary>
    public static class L7
    {
        /// <summary>
        /// Gets the run / rise of Link L7.
        /// Slope values of -1/m and 1/m are returned for vertical pre and
        /// post transitions respectively.
        /// Values of +/- MaximumRunRise are returned when the rise of the
        /// previous link is very small (e.g. the link is vertical without a
        /// vertical transition)
        /// </summary>
        public static double Slope => new SALink("L7").Slope;

        /// <summary>
        /// Gets the length of Link L7
        /// </summary>
        public static double Length => new SALink("L7").Length;

        /// <summary>
        /// Gets the length of Link L7 in the X direction
        /// </summary>
        public static double XLength => new SALink("L7").XLength;

        /// <summary>
        /// Gets the length of Link L7 in the Y direction
        /// </summary>
        public static double YLength => new SALink("L7").YLength;

        /// <summary>
        /// Gets the start point of Link L7 as a SAPoint object
        /// </summary>
        public static SAPoint StartPoint => new SALink("L7").StartPoint;

        /// <summary>
        /// Gets the end point of Link L7 as a SAPoint object
        /// </summary>
        public static SAPoint EndPoint => new SALink("L7").EndPoint;

        /// <summary>
        /// Gets the minimum Y value of the Link L7
        /// i.e. the Y value of the lower end of the link
        /// </summary>
        public static double MinY => new SALink("L7").MinY;

        /// <summary>
        /// Gets the maximum Y value of Link L7
        /// i.e. the Y value of the upper end of the link
        /// </summary>
        public static double MaxY => new SALink("L7").MaxY;

        /// <summary>
        /// Gets the InterceptY value for Link L7 with a given slope
        /// with the highest InterceptY along Link L7
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Maximum InterceptY</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L7").MaxInterceptY(dSlope);

        /// <summary>
        /// Gets the InterceptY value for Link L7 with a given slope
        /// with the lowest InterceptY along Link L7
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Minimum InterceptY</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L7").MinInterceptY(dSlope);

        /// <summary>
        /// Gets the least squares linear regression slope of Link L7
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L7").LinearRegressionSlope;

        /// <summary>
        /// Gets the least squares linear regression InterceptY of Link L7
        /// </summary>
        public static double LinearRegressionInterceptY => new SALink("L7").LinearRegressionInterceptY;

        /// <summary>
        /// Gets a value indicating whether the link is valid
        /// </summary>
        public static bool IsValid => new SALink("L7").IsValid;

        /// <summary>
        /// Checks if this link has an intersection with another link
        /// </summary>
        /// <param name="link2Id">The second link to check for intersection</param>
        /// <param name="extendLink1">Whether to extend this link infinitely</param>
        /// <param name="extendLink2">Whether to extend the second link infinitely</param>
        /// <returns>True if the links intersect</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // A new SALink for L7 is made on each call.
            SALink link1 = new SALink("L7");
            // There is no validation of link2Id here; SALink decides how bad input is handled.
            SALink link2 = new SALink(link2Id);

            // extendLink1 applies to L7 and extendLink2 to link2Id, so the receiver must stay L7.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static class representing L8 with convenience methods to access all
    /// statistics attributes
    /// </summary>
    public static class L8
    {
        /// <summary>
        /// Gets the run / rise of Link L8.
        /// Slope values of -1/m and 1/m are returned for vertical pre and
        /// post transitions respectively.
        /// Values of +/- MaximumRunRise are returned when the rise of the
        /// previous link is very small (e.g. the link is vertical without a
        /// vertical transition)
        /// </summary>
        public static double Slope => new SALink("L8").Slope;

        /// <summary>
        /// Gets the length of Link L8
        /// </summary>
        public static double Length => new SALink("L8").Length;

        /// <summary>
        /// Gets the length of Link L8 in the X direction
        /// </summary>
        public static double XLength => new SALink("L8").XLength;

        /// <summary>
        /// Gets the length of Link L8 in the Y direction
        /// </summary>
        public static double YLength => new SALink("L8").YLength;

        /// <summary>
        /// Gets the start point of Link L8 as a SAPoint object
        /// </summary>
        public static SAPoint StartPoint => new SALink("L8").StartPoint;

        /// <summary>
        /// Gets the end point of Link L8 as a SAPoint object
        /// </summary>
        public static SAPoint EndPoint => new SALink("L8").EndPoint;

        /// <summary>
        /// Gets the minimum Y value of the Link L8
        /// i.e. the Y value of the lower end of the link
        /// </summary>
        public static double MinY => new SALink("L8").MinY;

        /// <summary>
        /// Gets the maximum Y value of Link L8
        /// i.e. the Y value of the upper end of the link
        /// </summary>
        public static double MaxY => new SALink("L8").MaxY;

        /// <summary>
        /// Gets the InterceptY value for Link L8 with a given slope
        /// with the highest InterceptY along Link L8
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Maximum InterceptY</returns>
        public static double MaxInterceptY(double dSlope) => new SALink("L8").MaxInterceptY(dSlope);

        /// <summary>
        /// Gets the InterceptY value for Link L8 with a given slope
        /// with the lowest InterceptY along Link L8
        /// </summary>
        /// <param name="dSlope">Slope value</param>
        /// <returns>Minimum InterceptY</returns>
        public static double MinInterceptY(double dSlope) => new SALink("L8").MinInterceptY(dSlope);

        /// <summary>
        /// Gets the least squares linear regression slope of Link L8
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L8").LinearRegressionSlope;

        /// <summary>
        /// Gets the least squares linear regression InterceptY of Link L8
        /// </summary>
        public static double LinearRegressionInterceptY => new SALink("L8").LinearRegressionInterceptY;

        /// <summary>
        /// Gets a value indicating whether the link is valid
        /// </summary>
        public static bool IsValid => new SALink("L8").IsValid;

        /// <summary>
        /// Checks if this link has an intersection with another link
        /// </summary>
        /// <param name="link2Id">The second link to check for intersection</param>
        /// <param name="extendLink1">Whether to extend this link infinitely</param>
        /// <param name="extendLink2">Whether to extend the second link infinitely</param>
        /// <returns>True if the links intersect</returns>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // L8 is built by ID each time, the same as all members of this class.
            SALink link1 = new SALink("L8");
            // link2Id goes to SALink unchecked.
            SALink link2 = new SALink(link2Id);

            // The flags follow the link order: extendLink1 extends L8 and extendLink2 extends the
            // second link.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }
}
