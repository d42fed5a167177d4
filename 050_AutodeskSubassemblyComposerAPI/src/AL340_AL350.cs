/*
 * Gives named, static access to eleven links, AL340 through AL350, with one static class per link
 * and no member taking that link's id as an argument. Every member builds a new SALink from its
 * class's own id literal and returns the matching SALink property or method result unchanged, so
 * all geometry work happens inside SALink. The classes hold no fields, so no state is kept or
 * shared between calls and no call order is needed. HasIntersection is the only member that takes
 * a second link id, which it turns into a second SALink alongside the class's own.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Each member here builds its SALink from the literal "AL340", which must match this class. A
    /// member copied into another class without changing that literal would quietly keep reading
    /// AL340.
    /// </summary>
    public static class AL340
    {
        public static double Slope
        {
            // Nothing is cached here. Reading Slope and then Length builds two separate SALink
            // objects from the same id, so each value comes from its own construction.
            get { SALink l = new SALink("AL340"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL340"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL340"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL340"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            // StartPoint and EndPoint are read through two separate SALink instances, one per
            // property access. This class links them only through the shared id string.
            get { SALink l = new SALink("AL340"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL340"); return l.EndPoint; }
        }

        public static double MinY
        {
            // MinY and MaxY are passed through exactly as SALink returns them. Nothing here
            // compares, orders or clamps them.
            get { SALink l = new SALink("AL340"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL340"); return l.MaxY; }
        }

        /// <summary>
        /// extendLink1 applies to this class's own link (AL340) and extendLink2 to the link named
        /// by link2Id, in the same order that l1 and l2 are passed on. Both flags default to false.
        /// Example: AL340.HasIntersection("AL345", true) builds SALink("AL340") and SALink("AL345")
        /// and returns l1.HasIntersection(l2, true, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link2Id goes straight into the SALink constructor with no check here. A null, empty
            // or unknown id, or this class's own id, is handled entirely by SALink.
            SALink l1 = new SALink("AL340"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        /// <summary>
        /// dSlope reaches SALink.MaxInterceptY unchanged. This wrapper does no range or zero check,
        /// so a slope of 0 or a very large slope is interpreted by SALink alone.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL340"); return l1.MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Takes the same single argument as MaxInterceptY and works the same way. The two are
        /// independent calls, each made on a freshly built SALink.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL340"); return l1.MinInterceptY(dSlope);
        }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are read through two separate
        /// SALink constructions. A caller using them as a pair relies on both reads seeing the same
        /// link data.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL340"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            get { SALink l = new SALink("AL340"); return l.LinearRegressionInterceptY; }
        }
        /// <summary>
        /// IsValid is forwarded like any other value. No member in this class reads it first, so
        /// Slope, Length and the rest return whatever SALink produces whether or not IsValid is
        /// true.
        /// </summary>
        public static bool IsValid
        {
            get { SALink l = new SALink("AL340"); return l.IsValid; }
        }
    } //AL340
    /// <summary>
    /// Has the same member set as AL340, bound to the id "AL341". Every literal below must stay
    /// "AL341" for the class to read its own link.
    /// </summary>
    public static class AL341
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL341"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL341"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL341"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL341"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            // Each read of StartPoint constructs a new SALink("AL341") and returns its StartPoint
            // without copying or adjusting it here.
            get { SALink l = new SALink("AL341"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL341"); return l.EndPoint; }
        }

        public static double MinY
        {
            get { SALink l = new SALink("AL341"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL341"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Example: AL341.HasIntersection("AL340") builds SALink("AL341") as l1 and
            // SALink("AL340") as l2, then returns l1.HasIntersection(l2, false, false). Calling
            // AL340.HasIntersection("AL341") instead swaps which link each extend flag applies to.
            SALink l1 = new SALink("AL341"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL341"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL341"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL341"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            get { SALink l = new SALink("AL341"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL341"); return l.IsValid; }
        }
    } //AL341
    /// <summary>
    /// Mirrors the member set of AL340 for the id "AL342". It keeps no fields, so each access
    /// starts from a new SALink.
    /// </summary>
    public static class AL342
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL342"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL342"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL342"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL342"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            // The point is whatever SALink("AL342").StartPoint yields at the moment of the call. A
            // second read builds another SALink and reads it again.
            get { SALink l = new SALink("AL342"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL342"); return l.EndPoint; }
        }

        public static double MinY
        {
            get { SALink l = new SALink("AL342"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL342"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Passing "AL342" itself as link2Id builds two SALink objects for the same id and asks
            // SALink whether that link meets itself. Nothing in this wrapper rejects that case.
            SALink l1 = new SALink("AL342"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL342"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL342"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL342"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            get { SALink l = new SALink("AL342"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL342"); return l.IsValid; }
        }
    } //AL342
    /// <summary>
    /// Static wrapper for "AL343" with the same twelve forwarding members as the classes around it.
    /// </summary>
    public static class AL343
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL343"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL343"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL343"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL343"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            get { SALink l = new SALink("AL343"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL343"); return l.EndPoint; }
        }

        public static double MinY
        {
            // MinY comes from a new SALink("AL343"). Pairing it with MaxY below means two
            // constructions, not one.
            get { SALink l = new SALink("AL343"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL343"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The class's own link always goes first. With link2Id "AL350" and both flags true,
            // the call is new SALink("AL343").HasIntersection(new SALink("AL350"), true, true).
            SALink l1 = new SALink("AL343"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            // Example: AL343.MaxInterceptY(0.5) evaluates to exactly new
            // SALink("AL343").MaxInterceptY(0.5), with no scaling or sign change of the argument.
            SALink l1 = new SALink("AL343"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL343"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL343"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            get { SALink l = new SALink("AL343"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL343"); return l.IsValid; }
        }
    } //AL343
    /// <summary>
    /// Same wrapper pattern for the id "AL344". Adding a member here means adding it with the same
    /// literal in every sibling class for the set to stay uniform.
    /// </summary>
    public static class AL344
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL344"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL344"); return l.Length; }
        }

        public static double XLength
        {
            // XLength is forwarded from SALink as is. This class does not derive it from
            // StartPoint and EndPoint.
            get { SALink l = new SALink("AL344"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL344"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            get { SALink l = new SALink("AL344"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL344"); return l.EndPoint; }
        }

        public static double MinY
        {
            get { SALink l = new SALink("AL344"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL344"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link2Id is not compared with "AL344" or checked for null before the second SALink is
            // built. Any such case is left to SALink's constructor and HasIntersection.
            SALink l1 = new SALink("AL344"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL344"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL344"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL344"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            // The intercept is read through its own SALink("AL344") construction, independent of
            // the LinearRegressionSlope read just above.
            get { SALink l = new SALink("AL344"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL344"); return l.IsValid; }
        }
    } //AL344
    /// <summary>
    /// Wrapper for "AL345" with no state of its own. Every member constructs and discards one
    /// SALink per call, or two in HasIntersection.
    /// </summary>
    public static class AL345
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL345"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL345"); return l.Length; }
        }

        public static double XLength
        {
            // XLength and YLength are separate reads, each backed by its own new SALink("AL345").
            get { SALink l = new SALink("AL345"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL345"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            get { SALink l = new SALink("AL345"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL345"); return l.EndPoint; }
        }

        public static double MinY
        {
            get { SALink l = new SALink("AL345"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL345"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Example: AL345.HasIntersection("AL346", false, true) passes the flags through in
            // order, giving l1.HasIntersection(l2, false, true) with l1 for AL345 and l2 for
            // AL346.
            SALink l1 = new SALink("AL345"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL345"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL345"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL345"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            // Returned unchanged from SALink. This class neither checks IsValid first nor
            // substitutes a default.
            get { SALink l = new SALink("AL345"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL345"); return l.IsValid; }
        }
    } //AL345
    /// <summary>
    /// Bound to "AL346"; member names and signatures match every other class here, so code written
    /// against one link can be switched by changing the class name alone.
    /// </summary>
    public static class AL346
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL346"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL346"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL346"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL346"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            get { SALink l = new SALink("AL346"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            // EndPoint comes from a separate SALink("AL346") than any earlier StartPoint read.
            get { SALink l = new SALink("AL346"); return l.EndPoint; }
        }

        public static double MinY
        {
            get { SALink l = new SALink("AL346"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL346"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1 = new SALink("AL346"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            // The same dSlope given to MaxInterceptY and MinInterceptY produces two independent
            // SALink calls. This wrapper does not relate their results.
            SALink l1 = new SALink("AL346"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL346"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL346"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            get { SALink l = new SALink("AL346"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL346"); return l.IsValid; }
        }
    } //AL346
    /// <summary>
    /// Wrapper for "AL347"; as in the other classes, every member's literal must match the class
    /// name.
    /// </summary>
    public static class AL347
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL347"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL347"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL347"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL347"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            get { SALink l = new SALink("AL347"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL347"); return l.EndPoint; }
        }

        public static double MinY
        {
            // MinY is read through a new SALink("AL347"), with no caching between this and MaxY.
            get { SALink l = new SALink("AL347"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL347"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Default arguments make AL347.HasIntersection(id) the same as
            // AL347.HasIntersection(id, false, false).
            SALink l1 = new SALink("AL347"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL347"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL347"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL347"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            get { SALink l = new SALink("AL347"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL347"); return l.IsValid; }
        }
    } //AL347
    /// <summary>
    /// Static wrapper for the id "AL348" with the same forwarding members as AL340 through AL347.
    /// </summary>
    public static class AL348
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL348"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL348"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL348"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL348"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            // StartPoint is returned exactly as SALink("AL348") produces it.
            get { SALink l = new SALink("AL348"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL348"); return l.EndPoint; }
        }

        public static double MinY
        {
            get { SALink l = new SALink("AL348"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL348"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1 = new SALink("AL348"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            // MaxInterceptY on "AL348" passes dSlope through unchanged. Any error or special value
            // for an unusual slope comes from SALink.
            SALink l1 = new SALink("AL348"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL348"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL348"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            get { SALink l = new SALink("AL348"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL348"); return l.IsValid; }
        }
    } //AL348
    /// <summary>
    /// Wrapper for "AL349" following the same pattern: no fields, one new SALink per property or
    /// method call.
    /// </summary>
    public static class AL349
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL349"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL349"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL349"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL349"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            get { SALink l = new SALink("AL349"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            get { SALink l = new SALink("AL349"); return l.EndPoint; }
        }

        public static double MinY
        {
            get { SALink l = new SALink("AL349"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL349"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Example: AL349.HasIntersection("AL340", true, false) extends only the AL349 side as
            // far as this wrapper is concerned, since the first flag travels with l1.
            SALink l1 = new SALink("AL349"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL349"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL349"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL349"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            // The regression intercept for "AL349" comes from its own SALink, separate from the
            // slope read above.
            get { SALink l = new SALink("AL349"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            get { SALink l = new SALink("AL349"); return l.IsValid; }
        }
    } //AL349
    /// <summary>
    /// Last class in the range, bound to "AL350", with the same members as the others.
    /// </summary>
    public static class AL350
    {
        public static double Slope
        {
            get { SALink l = new SALink("AL350"); return l.Slope; }
        }
        public static double Length
        {
            get { SALink l = new SALink("AL350"); return l.Length; }
        }

        public static double XLength
        {
            get { SALink l = new SALink("AL350"); return l.XLength; }
        }

        public static double YLength
        {
            get { SALink l = new SALink("AL350"); return l.YLength; }
        }

        public static SAPoint StartPoint
        {
            get { SALink l = new SALink("AL350"); return l.StartPoint; }
        }

        public static SAPoint EndPoint
        {
            // EndPoint of "AL350" is read from a new SALink, independent of any StartPoint read.
            get { SALink l = new SALink("AL350"); return l.EndPoint; }
        }

        public static double MinY
        {
            get { SALink l = new SALink("AL350"); return l.MinY; }
        }

        public static double MaxY
        {
            get { SALink l = new SALink("AL350"); return l.MaxY; }
        }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // With link2Id "AL340" this compares the two ends of the range. l1 is still AL350, so
            // extendLink1 applies to AL350.
            SALink l1 = new SALink("AL350"); SALink l2 = new SALink(link2Id); return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink l1 = new SALink("AL350"); return l1.MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            // MinInterceptY forwards dSlope to a new SALink("AL350") and returns its result
            // unchanged.
            SALink l1 = new SALink("AL350"); return l1.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get { SALink l = new SALink("AL350"); return l.LinearRegressionSlope; }
        }

        public static double LinearRegressionInterceptY
        {
            get { SALink l = new SALink("AL350"); return l.LinearRegressionInterceptY; }
        }
        public static bool IsValid
        {
            // As in every class here, IsValid is just one more forwarded read, made on its own
            // SALink("AL350").
            get { SALink l = new SALink("AL350"); return l.IsValid; }
        }
    } //AL350
}
