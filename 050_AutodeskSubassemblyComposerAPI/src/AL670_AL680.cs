/*
 * Exposes eleven static classes, AL670 through AL680, each a fixed-id front for one SALink, so
 * calling code can read a link's values by class name instead of building SALink itself. Every
 * member constructs a new SALink from its class's id string and forwards the call unchanged,
 * returning that object's result. The classes hold no fields and share no state, and nothing is
 * cached between calls, so members can be called in any order. HasIntersection is the only member
 * that takes a second link, named by an id string, which it also wraps in a new SALink.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member of this class passes the literal "AL670", which matches the class name; editing
    /// that literal in one member alone would make that member read a different link from its
    /// neighbours.
    /// </summary>
    public static class AL670
    {
        /// <summary>
        /// Each read constructs a fresh SALink, so reading Slope twice in one expression builds two
        /// objects, and no SALink is kept here between calls.
        /// </summary>
        public static double Slope => new SALink("AL670").Slope;
        public static double Length => new SALink("AL670").Length;
        public static double XLength => new SALink("AL670").XLength;
        public static double YLength => new SALink("AL670").YLength;
        public static SAPoint StartPoint => new SALink("AL670").StartPoint;
        public static SAPoint EndPoint => new SALink("AL670").EndPoint;
        public static double MinY => new SALink("AL670").MinY;
        public static double MaxY => new SALink("AL670").MaxY;
        /// <summary>
        /// dSlope goes through untouched; how the value is used is decided inside
        /// SALink.MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL670").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL670").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL670").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL670").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL670").IsValid;
        /// <summary>
        /// This class's link is the first link and link2Id names the second, so
        /// AL670.HasIntersection("AL675", true) becomes new SALink("AL670").HasIntersection(new
        /// SALink("AL675"), true, false), asking to extend only AL670.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL670").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Same member list as AL670, with the id "AL671"; the classes differ only in that string.
    /// </summary>
    public static class AL671
    {
        public static double Slope => new SALink("AL671").Slope;
        public static double Length => new SALink("AL671").Length;
        public static double XLength => new SALink("AL671").XLength;
        public static double YLength => new SALink("AL671").YLength;
        public static SAPoint StartPoint => new SALink("AL671").StartPoint;
        public static SAPoint EndPoint => new SALink("AL671").EndPoint;
        public static double MinY => new SALink("AL671").MinY;
        public static double MaxY => new SALink("AL671").MaxY;
        /// <summary>
        /// MaxInterceptY and the MinInterceptY below each build their own SALink, so asking for
        /// both with one dSlope constructs two objects.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL671").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL671").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL671").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL671").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL671").IsValid;
        /// <summary>
        /// extendLink2 applies to the link named by link2Id, not to AL671; passing "AL671" as
        /// link2Id compares this link with a second object built from the same id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL671").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL672", with the same forwarding pattern as the classes above.
    /// </summary>
    public static class AL672
    {
        public static double Slope => new SALink("AL672").Slope;
        public static double Length => new SALink("AL672").Length;
        public static double XLength => new SALink("AL672").XLength;
        public static double YLength => new SALink("AL672").YLength;
        /// <summary>
        /// StartPoint and the EndPoint below come from separate SALink objects, so a caller reading
        /// both ends makes two constructions.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL672").StartPoint;
        public static SAPoint EndPoint => new SALink("AL672").EndPoint;
        public static double MinY => new SALink("AL672").MinY;
        public static double MaxY => new SALink("AL672").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL672").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL672").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL672").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL672").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL672").IsValid;
        /// <summary>
        /// Both flags default to false, so AL672.HasIntersection("AL680") passes false, false and
        /// neither link is asked to be extended.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL672").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL673"; only the literal separates it from its siblings.
    /// </summary>
    public static class AL673
    {
        public static double Slope => new SALink("AL673").Slope;
        public static double Length => new SALink("AL673").Length;
        public static double XLength => new SALink("AL673").XLength;
        public static double YLength => new SALink("AL673").YLength;
        public static SAPoint StartPoint => new SALink("AL673").StartPoint;
        public static SAPoint EndPoint => new SALink("AL673").EndPoint;
        /// <summary>
        /// MinY and the MaxY below are read from different SALink instances; the pair reflects
        /// whatever each construction yields at its own moment.
        /// </summary>
        public static double MinY => new SALink("AL673").MinY;
        public static double MaxY => new SALink("AL673").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL673").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL673").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and the LinearRegressionInterceptY below are separate calls on
        /// separate objects, so a caller wanting both makes two constructions.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("AL673").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL673").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL673").IsValid;
        /// <summary>
        /// The defaults make AL673.HasIntersection("AL677", extendLink2: true) request extension of
        /// AL677 only, with extendLink1 left false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL673").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL674", built the same way as every class in this file.
    /// </summary>
    public static class AL674
    {
        public static double Slope => new SALink("AL674").Slope;
        /// <summary>
        /// Length, XLength and YLength are three independent forwards; none is derived from another
        /// here.
        /// </summary>
        public static double Length => new SALink("AL674").Length;
        public static double XLength => new SALink("AL674").XLength;
        public static double YLength => new SALink("AL674").YLength;
        public static SAPoint StartPoint => new SALink("AL674").StartPoint;
        public static SAPoint EndPoint => new SALink("AL674").EndPoint;
        public static double MinY => new SALink("AL674").MinY;
        public static double MaxY => new SALink("AL674").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL674").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL674").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL674").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL674").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is forwarded as is, and the other members do not consult it before calling
        /// SALink, so each caller decides whether to check it first.
        /// </summary>
        public static bool IsValid => new SALink("AL674").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL674").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL675"; no member keeps the SALink it creates.
    /// </summary>
    public static class AL675
    {
        public static double Slope => new SALink("AL675").Slope;
        public static double Length => new SALink("AL675").Length;
        public static double XLength => new SALink("AL675").XLength;
        public static double YLength => new SALink("AL675").YLength;
        public static SAPoint StartPoint => new SALink("AL675").StartPoint;
        public static SAPoint EndPoint => new SALink("AL675").EndPoint;
        public static double MinY => new SALink("AL675").MinY;
        public static double MaxY => new SALink("AL675").MaxY;
        /// <summary>
        /// Only the intercept members take an argument other than a link id, and they pass it on
        /// without conversion.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL675").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL675").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL675").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL675").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL675").IsValid;
        /// <summary>
        /// The second link is always built from the caller's string, so any id can be named,
        /// including one without a class in this file.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL675").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL676", following the shared pattern.
    /// </summary>
    public static class AL676
    {
        public static double Slope => new SALink("AL676").Slope;
        public static double Length => new SALink("AL676").Length;
        public static double XLength => new SALink("AL676").XLength;
        public static double YLength => new SALink("AL676").YLength;
        /// <summary>
        /// SAPoint values are returned as SALink gives them; this class does not alter them.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL676").StartPoint;
        public static SAPoint EndPoint => new SALink("AL676").EndPoint;
        public static double MinY => new SALink("AL676").MinY;
        public static double MaxY => new SALink("AL676").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL676").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL676").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL676").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL676").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL676").IsValid;
        /// <summary>
        /// Named arguments let a caller skip extendLink1, for example
        /// AL676.HasIntersection("AL670", extendLink2: true), which forwards false, true.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL676").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL677"; the id appears once per member.
    /// </summary>
    public static class AL677
    {
        public static double Slope => new SALink("AL677").Slope;
        public static double Length => new SALink("AL677").Length;
        public static double XLength => new SALink("AL677").XLength;
        public static double YLength => new SALink("AL677").YLength;
        public static SAPoint StartPoint => new SALink("AL677").StartPoint;
        public static SAPoint EndPoint => new SALink("AL677").EndPoint;
        /// <summary>
        /// Every read goes through a new SALink("AL677"), so there is no object here to reuse or
        /// dispose between reads.
        /// </summary>
        public static double MinY => new SALink("AL677").MinY;
        public static double MaxY => new SALink("AL677").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL677").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL677").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL677").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL677").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL677").IsValid;
        /// <summary>
        /// The first link is always AL677 itself; to test with AL677 as the second link, call
        /// HasIntersection on the other class and pass "AL677".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL677").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL678", identical apart from its literal.
    /// </summary>
    public static class AL678
    {
        public static double Slope => new SALink("AL678").Slope;
        public static double Length => new SALink("AL678").Length;
        public static double XLength => new SALink("AL678").XLength;
        public static double YLength => new SALink("AL678").YLength;
        public static SAPoint StartPoint => new SALink("AL678").StartPoint;
        public static SAPoint EndPoint => new SALink("AL678").EndPoint;
        public static double MinY => new SALink("AL678").MinY;
        public static double MaxY => new SALink("AL678").MaxY;
        /// <summary>
        /// dSlope is the only input; the link is fixed by the class, so two calls with the same
        /// dSlope differ only if the link behind "AL678" differs between calls.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL678").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL678").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL678").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL678").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL678").IsValid;
        /// <summary>
        /// Calling AL678.HasIntersection("AL679", true, true) asks SALink to extend both links in
        /// the test.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL678").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL679".
    /// </summary>
    public static class AL679
    {
        public static double Slope => new SALink("AL679").Slope;
        public static double Length => new SALink("AL679").Length;
        public static double XLength => new SALink("AL679").XLength;
        public static double YLength => new SALink("AL679").YLength;
        /// <summary>
        /// StartPoint is fetched through a fresh SALink like every other member, so a start and end
        /// read together use two objects.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL679").StartPoint;
        public static SAPoint EndPoint => new SALink("AL679").EndPoint;
        public static double MinY => new SALink("AL679").MinY;
        public static double MaxY => new SALink("AL679").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL679").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL679").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL679").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL679").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid builds the same kind of object as the geometry members, so checking it first and
        /// then reading Slope constructs two SALink instances.
        /// </summary>
        public static bool IsValid => new SALink("AL679").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL679").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Wrapper for the id "AL680", the last class in the file, with the same member list as the
    /// other ten.
    /// </summary>
    public static class AL680
    {
        public static double Slope => new SALink("AL680").Slope;
        public static double Length => new SALink("AL680").Length;
        public static double XLength => new SALink("AL680").XLength;
        public static double YLength => new SALink("AL680").YLength;
        public static SAPoint StartPoint => new SALink("AL680").StartPoint;
        public static SAPoint EndPoint => new SALink("AL680").EndPoint;
        /// <summary>
        /// MinY comes from its own new SALink("AL680"), independent of any MaxY read.
        /// </summary>
        public static double MinY => new SALink("AL680").MinY;
        public static double MaxY => new SALink("AL680").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL680").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL680").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL680").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL680").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL680").IsValid;
        /// <summary>
        /// As in the other classes, AL680 is link1 and the named id is link2, and the flags keep
        /// that order when forwarded.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("AL680").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
