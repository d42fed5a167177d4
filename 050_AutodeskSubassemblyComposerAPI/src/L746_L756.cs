/*
 * Gives fixed, named access to eleven link ids, L746 through L756, with one static class per id.
 * Every member forwards to an SALink constructed from that class's own id string. Nothing is
 * stored in these classes: each property read or method call builds a new SALink and returns what
 * that object reports, so two reads on one class go through two separate SALink instances. Only
 * HasIntersection involves a second link. It builds one SALink from the class's id and another
 * from the caller's id, then asks the first about the second. The calls need no particular order.
 */
namespace Autodesk.SubassemblyComposer.API
{
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    /// <summary>
    /// The literal "L746" in each member decides which link is read, not the class name, so every
    /// literal in this class must stay identical for its members to describe one link.
    /// </summary>
    public static class L746
    {
        /// <summary>
        /// Each getter builds its own SALink on every read, so reading Slope and then Length goes
        /// through two different SALink objects with the same id.
        /// </summary>
        public static double Slope { get { return new SALink("L746").Slope; } }
        public static double Length { get { return new SALink("L746").Length; } }
        public static double XLength { get { return new SALink("L746").XLength; } }
        public static double YLength { get { return new SALink("L746").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L746").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L746").EndPoint; } }
        public static double MinY { get { return new SALink("L746").MinY; } }
        public static double MaxY { get { return new SALink("L746").MaxY; } }
        /// <summary>
        /// The caller's dSlope is passed through unchanged, and this class does no checking of its
        /// own on the value.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L746").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L746").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L746").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L746").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L746").IsValid; } }
        /// <summary>
        /// The first link is always the one with id "L746", so extendLink1 applies to it and
        /// extendLink2 applies to the link named by link2Id. Both flags default to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L746");
            // link2Id is handed to the SALink constructor exactly as given, so any handling of an
            // id that names no link happens inside SALink, not here.
            SALink link_1 = new SALink(link2Id);

            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Same forwarding pattern as L746, keyed by the literal "L747" in every member, with no fields
    /// and nothing kept between calls.
    /// </summary>
    public static class L747
    {
        public static double Slope { get { return new SALink("L747").Slope; } }
        public static double Length { get { return new SALink("L747").Length; } }
        public static double XLength { get { return new SALink("L747").XLength; } }
        public static double YLength { get { return new SALink("L747").YLength; } }
        /// <summary>
        /// StartPoint and EndPoint are read through separate SALink instances, so a caller pairing
        /// them gets two independent reads of "L747".
        /// </summary>
        public static SAPoint StartPoint { get { return new SALink("L747").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L747").EndPoint; } }
        public static double MinY { get { return new SALink("L747").MinY; } }
        public static double MaxY { get { return new SALink("L747").MaxY; } }
        public static double MaxInterceptY(double dSlope) => new SALink("L747").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L747").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L747").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L747").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L747").IsValid; } }
        /// <summary>
        /// For example, L747.HasIntersection("L748", true) builds SALink("L747") and
        /// SALink("L748"), then passes extendLink1 true and extendLink2 false to the first object's
        /// HasIntersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L747");
            SALink link_1 = new SALink(link2Id);

            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Keyed by "L748". Like its siblings, it has no fields, so nothing read from it persists
    /// between calls.
    /// </summary>
    public static class L748
    {
        public static double Slope { get { return new SALink("L748").Slope; } }
        public static double Length { get { return new SALink("L748").Length; } }
        public static double XLength { get { return new SALink("L748").XLength; } }
        public static double YLength { get { return new SALink("L748").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L748").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L748").EndPoint; } }
        public static double MinY { get { return new SALink("L748").MinY; } }
        public static double MaxY { get { return new SALink("L748").MaxY; } }
        /// <summary>
        /// MaxInterceptY and MinInterceptY take the same dSlope but each constructs a separate
        /// SALink, so the pair is never computed from one object here.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L748").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L748").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L748").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L748").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L748").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L748");
            SALink link_1 = new SALink(link2Id);

            // Argument order matters: L749.HasIntersection("L748") makes "L749" the first link, so
            // extendLink1 then refers to "L749" rather than "L748".
            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Static wrapper for the id "L749". Its members return exactly what SALink reports for that
    /// id, with no conversion or defaulting in between.
    /// </summary>
    public static class L749
    {
        public static double Slope { get { return new SALink("L749").Slope; } }
        public static double Length { get { return new SALink("L749").Length; } }
        public static double XLength { get { return new SALink("L749").XLength; } }
        public static double YLength { get { return new SALink("L749").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L749").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L749").EndPoint; } }
        public static double MinY { get { return new SALink("L749").MinY; } }
        public static double MaxY { get { return new SALink("L749").MaxY; } }
        public static double MaxInterceptY(double dSlope) => new SALink("L749").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L749").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY come from two separate SALink
        /// objects, and this class does not combine them into one read.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("L749").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L749").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid is forwarded like every other member, and no other member here consults it
        /// before reading.
        /// </summary>
        public static bool IsValid { get { return new SALink("L749").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L749");
            SALink link_1 = new SALink(link2Id);

            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Keyed by "L750". When these classes are copied or edited, the literal must change in every
    /// member, including the first SALink line in HasIntersection.
    /// </summary>
    public static class L750
    {
        public static double Slope { get { return new SALink("L750").Slope; } }
        public static double Length { get { return new SALink("L750").Length; } }
        public static double XLength { get { return new SALink("L750").XLength; } }
        public static double YLength { get { return new SALink("L750").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L750").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L750").EndPoint; } }
        /// <summary>
        /// MinY and MaxY are separate forwards, each with its own SALink construction, so no
        /// relation between the two is enforced in this class.
        /// </summary>
        public static double MinY { get { return new SALink("L750").MinY; } }
        public static double MaxY { get { return new SALink("L750").MaxY; } }
        public static double MaxInterceptY(double dSlope) => new SALink("L750").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L750").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L750").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L750").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L750").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Only this first SALink uses the class's own id. The second one is built wholly from
            // the caller's argument.
            SALink link_0 = new SALink("L750");
            SALink link_1 = new SALink(link2Id);

            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Static wrapper keyed by "L751"; each member is a single forward to a freshly built SALink.
    /// </summary>
    public static class L751
    {
        public static double Slope { get { return new SALink("L751").Slope; } }
        public static double Length { get { return new SALink("L751").Length; } }
        public static double XLength { get { return new SALink("L751").XLength; } }
        public static double YLength { get { return new SALink("L751").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L751").StartPoint; } }
        /// <summary>
        /// EndPoint is returned as the SAPoint that SALink gives, with no copy or change made in
        /// this class.
        /// </summary>
        public static SAPoint EndPoint { get { return new SALink("L751").EndPoint; } }
        public static double MinY { get { return new SALink("L751").MinY; } }
        public static double MaxY { get { return new SALink("L751").MaxY; } }
        public static double MaxInterceptY(double dSlope) => new SALink("L751").MaxInterceptY(dSlope);
        /// <summary>
        /// MinInterceptY hands dSlope to SALink("L751") as is. For a dSlope of 0.02, the call is
        /// simply new SALink("L751").MinInterceptY(0.02).
        /// </summary>
        public static double MinInterceptY(double dSlope) => new SALink("L751").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L751").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L751").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L751").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L751");
            SALink link_1 = new SALink(link2Id);

            // The result is whatever SALink.HasIntersection returns for these two objects and
            // flags; nothing here alters or caches it.
            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Keyed by "L752". Calling a member builds a new SALink on every access, so repeated reads in
    /// a loop construct one object per read.
    /// </summary>
    public static class L752
    {
        public static double Slope { get { return new SALink("L752").Slope; } }
        public static double Length { get { return new SALink("L752").Length; } }
        public static double XLength { get { return new SALink("L752").XLength; } }
        public static double YLength { get { return new SALink("L752").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L752").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L752").EndPoint; } }
        /// <summary>
        /// MinY reads from its own SALink instance, independent of any earlier MaxY read on this
        /// class.
        /// </summary>
        public static double MinY { get { return new SALink("L752").MinY; } }
        public static double MaxY { get { return new SALink("L752").MaxY; } }
        public static double MaxInterceptY(double dSlope) => new SALink("L752").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L752").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L752").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L752").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L752").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L752");
            SALink link_1 = new SALink(link2Id);

            // With both defaults, L752.HasIntersection("L753") is new
            // SALink("L752").HasIntersection(new SALink("L753"), false, false).
            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for the id "L753", in the same form as the classes above it, with nothing shared
    /// between its members.
    /// </summary>
    public static class L753
    {
        public static double Slope { get { return new SALink("L753").Slope; } }
        public static double Length { get { return new SALink("L753").Length; } }
        public static double XLength { get { return new SALink("L753").XLength; } }
        public static double YLength { get { return new SALink("L753").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L753").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L753").EndPoint; } }
        public static double MinY { get { return new SALink("L753").MinY; } }
        public static double MaxY { get { return new SALink("L753").MaxY; } }
        public static double MaxInterceptY(double dSlope) => new SALink("L753").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L753").MinInterceptY(dSlope);
        /// <summary>
        /// The regression getters forward without arguments, so their inputs are decided entirely
        /// inside SALink.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("L753").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L753").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L753").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L753");
            // The link2Id argument may equal "L753" itself. In that case two separate SALink
            // objects with the same id are compared.
            SALink link_1 = new SALink(link2Id);

            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Keyed by "L754". Its members have the same signatures as its siblings, so code written for
    /// one class reads the same against any other.
    /// </summary>
    public static class L754
    {
        public static double Slope { get { return new SALink("L754").Slope; } }
        public static double Length { get { return new SALink("L754").Length; } }
        public static double XLength { get { return new SALink("L754").XLength; } }
        public static double YLength { get { return new SALink("L754").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L754").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L754").EndPoint; } }
        public static double MinY { get { return new SALink("L754").MinY; } }
        public static double MaxY { get { return new SALink("L754").MaxY; } }
        /// <summary>
        /// dSlope goes straight to SALink.MaxInterceptY, and the returned double is passed back
        /// untouched.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L754").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L754").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L754").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L754").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L754").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L754");
            SALink link_1 = new SALink(link2Id);

            // Flags keep their positions: extendLink1 follows "L754" and extendLink2 follows
            // link2Id, whichever id the caller passes.
            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper for "L755", following the same one-SALink-per-call forwarding as the rest of this
    /// namespace.
    /// </summary>
    public static class L755
    {
        public static double Slope { get { return new SALink("L755").Slope; } }
        public static double Length { get { return new SALink("L755").Length; } }
        public static double XLength { get { return new SALink("L755").XLength; } }
        /// <summary>
        /// YLength is read from a fresh SALink and is not derived from MinY or MaxY in this class.
        /// </summary>
        public static double YLength { get { return new SALink("L755").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L755").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L755").EndPoint; } }
        public static double MinY { get { return new SALink("L755").MinY; } }
        public static double MaxY { get { return new SALink("L755").MaxY; } }
        public static double MaxInterceptY(double dSlope) => new SALink("L755").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L755").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L755").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L755").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L755").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L755");
            // A different id in link2Id is the only way a call on this class reaches a link other
            // than "L755".
            SALink link_1 = new SALink(link2Id);

            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Keyed by "L756", the last class here. Like the others, it holds no fields, and each member
    /// constructs its own SALink.
    /// </summary>
    public static class L756
    {
        public static double Slope { get { return new SALink("L756").Slope; } }
        public static double Length { get { return new SALink("L756").Length; } }
        public static double XLength { get { return new SALink("L756").XLength; } }
        public static double YLength { get { return new SALink("L756").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L756").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L756").EndPoint; } }
        public static double MinY { get { return new SALink("L756").MinY; } }
        public static double MaxY { get { return new SALink("L756").MaxY; } }
        public static double MaxInterceptY(double dSlope) => new SALink("L756").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L756").MinInterceptY(dSlope);
        public static double LinearRegressionSlope { get { return new SALink("L756").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L756").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid for "L756" comes from a separate SALink, so an earlier IsValid read is not
        /// reused by later member calls.
        /// </summary>
        public static bool IsValid { get { return new SALink("L756").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link_0 = new SALink("L756");
            SALink link_1 = new SALink(link2Id);

            // For example, L756.HasIntersection("L746", false, true) asks SALink("L756") about
            // SALink("L746") with only the second link's flag set.
            return link_0.HasIntersection(link_1, extendLink1, extendLink2);
        }
    }
}
