/*
 * Eleven static classes, L768 through L778, each expose the same fourteen read-only members. Each
 * member does its work by constructing an SALink from the class's own id string and returning the
 * matching member of that object. No class keeps a field or a cached SALink, so every property
 * read and method call builds a new SALink, and two reads in a row go through two separate
 * objects. The classes differ only in the id literal they pass. HasIntersection is the one member
 * that takes a second link id from the caller and builds a second SALink for it before delegating.
 */
namespace Autodesk.SubassemblyComposer.API
{
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    /// <summary>
    /// Every member of L768 passes the literal "L768", which matches the class name. A class made
    /// by copying this block needs every one of its literals changed together, or some of its
    /// members would quietly read a different link.
    /// </summary>
    public static class L768
    {
        /// <summary>
        /// Expression-bodied getter with no setter: the value comes from a new SALink built on each
        /// read, and nothing is stored in this class.
        /// </summary>
        public static double Slope => new SALink("L768").Slope;
        public static double Length => new SALink("L768").Length;
        public static double XLength => new SALink("L768").XLength;
        public static double YLength => new SALink("L768").YLength;
        public static SAPoint StartPoint => new SALink("L768").StartPoint;
        public static SAPoint EndPoint => new SALink("L768").EndPoint;
        public static double MinY => new SALink("L768").MinY;
        public static double MaxY => new SALink("L768").MaxY;
        /// <summary>
        /// dSlope goes through unchanged to SALink.MaxInterceptY; this class does no range check or
        /// conversion on it.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L768").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L768").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L768").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L768").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L768").IsValid;
        /// <summary>
        /// The order of the two links is fixed. This class's link is always the receiver and
        /// link2Id names the argument, so extendLink1 applies to L768's link and extendLink2 to the
        /// other one. For example, L768.HasIntersection("L769", true) builds SALink("L768") and
        /// SALink("L769") and passes true for the first flag and false for the second.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L768");
            // link2Id is handed to the SALink constructor as given, with no null or empty check in
            // this method, so the outcome for such input is decided by SALink.
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same fourteen members as L768, each built on SALink("L769").
    /// </summary>
    public static class L769
    {
        public static double Slope => new SALink("L769").Slope;
        public static double Length => new SALink("L769").Length;
        public static double XLength => new SALink("L769").XLength;
        public static double YLength => new SALink("L769").YLength;
        public static SAPoint StartPoint => new SALink("L769").StartPoint;
        public static SAPoint EndPoint => new SALink("L769").EndPoint;
        public static double MinY => new SALink("L769").MinY;
        public static double MaxY => new SALink("L769").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L769").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L769").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L769").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L769").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L769").IsValid;
        /// <summary>
        /// When called with its own id, as in L769.HasIntersection("L769"), both SALink objects are
        /// built from the same string. The method still makes two separate objects and leaves the
        /// answer to SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L769");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape as the classes above, keyed by "L770".
    /// </summary>
    public static class L770
    {
        public static double Slope => new SALink("L770").Slope;
        public static double Length => new SALink("L770").Length;
        public static double XLength => new SALink("L770").XLength;
        public static double YLength => new SALink("L770").YLength;
        /// <summary>
        /// StartPoint and EndPoint each build their own SALink, so reading both endpoints of L770
        /// costs two constructions, and the two points come from different objects.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L770").StartPoint;
        public static SAPoint EndPoint => new SALink("L770").EndPoint;
        public static double MinY => new SALink("L770").MinY;
        public static double MaxY => new SALink("L770").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L770").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Like MaxInterceptY above, the slope argument is forwarded as is; the two methods differ
        /// only in which SALink method they call.
        /// </summary>
        public static double MinInterceptY(double dSlope) {
            return new SALink("L770").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L770").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L770").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L770").IsValid;
        /// <summary>
        /// With both flags left at their defaults, false is passed for each, so the result rests on
        /// how SALink treats the two links without extension.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L770");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape again, keyed by "L771".
    /// </summary>
    public static class L771
    {
        public static double Slope => new SALink("L771").Slope;
        public static double Length => new SALink("L771").Length;
        public static double XLength => new SALink("L771").XLength;
        public static double YLength => new SALink("L771").YLength;
        public static SAPoint StartPoint => new SALink("L771").StartPoint;
        public static SAPoint EndPoint => new SALink("L771").EndPoint;
        public static double MinY => new SALink("L771").MinY;
        public static double MaxY => new SALink("L771").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L771").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L771").MinInterceptY(dSlope);
        }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY come from two separate SALink
        /// constructions, one per property, not from one shared object.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L771").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L771").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is not cached. A check here followed by another read of L771 uses two different
        /// SALink objects, so the check and the later read share nothing held by this class.
        /// </summary>
        public static bool IsValid => new SALink("L771").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L771");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape, keyed by "L772".
    /// </summary>
    public static class L772
    {
        public static double Slope => new SALink("L772").Slope;
        public static double Length => new SALink("L772").Length;
        public static double XLength => new SALink("L772").XLength;
        public static double YLength => new SALink("L772").YLength;
        public static SAPoint StartPoint => new SALink("L772").StartPoint;
        public static SAPoint EndPoint => new SALink("L772").EndPoint;
        /// <summary>
        /// MinY and MaxY are separate reads, each on its own new SALink("L772").
        /// </summary>
        public static double MinY => new SALink("L772").MinY;
        public static double MaxY => new SALink("L772").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L772").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L772").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L772").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L772").LinearRegressionInterceptY;
        /// <summary>
        /// Returns SALink.IsValid for a fresh SALink("L772"); callers that gate other reads on this
        /// value make one extra construction for the check.
        /// </summary>
        public static bool IsValid => new SALink("L772").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L772");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape, keyed by "L773".
    /// </summary>
    public static class L773
    {
        public static double Slope => new SALink("L773").Slope;
        public static double Length => new SALink("L773").Length;
        public static double XLength => new SALink("L773").XLength;
        public static double YLength => new SALink("L773").YLength;
        public static SAPoint StartPoint => new SALink("L773").StartPoint;
        public static SAPoint EndPoint => new SALink("L773").EndPoint;
        public static double MinY => new SALink("L773").MinY;
        public static double MaxY => new SALink("L773").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L773").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L773").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L773").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L773").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L773").IsValid;
        /// <summary>
        /// Each extension flag is tied to its position, not to a link name.
        /// L773.HasIntersection("L774", false, true) extends only the L774 link, while
        /// L774.HasIntersection("L773", false, true) extends only the L773 link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L773");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape, keyed by "L774".
    /// </summary>
    public static class L774
    {
        public static double Slope => new SALink("L774").Slope;
        public static double Length => new SALink("L774").Length;
        public static double XLength => new SALink("L774").XLength;
        public static double YLength => new SALink("L774").YLength;
        public static SAPoint StartPoint => new SALink("L774").StartPoint;
        public static SAPoint EndPoint => new SALink("L774").EndPoint;
        public static double MinY => new SALink("L774").MinY;
        public static double MaxY => new SALink("L774").MaxY;
        /// <summary>
        /// The result is whatever SALink("L774").MaxInterceptY returns for the given dSlope; there
        /// is no handling here for zero, negative or non-finite slopes.
        /// </summary>
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L774").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L774").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L774").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L774").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L774").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L774");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape, keyed by "L775".
    /// </summary>
    public static class L775
    {
        public static double Slope => new SALink("L775").Slope;
        public static double Length => new SALink("L775").Length;
        public static double XLength => new SALink("L775").XLength;
        public static double YLength => new SALink("L775").YLength;
        /// <summary>
        /// SAPoint values are returned straight from the SALink member, with no copying or
        /// adjustment in this class.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L775").StartPoint;
        public static SAPoint EndPoint => new SALink("L775").EndPoint;
        public static double MinY => new SALink("L775").MinY;
        public static double MaxY => new SALink("L775").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L775").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L775").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L775").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L775").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L775").IsValid;
        /// <summary>
        /// link1 is always SALink("L775"), whatever id the caller passes; swapping the roles of the
        /// two links means calling the class named by the other id instead.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L775");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape, keyed by "L776".
    /// </summary>
    public static class L776
    {
        public static double Slope => new SALink("L776").Slope;
        public static double Length => new SALink("L776").Length;
        public static double XLength => new SALink("L776").XLength;
        public static double YLength => new SALink("L776").YLength;
        public static SAPoint StartPoint => new SALink("L776").StartPoint;
        public static SAPoint EndPoint => new SALink("L776").EndPoint;
        public static double MinY => new SALink("L776").MinY;
        public static double MaxY => new SALink("L776").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L776").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L776").MinInterceptY(dSlope);
        }
        /// <summary>
        /// The regression pair, like every other member, rebuilds SALink("L776") on each read.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L776").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L776").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L776").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L776");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape, keyed by "L777".
    /// </summary>
    public static class L777
    {
        public static double Slope => new SALink("L777").Slope;
        public static double Length => new SALink("L777").Length;
        public static double XLength => new SALink("L777").XLength;
        public static double YLength => new SALink("L777").YLength;
        public static SAPoint StartPoint => new SALink("L777").StartPoint;
        public static SAPoint EndPoint => new SALink("L777").EndPoint;
        public static double MinY => new SALink("L777").MinY;
        public static double MaxY => new SALink("L777").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L777").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L777").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L777").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L777").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L777").IsValid;
        /// <summary>
        /// Builds SALink("L777") before the SALink for link2Id, then calls HasIntersection on the
        /// first one; no try or catch here, so any exception from either constructor or from the
        /// call reaches the caller.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L777");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// The last class in this group, keyed by "L778", with the same members as the ten classes
    /// before it.
    /// </summary>
    public static class L778
    {
        public static double Slope => new SALink("L778").Slope;
        public static double Length => new SALink("L778").Length;
        public static double XLength => new SALink("L778").XLength;
        public static double YLength => new SALink("L778").YLength;
        public static SAPoint StartPoint => new SALink("L778").StartPoint;
        public static SAPoint EndPoint => new SALink("L778").EndPoint;
        public static double MinY => new SALink("L778").MinY;
        public static double MaxY => new SALink("L778").MaxY;
        public static double MaxInterceptY(double dSlope) {
            return new SALink("L778").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope) {
            return new SALink("L778").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope => new SALink("L778").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L778").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L778").IsValid;
        /// <summary>
        /// Same delegation as the other HasIntersection methods: two constructions, then one call
        /// on SALink("L778") with the two flags passed in their given order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            SALink link1 = new SALink("L778");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
