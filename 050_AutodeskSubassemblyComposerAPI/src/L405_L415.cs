/*
 * Gives each of eleven fixed link ids its own static class of read-only members. Every member
 * builds a fresh SALink from that class's string literal and returns the matching SALink member's
 * result. The classes have no fields and share no state, and each class offers the same fourteen
 * members; only the literal differs. Nothing is cached, so every read constructs a new SALink. A
 * caller needing several values from one object can construct SALink once itself instead of
 * reading member after member here.
 */
namespace Autodesk.SubassemblyComposer.API {
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    /// <summary>
    /// The literal "L405" appears in all fourteen members and matches the class name; copying this
    /// block for another id means changing every one of them, or some members would read a
    /// different link.
    /// </summary>
    public static class L405 {
        /// <summary>
        /// An expression-bodied property, so it is evaluated anew on each access rather than stored
        /// once.
        /// </summary>
        public static double Slope => new SALink("L405").Slope;
        public static double Length => new SALink("L405").Length;
        public static double XLength => new SALink("L405").XLength;
        public static double YLength => new SALink("L405").YLength;
        /// <summary>
        /// StartPoint and EndPoint come from two separate SALink objects when both are read, and no
        /// null check happens at this level.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L405").StartPoint;
        public static SAPoint EndPoint => new SALink("L405").EndPoint;
        public static double MinY => new SALink("L405").MinY;
        public static double MaxY => new SALink("L405").MaxY;
        /// <summary>
        /// dSlope is forwarded as given; any range, zero or NaN handling belongs to SALink, since
        /// none happens here.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L405").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L405").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L405").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L405").LinearRegressionInterceptY;
        /// <summary>
        /// Reading IsValid and then Slope builds two different SALink objects, so the check does
        /// not keep a handle for the later read.
        /// </summary>
        public static bool IsValid => new SALink("L405").IsValid;
        /// <summary>
        /// This class's id is always the first link and link2Id the second, so extendLink1 applies
        /// to "L405" and extendLink2 to link2Id. For example, L405.HasIntersection("L406", true)
        /// passes extendLink1 true and extendLink2 false. link2Id is wrapped without a null or
        /// empty check here.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L405").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Same fourteen members as L405, each building an SALink from "L406" on every call.
    /// </summary>
    public static class L406 {
        public static double Slope => new SALink("L406").Slope;
        public static double Length => new SALink("L406").Length;
        public static double XLength => new SALink("L406").XLength;
        public static double YLength => new SALink("L406").YLength;
        public static SAPoint StartPoint => new SALink("L406").StartPoint;
        public static SAPoint EndPoint => new SALink("L406").EndPoint;
        public static double MinY => new SALink("L406").MinY;
        public static double MaxY => new SALink("L406").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L406").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L406").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY each construct their own SALink, so
        /// a slope and intercept pair is read through two objects.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L406").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L406").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L406").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L406").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Members mirror L405 one for one, with "L407" as the only difference.
    /// </summary>
    public static class L407 {
        public static double Slope => new SALink("L407").Slope;
        public static double Length => new SALink("L407").Length;
        public static double XLength => new SALink("L407").XLength;
        public static double YLength => new SALink("L407").YLength;
        public static SAPoint StartPoint => new SALink("L407").StartPoint;
        public static SAPoint EndPoint => new SALink("L407").EndPoint;
        public static double MinY => new SALink("L407").MinY;
        public static double MaxY => new SALink("L407").MaxY;
        /// <summary>
        /// MaxInterceptY and MinInterceptY take the same dSlope parameter and forward it untouched
        /// to the like-named SALink method.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L407").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L407").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L407").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L407").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L407").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L407").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// Forwards to an SALink built from "L408"; no member stores a value between calls.
    /// </summary>
    public static class L408 {
        public static double Slope => new SALink("L408").Slope;
        public static double Length => new SALink("L408").Length;
        public static double XLength => new SALink("L408").XLength;
        public static double YLength => new SALink("L408").YLength;
        public static SAPoint StartPoint => new SALink("L408").StartPoint;
        public static SAPoint EndPoint => new SALink("L408").EndPoint;
        public static double MinY => new SALink("L408").MinY;
        public static double MaxY => new SALink("L408").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L408").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L408").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L408").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L408").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L408").IsValid;
        /// <summary>
        /// L408.HasIntersection(x, true) makes "L408" the extended link; writing the call the other
        /// way round through SALink would apply that flag to x instead, so argument order matters.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L408").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// The same pattern with "L409" as the literal.
    /// </summary>
    public static class L409 {
        public static double Slope => new SALink("L409").Slope;
        public static double Length => new SALink("L409").Length;
        public static double XLength => new SALink("L409").XLength;
        public static double YLength => new SALink("L409").YLength;
        public static SAPoint StartPoint => new SALink("L409").StartPoint;
        public static SAPoint EndPoint => new SALink("L409").EndPoint;
        public static double MinY => new SALink("L409").MinY;
        public static double MaxY => new SALink("L409").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L409").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L409").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L409").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L409").LinearRegressionInterceptY;
        /// <summary>
        /// Each access creates a new SALink for "L409" before returning its IsValid result.
        /// </summary>
        public static bool IsValid => new SALink("L409").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L409").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// The same pattern with "L410" as the literal.
    /// </summary>
    public static class L410 {
        public static double Slope => new SALink("L410").Slope;
        public static double Length => new SALink("L410").Length;
        public static double XLength => new SALink("L410").XLength;
        public static double YLength => new SALink("L410").YLength;
        /// <summary>
        /// Returns whatever EndPoint the newly built SALink gives, with no extra handling in this
        /// class.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L410").StartPoint;
        public static SAPoint EndPoint => new SALink("L410").EndPoint;
        public static double MinY => new SALink("L410").MinY;
        public static double MaxY => new SALink("L410").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L410").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L410").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L410").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L410").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L410").IsValid;
        /// <summary>
        /// Both extension flags default to false, so HasIntersection("L411") passes false, false,
        /// with "L410" first.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L410").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// The same pattern with "L411" as the literal.
    /// </summary>
    public static class L411 {
        public static double Slope => new SALink("L411").Slope;
        public static double Length => new SALink("L411").Length;
        public static double XLength => new SALink("L411").XLength;
        public static double YLength => new SALink("L411").YLength;
        /// <summary>
        /// StartPoint here reads from a different SALink object than any other member of this
        /// class.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L411").StartPoint;
        public static SAPoint EndPoint => new SALink("L411").EndPoint;
        public static double MinY => new SALink("L411").MinY;
        public static double MaxY => new SALink("L411").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L411").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L411").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L411").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L411").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L411").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L411").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// The same pattern with "L412" as the literal.
    /// </summary>
    public static class L412 {
        public static double Slope => new SALink("L412").Slope;
        public static double Length => new SALink("L412").Length;
        public static double XLength => new SALink("L412").XLength;
        public static double YLength => new SALink("L412").YLength;
        public static SAPoint StartPoint => new SALink("L412").StartPoint;
        public static SAPoint EndPoint => new SALink("L412").EndPoint;
        /// <summary>
        /// MinY and MaxY come from two separate SALink constructions when both are read.
        /// </summary>
        public static double MinY => new SALink("L412").MinY;
        public static double MaxY => new SALink("L412").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L412").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L412").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L412").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L412").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L412").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L412").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// The same pattern with "L413" as the literal.
    /// </summary>
    public static class L413 {
        public static double Slope => new SALink("L413").Slope;
        public static double Length => new SALink("L413").Length;
        public static double XLength => new SALink("L413").XLength;
        public static double YLength => new SALink("L413").YLength;
        /// <summary>
        /// An expression-bodied property; nothing is computed once and kept.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L413").StartPoint;
        public static SAPoint EndPoint => new SALink("L413").EndPoint;
        public static double MinY => new SALink("L413").MinY;
        public static double MaxY => new SALink("L413").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L413").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L413").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L413").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L413").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L413").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L413").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// The same pattern with "L414" as the literal.
    /// </summary>
    public static class L414 {
        public static double Slope => new SALink("L414").Slope;
        public static double Length => new SALink("L414").Length;
        public static double XLength => new SALink("L414").XLength;
        public static double YLength => new SALink("L414").YLength;
        public static SAPoint StartPoint => new SALink("L414").StartPoint;
        public static SAPoint EndPoint => new SALink("L414").EndPoint;
        public static double MinY => new SALink("L414").MinY;
        /// <summary>
        /// Forwarded directly; no clamping or ordering against MinY happens in this class.
        /// </summary>
        public static double MaxY => new SALink("L414").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L414").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L414").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L414").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L414").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L414").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L414").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    /// <summary>
    /// The same pattern with "L415" as the literal, the last class of the set.
    /// </summary>
    public static class L415 {
        public static double Slope => new SALink("L415").Slope;
        public static double Length => new SALink("L415").Length;
        public static double XLength => new SALink("L415").XLength;
        public static double YLength => new SALink("L415").YLength;
        public static SAPoint StartPoint => new SALink("L415").StartPoint;
        public static SAPoint EndPoint => new SALink("L415").EndPoint;
        public static double MinY => new SALink("L415").MinY;
        public static double MaxY => new SALink("L415").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L415").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L415").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L415").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L415").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L415").IsValid;
        /// <summary>
        /// "L415" is always the first link; link2Id and both flags are passed straight through in
        /// the order given.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) => new SALink("L415").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
}
