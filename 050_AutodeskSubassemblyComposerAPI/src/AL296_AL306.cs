/*
 * Exposes eleven fixed links, AL296 through AL306, as static classes whose members each build a
 * new SALink from the class's own id string and return the matching SALink property or method
 * result. No state is kept between calls and no call order is needed. Every property read and
 * method call constructs its own SALink, so each value is whatever SALink reports for that id at
 * the moment of that call. HasIntersection is the only member that combines links: it pairs the
 * class's fixed link with a second link named by the caller.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member of this class reads the link "AL296", and the literal is repeated in all
    /// fourteen members. It must stay identical in each one, or one member would quietly report a
    /// different link from the rest.
    /// </summary>
    public static class AL296
    {
        /// <summary>
        /// Nothing is cached. Slope builds a fresh SALink, reads one value and drops it, so reading
        /// Slope and then Length constructs two separate SALink objects.
        /// </summary>
        public static double Slope { get { return new SALink("AL296").Slope; } }
        public static double Length { get { return new SALink("AL296").Length; } }
        public static double XLength { get { return new SALink("AL296").XLength; } }
        public static double YLength { get { return new SALink("AL296").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL296").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL296").EndPoint; } }
        public static double MinY { get { return new SALink("AL296").MinY; } }
        public static double MaxY { get { return new SALink("AL296").MaxY; } }
        /// <summary>
        /// dSlope is passed through unchanged. Any range or sign rule for it belongs to
        /// SALink.MaxInterceptY, not to this wrapper.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL296").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL296").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL296").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL296").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("AL296").IsValid; } }
        /// <summary>
        /// The fixed link is always the first link, and link2Id names the second. So extendLink1
        /// applies to "AL296" and extendLink2 to the caller's link, and both default to false when
        /// omitted.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL296");
            // link2Id is passed to the SALink constructor without any check here, so a null, empty
            // or unknown id reaches SALink as given.
            SALink _Link2 = new SALink(link2Id);
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Mirrors AL296 member for member, with only the id literal changed to "AL297". A member added
    /// to one of these classes has to be added to each of the others to keep their member sets
    /// alike.
    /// </summary>
    public static class AL297
    {
        public static double Slope { get { return new SALink("AL297").Slope; } }
        public static double Length { get { return new SALink("AL297").Length; } }
        public static double XLength { get { return new SALink("AL297").XLength; } }
        public static double YLength { get { return new SALink("AL297").YLength; } }
        /// <summary>
        /// StartPoint and EndPoint come from two different SALink instances, so a caller that needs
        /// both endpoints triggers two constructions.
        /// </summary>
        public static SAPoint StartPoint { get { return new SALink("AL297").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL297").EndPoint; } }
        public static double MinY { get { return new SALink("AL297").MinY; } }
        public static double MaxY { get { return new SALink("AL297").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL297").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL297").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL297").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL297").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("AL297").IsValid; } }
        /// <summary>
        /// Unlike the single-link members, this method constructs two SALink objects per call: one
        /// for "AL297" and one for the caller's id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL297");
            SALink _Link2 = new SALink(link2Id);
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL298". Each property below is a one-line forward, so its meaning and any failure
    /// on a missing link come entirely from SALink.
    /// </summary>
    public static class AL298
    {
        public static double Slope { get { return new SALink("AL298").Slope; } }
        public static double Length { get { return new SALink("AL298").Length; } }
        public static double XLength { get { return new SALink("AL298").XLength; } }
        public static double YLength { get { return new SALink("AL298").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL298").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL298").EndPoint; } }
        /// <summary>
        /// MinY and MaxY are separate reads on separate SALink objects. Both reflect SALink's state
        /// for "AL298" at their own call times.
        /// </summary>
        public static double MinY { get { return new SALink("AL298").MinY; } }
        public static double MaxY { get { return new SALink("AL298").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL298").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL298").MinInterceptY(dSlope); }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are fetched independently. Code
        /// that combines them into one line equation reads two separate SALink constructions.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("AL298").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL298").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("AL298").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL298");
            SALink _Link2 = new SALink(link2Id);
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL299". The class holds no fields, so there is nothing to initialize and no member
    /// depends on another having been called first.
    /// </summary>
    public static class AL299
    {
        public static double Slope { get { return new SALink("AL299").Slope; } }
        public static double Length { get { return new SALink("AL299").Length; } }
        public static double XLength { get { return new SALink("AL299").XLength; } }
        public static double YLength { get { return new SALink("AL299").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL299").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL299").EndPoint; } }
        public static double MinY { get { return new SALink("AL299").MinY; } }
        public static double MaxY { get { return new SALink("AL299").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL299").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL299").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL299").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL299").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid goes through a new SALink like every other member. Checking it first does not
        /// hold or prepare anything for the reads that follow; each later read builds its own
        /// SALink again.
        /// </summary>
        public static bool IsValid { get { return new SALink("AL299").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // _Link1 and _Link2 are locals that live only for this call. Neither is kept after
            // HasIntersection returns.
            SALink _Link1 = new SALink("AL299");
            SALink _Link2 = new SALink(link2Id);
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL300", with the same fourteen forwarding members as the classes before it.
    /// </summary>
    public static class AL300
    {
        public static double Slope { get { return new SALink("AL300").Slope; } }
        public static double Length { get { return new SALink("AL300").Length; } }
        public static double XLength { get { return new SALink("AL300").XLength; } }
        public static double YLength { get { return new SALink("AL300").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL300").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL300").EndPoint; } }
        public static double MinY { get { return new SALink("AL300").MinY; } }
        public static double MaxY { get { return new SALink("AL300").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL300").MaxInterceptY(dSlope); }
        /// <summary>
        /// MinInterceptY forwards dSlope as is, just as MaxInterceptY does. Calling both with the
        /// same slope builds two SALink objects for "AL300".
        /// </summary>
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL300").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL300").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL300").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("AL300").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL300");
            SALink _Link2 = new SALink(link2Id);
            // The argument order matters: the fixed link is the receiver and the caller's link is
            // the parameter, so the flags keep their positions relative to those two links.
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL301". Renaming a class here would not change the link it reads; only the string
    /// literals inside decide that.
    /// </summary>
    public static class AL301
    {
        public static double Slope { get { return new SALink("AL301").Slope; } }
        public static double Length { get { return new SALink("AL301").Length; } }
        public static double XLength { get { return new SALink("AL301").XLength; } }
        public static double YLength { get { return new SALink("AL301").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL301").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL301").EndPoint; } }
        public static double MinY { get { return new SALink("AL301").MinY; } }
        public static double MaxY { get { return new SALink("AL301").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL301").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL301").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL301").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL301").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid returns SALink's own answer for "AL301" without any extra condition added here.
        /// </summary>
        public static bool IsValid { get { return new SALink("AL301").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // This class's id always takes the first position, so a caller asking whether "AL301"
            // meets some other link passes only the other link's id.
            SALink _Link1 = new SALink("AL301");
            SALink _Link2 = new SALink(link2Id);
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL302". Every getter is expression-like and side-effect free at this level; any
    /// side effects come from constructing SALink.
    /// </summary>
    public static class AL302
    {
        public static double Slope { get { return new SALink("AL302").Slope; } }
        public static double Length { get { return new SALink("AL302").Length; } }
        public static double XLength { get { return new SALink("AL302").XLength; } }
        public static double YLength { get { return new SALink("AL302").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL302").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL302").EndPoint; } }
        public static double MinY { get { return new SALink("AL302").MinY; } }
        public static double MaxY { get { return new SALink("AL302").MaxY; } }
        /// <summary>
        /// The same dSlope value given to MaxInterceptY and MinInterceptY gives SALink's upper and
        /// lower intercept results. The two calls do not share a SALink between them.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL302").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL302").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL302").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL302").LinearRegressionInterceptY; } }
        /// <summary>
        /// Like every member, IsValid has no overload or parameter, so it always refers to "AL302".
        /// </summary>
        public static bool IsValid { get { return new SALink("AL302").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL302");
            SALink _Link2 = new SALink(link2Id);
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL303". Its members return the SALink value types directly: double for measures,
    /// SAPoint for endpoints, and bool for the checks.
    /// </summary>
    public static class AL303
    {
        /// <summary>
        /// Slope is taken straight from SALink. No rounding, unit change or sign change is applied
        /// here.
        /// </summary>
        public static double Slope { get { return new SALink("AL303").Slope; } }
        public static double Length { get { return new SALink("AL303").Length; } }
        public static double XLength { get { return new SALink("AL303").XLength; } }
        public static double YLength { get { return new SALink("AL303").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL303").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL303").EndPoint; } }
        public static double MinY { get { return new SALink("AL303").MinY; } }
        public static double MaxY { get { return new SALink("AL303").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL303").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL303").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL303").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL303").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("AL303").IsValid; } }
        /// <summary>
        /// The optional flags are plain pass-throughs. Callers who omit them get false for both,
        /// which SALink receives unchanged.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL303");
            SALink _Link2 = new SALink(link2Id);
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL304". Its member list matches AL296 to AL303, so code written against one class
    /// moves to another by changing only the class name.
    /// </summary>
    public static class AL304
    {
        public static double Slope { get { return new SALink("AL304").Slope; } }
        public static double Length { get { return new SALink("AL304").Length; } }
        public static double XLength { get { return new SALink("AL304").XLength; } }
        public static double YLength { get { return new SALink("AL304").YLength; } }
        /// <summary>
        /// StartPoint returns the SAPoint that SALink produces for "AL304". This wrapper does not
        /// reorder endpoints.
        /// </summary>
        public static SAPoint StartPoint { get { return new SALink("AL304").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL304").EndPoint; } }
        public static double MinY { get { return new SALink("AL304").MinY; } }
        public static double MaxY { get { return new SALink("AL304").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL304").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL304").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL304").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL304").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("AL304").IsValid; } }
        /// <summary>
        /// The second link is chosen at call time from link2Id, while the first is fixed to
        /// "AL304". This is the only place in the class where a caller supplies a link id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL304");
            SALink _Link2 = new SALink(link2Id);
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL305". Any of its members can be called in any order, because none of them writes
    /// state.
    /// </summary>
    public static class AL305
    {
        public static double Slope { get { return new SALink("AL305").Slope; } }
        public static double Length { get { return new SALink("AL305").Length; } }
        public static double XLength { get { return new SALink("AL305").XLength; } }
        public static double YLength { get { return new SALink("AL305").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL305").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL305").EndPoint; } }
        public static double MinY { get { return new SALink("AL305").MinY; } }
        public static double MaxY { get { return new SALink("AL305").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL305").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL305").MinInterceptY(dSlope); }
        /// <summary>
        /// LinearRegressionSlope is forwarded without modification. Any fitting logic lives in
        /// SALink.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("AL305").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL305").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("AL305").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL305");
            SALink _Link2 = new SALink(link2Id);
            // The returned bool is exactly SALink.HasIntersection's result for the two links and
            // flags. No further logic is applied here.
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Bound to "AL306", the last class in the range. It keeps the same fourteen members, each
    /// creating its own SALink for this id.
    /// </summary>
    public static class AL306
    {
        public static double Slope { get { return new SALink("AL306").Slope; } }
        public static double Length { get { return new SALink("AL306").Length; } }
        public static double XLength { get { return new SALink("AL306").XLength; } }
        public static double YLength { get { return new SALink("AL306").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL306").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL306").EndPoint; } }
        public static double MinY { get { return new SALink("AL306").MinY; } }
        public static double MaxY { get { return new SALink("AL306").MaxY; } }
        /// <summary>
        /// dSlope goes to SALink.MaxInterceptY for "AL306" untouched.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        { return new SALink("AL306").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope)
        { return new SALink("AL306").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("AL306").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL306").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("AL306").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink _Link1 = new SALink("AL306");
            SALink _Link2 = new SALink(link2Id);
            // As in the other classes, the receiver is the fixed "AL306" link and the argument is
            // the caller's link, with extendLink1 and extendLink2 kept in that same order.
            return _Link1.HasIntersection(_Link2, extendLink1, extendLink2);
        }
    }
}
