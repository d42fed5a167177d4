/*
 * Exposes geometric queries for the links L31 through L41 as static classes, so callers can write
 * L35.Slope instead of building a link object themselves. The classes hold no state. Every
 * property or method constructs a fresh WorkflowEngine.SALink from the class's own identifier
 * string and returns whatever that object reports. HasIntersection is the only member that
 * involves a second link, which it builds from an identifier the caller supplies. No member
 * depends on another having been called first, so no call order is required.
 */
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member of L31 passes the literal "L31" to the SALink constructor. The class name and
    /// the literal are kept equal by hand, so a class copied for a new identifier needs each
    /// literal changed, or that member reads a different link.
    /// </summary>
    public static class L31
    {
        /// <summary>
        /// The expression body runs on every read, so reading Slope twice constructs two SALink
        /// objects. Nothing is cached here, and each value comes from SALink at the moment of the
        /// read.
        /// </summary>
        public static double Slope => new WorkflowEngine.SALink("L31").Slope;
        public static double Length => new WorkflowEngine.SALink("L31").Length;
        public static double XLength => new WorkflowEngine.SALink("L31").XLength;
        public static double YLength => new WorkflowEngine.SALink("L31").YLength;
        /// <summary>
        /// StartPoint and EndPoint return the SAPoint objects produced by SALink as they are; this
        /// class neither converts nor stores them.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L31").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L31").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L31").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L31").MaxY;
        /// <summary>
        /// dSlope is forwarded unchanged to SALink.MaxInterceptY, and MinInterceptY on the next
        /// line does the same, so both results depend only on how SALink treats the argument.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L31").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L31").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are separate reads, each with its
        /// own SALink construction, so a caller combining them into one line equation makes two
        /// constructions.
        /// </summary>
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L31").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L31").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is forwarded like the other properties. No member of this class reads it before
        /// returning geometry, so a caller that needs validity must check it separately.
        /// </summary>
        public static bool IsValid => new WorkflowEngine.SALink("L31").IsValid;
        /// <summary>
        /// Both extension flags default to false, so a call such as L31.HasIntersection("L36")
        /// forwards false and false to SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The first link is always "L31", while the second is built from link2Id exactly as
            // given. Any checking of that string is left to the SALink constructor.
            var sALink1 = new WorkflowEngine.SALink("L31"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            // sALink1 is the receiver and sALink2 the argument, and extendLink1 and extendLink2
            // are forwarded in that same order. Swapping the identifiers at a call site therefore
            // also means swapping the flags to keep each flag paired with the same link.
            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L32 repeats the L31 pattern with the literal "L32", and the same per-read construction and
    /// pass-through rules hold.
    /// </summary>
    public static class L32
    {
        /// <summary>
        /// A loop that reads Slope n times makes n SALink("L32") constructions. Keep the value in a
        /// local when it is used repeatedly.
        /// </summary>
        public static double Slope => new WorkflowEngine.SALink("L32").Slope;
        public static double Length => new WorkflowEngine.SALink("L32").Length;
        public static double XLength => new WorkflowEngine.SALink("L32").XLength;
        public static double YLength => new WorkflowEngine.SALink("L32").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L32").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L32").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L32").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L32").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L32").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L32").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L32").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L32").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L32").IsValid;
        /// <summary>
        /// If link2Id is "L32", the method builds two separate SALink objects for the same
        /// identifier and asks one whether it intersects the other. This wrapper does not treat
        /// that case specially.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var sALink1 = new WorkflowEngine.SALink("L32"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L33 follows the same pattern with the literal "L33"; its HasIntersection traces as shown
    /// below.
    /// </summary>
    public static class L33
    {
        public static double Slope => new WorkflowEngine.SALink("L33").Slope;
        public static double Length => new WorkflowEngine.SALink("L33").Length;
        public static double XLength => new WorkflowEngine.SALink("L33").XLength;
        public static double YLength => new WorkflowEngine.SALink("L33").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L33").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L33").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L33").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L33").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L33").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L33").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L33").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L33").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L33").IsValid;
        /// <summary>
        /// Tracing L33.HasIntersection("L40", true): sALink1 is SALink("L33"), sALink2 is
        /// SALink("L40"), and the call forwards extendLink1 = true with extendLink2 at its default
        /// of false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var sALink1 = new WorkflowEngine.SALink("L33"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L34 wraps the identifier "L34" in the same way, constructing a new SALink on each access.
    /// </summary>
    public static class L34
    {
        public static double Slope => new WorkflowEngine.SALink("L34").Slope;
        public static double Length => new WorkflowEngine.SALink("L34").Length;
        public static double XLength => new WorkflowEngine.SALink("L34").XLength;
        public static double YLength => new WorkflowEngine.SALink("L34").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L34").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L34").EndPoint;
        /// <summary>
        /// MinY and MaxY are read through separate SALink instances, so computing a vertical span
        /// such as MaxY - MinY constructs two objects.
        /// </summary>
        public static double MinY => new WorkflowEngine.SALink("L34").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L34").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L34").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L34").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L34").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L34").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L34").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var sALink1 = new WorkflowEngine.SALink("L34"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L35 wraps "L35" with members identical in shape to those of L31.
    /// </summary>
    public static class L35
    {
        public static double Slope => new WorkflowEngine.SALink("L35").Slope;
        public static double Length => new WorkflowEngine.SALink("L35").Length;
        /// <summary>
        /// XLength and YLength come directly from SALink. This class does not derive them from
        /// StartPoint and EndPoint, so any relation between those values is kept by SALink alone.
        /// </summary>
        public static double XLength => new WorkflowEngine.SALink("L35").XLength;
        public static double YLength => new WorkflowEngine.SALink("L35").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L35").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L35").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L35").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L35").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L35").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L35").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L35").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L35").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L35").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var sALink1 = new WorkflowEngine.SALink("L35"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L36 wraps "L36"; because each member constructs its own SALink, the members can be called in
    /// any order.
    /// </summary>
    public static class L36
    {
        public static double Slope => new WorkflowEngine.SALink("L36").Slope;
        /// <summary>
        /// Length is forwarded as is, with no rounding or unit conversion in this wrapper.
        /// </summary>
        public static double Length => new WorkflowEngine.SALink("L36").Length;
        public static double XLength => new WorkflowEngine.SALink("L36").XLength;
        public static double YLength => new WorkflowEngine.SALink("L36").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L36").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L36").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L36").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L36").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L36").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L36").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L36").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L36").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L36").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var sALink1 = new WorkflowEngine.SALink("L36"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L37 wraps "L37" with the same member set and defaults.
    /// </summary>
    public static class L37
    {
        public static double Slope => new WorkflowEngine.SALink("L37").Slope;
        public static double Length => new WorkflowEngine.SALink("L37").Length;
        public static double XLength => new WorkflowEngine.SALink("L37").XLength;
        public static double YLength => new WorkflowEngine.SALink("L37").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L37").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L37").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L37").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L37").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L37").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L37").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L37").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L37").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L37").IsValid;
        /// <summary>
        /// Named arguments can set only the second flag. For example, L37.HasIntersection("L38",
        /// extendLink2: true) forwards false for the "L37" link and true for the "L38" link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var sALink1 = new WorkflowEngine.SALink("L37"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L38 wraps "L38"; like every class here, it adds no validation of its own around the SALink
    /// calls.
    /// </summary>
    public static class L38
    {
        public static double Slope => new WorkflowEngine.SALink("L38").Slope;
        public static double Length => new WorkflowEngine.SALink("L38").Length;
        public static double XLength => new WorkflowEngine.SALink("L38").XLength;
        public static double YLength => new WorkflowEngine.SALink("L38").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L38").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L38").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L38").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L38").MaxY;
        /// <summary>
        /// The slope argument goes straight to SALink, so two calls with different dSlope values
        /// give two results computed independently by two SALink instances.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L38").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L38").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L38").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L38").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L38").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var sALink1 = new WorkflowEngine.SALink("L38"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L39 wraps "L39" following the same construction-per-access rule.
    /// </summary>
    public static class L39
    {
        public static double Slope => new WorkflowEngine.SALink("L39").Slope;
        public static double Length => new WorkflowEngine.SALink("L39").Length;
        public static double XLength => new WorkflowEngine.SALink("L39").XLength;
        public static double YLength => new WorkflowEngine.SALink("L39").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L39").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L39").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L39").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L39").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L39").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L39").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L39").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L39").LinearRegressionInterceptY;
        /// <summary>
        /// A caller that checks IsValid and then reads geometry does so through two separate
        /// SALink("L39") objects, one for the check and one for the value.
        /// </summary>
        public static bool IsValid => new WorkflowEngine.SALink("L39").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var sALink1 = new WorkflowEngine.SALink("L39"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L40 wraps "L40" in the same way.
    /// </summary>
    public static class L40
    {
        public static double Slope => new WorkflowEngine.SALink("L40").Slope;
        public static double Length => new WorkflowEngine.SALink("L40").Length;
        public static double XLength => new WorkflowEngine.SALink("L40").XLength;
        public static double YLength => new WorkflowEngine.SALink("L40").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L40").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L40").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L40").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L40").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L40").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L40").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L40").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L40").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L40").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The pairing is fixed: "L40" is always the receiver, so L40.HasIntersection("L31")
            // and L31.HasIntersection("L40") call SALink.HasIntersection with the two links in
            // opposite roles.
            var sALink1 = new WorkflowEngine.SALink("L40"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L41 wraps "L41" in the same way. The link2Id argument of any HasIntersection here is not
    /// limited to the identifiers L31 through L41, since any string is passed on to SALink.
    /// </summary>
    public static class L41
    {
        public static double Slope => new WorkflowEngine.SALink("L41").Slope;
        public static double Length => new WorkflowEngine.SALink("L41").Length;
        public static double XLength => new WorkflowEngine.SALink("L41").XLength;
        public static double YLength => new WorkflowEngine.SALink("L41").YLength;
        public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("L41").StartPoint;
        public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("L41").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L41").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L41").MaxY;
        public static double MaxInterceptY(double dSlope) => new WorkflowEngine.SALink("L41").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new WorkflowEngine.SALink("L41").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L41").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L41").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L41").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Each call builds both SALink objects anew, even when the same pair is queried
            // repeatedly.
            var sALink1 = new WorkflowEngine.SALink("L41"); var sALink2 = new WorkflowEngine.SALink(link2Id);

            // The boolean result is returned directly from SALink.HasIntersection without
            // adjustment.
            return sALink1.HasIntersection(sALink2, extendLink1, extendLink2);
        }
    }
}
