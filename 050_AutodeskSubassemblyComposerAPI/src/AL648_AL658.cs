/*
 * Exposes static facades, one per link id from AL648 to AL658, that forward geometry queries to
 * SALink from the WorkflowEngine namespace. Every property getter and method builds a new SALink
 * from its class's own id string and returns that object's matching member. No class here holds a
 * field, so nothing is cached between calls. HasIntersection is the only member that involves a
 * second link: it builds one SALink for its own id and one for the caller's id, then asks the
 * first about the second. The eleven classes differ only in the id string they pass.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static facade for the link whose id is "AL648"; callers reach its geometry as AL648.Slope
    /// and so on, without building an SALink themselves.
    /// </summary>
    public static class AL648
    {
        /// <summary>
        /// Each of these getters constructs a new SALink("AL648") on every read and returns one
        /// member of it. Reading Slope and then Length therefore goes through two separate SALink
        /// objects, and this class keeps no value between the reads.
        /// </summary>
        public static double Slope            { get => new SALink("AL648").Slope; }
        public static double Length           { get => new SALink("AL648").Length; }
        public static double XLength          { get => new SALink("AL648").XLength; }
        public static double YLength          { get => new SALink("AL648").YLength; }
        /// <summary>
        /// StartPoint and EndPoint return whatever SAPoint the new SALink yields; this class
        /// neither copies nor checks it.
        /// </summary>
        public static SAPoint StartPoint      { get => new SALink("AL648").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL648").EndPoint; }
        /// <summary>
        /// MinY and MaxY come straight from the SALink as well; no comparison or ordering of the
        /// two happens here.
        /// </summary>
        public static double MinY             { get => new SALink("AL648").MinY; }
        public static double MaxY             { get => new SALink("AL648").MaxY; }

        /// <summary>
        /// The caller's dSlope is passed through unchanged to the SALink method of the same name.
        /// For example, MaxInterceptY(0.02) returns new SALink("AL648").MaxInterceptY(0.02).
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL648").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL648").MinInterceptY(dSlope);

        /// <summary>
        /// Both regression values are read from two separate SALink objects when a caller reads the
        /// slope and then the intercept, since each getter builds its own.
        /// </summary>
        public static double LinearRegressionSlope        { get => new SALink("AL648").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL648").LinearRegressionInterceptY; }
        /// <summary>
        /// IsValid is also read per call. A caller that checks it and then reads another property
        /// makes two separate SALink constructions from the same id.
        /// </summary>
        public static bool IsValid                         { get => new SALink("AL648").IsValid; }
        /// <summary>
        /// The receiver is always the "AL648" link and the argument is the link named by link2Id.
        /// Both extend flags default to false and pass through by position, so extendLink1 applies
        /// to "AL648" and extendLink2 to link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL648");
            // link2Id goes to the SALink constructor as given; this method does no check of it
            // first, so passing "AL648" itself builds a second SALink with the same id.
            SALink link2 = new SALink(link2Id);
            // Worked case: AL648.HasIntersection("AL650", true) runs new
            // SALink("AL648").HasIntersection(new SALink("AL650"), true, false).
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding as AL648, with every SALink built from the id "AL649".
    /// </summary>
    public static class AL649
    {
        public static double Slope            { get => new SALink("AL649").Slope; }
        public static double Length           { get => new SALink("AL649").Length; }
        public static double XLength          { get => new SALink("AL649").XLength; }
        public static double YLength          { get => new SALink("AL649").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL649").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL649").EndPoint; }
        public static double MinY             { get => new SALink("AL649").MinY; }
        public static double MaxY             { get => new SALink("AL649").MaxY; }

        /// <summary>
        /// Both intercept methods pass dSlope through unchanged to a new SALink("AL649").
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL649").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL649").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL649").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL649").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL649").IsValid; }
        /// <summary>
        /// Here link1 is the "AL649" link; the result is whatever SALink.HasIntersection returns
        /// for the pair.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL649");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL650". Each member builds its own SALink("AL650") at call time.
    /// </summary>
    public static class AL650
    {
        public static double Slope            { get => new SALink("AL650").Slope; }
        public static double Length           { get => new SALink("AL650").Length; }
        public static double XLength          { get => new SALink("AL650").XLength; }
        public static double YLength          { get => new SALink("AL650").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL650").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL650").EndPoint; }
        public static double MinY             { get => new SALink("AL650").MinY; }
        public static double MaxY             { get => new SALink("AL650").MaxY; }

        public static double MaxInterceptY(double dSlope) => new SALink("AL650").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL650").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL650").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL650").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL650").IsValid; }
        /// <summary>
        /// Calling AL650.HasIntersection("AL651") builds SALink("AL650") and SALink("AL651") and
        /// calls the first with extendLink1 and extendLink2 both false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL650");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL651", with the same per-call construction as the other classes here.
    /// </summary>
    public static class AL651
    {
        public static double Slope            { get => new SALink("AL651").Slope; }
        public static double Length           { get => new SALink("AL651").Length; }
        public static double XLength          { get => new SALink("AL651").XLength; }
        public static double YLength          { get => new SALink("AL651").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL651").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL651").EndPoint; }
        public static double MinY             { get => new SALink("AL651").MinY; }
        public static double MaxY             { get => new SALink("AL651").MaxY; }

        public static double MaxInterceptY(double dSlope) => new SALink("AL651").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL651").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL651").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL651").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL651").IsValid; }
        /// <summary>
        /// Swapping the roles, AL651.HasIntersection("AL650", false, true) makes "AL651" the
        /// receiver and passes true for extending "AL650", the second link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL651");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL652". Property values are not stored here, so each read reflects what a new
    /// SALink("AL652") reports at that moment.
    /// </summary>
    public static class AL652
    {
        public static double Slope            { get => new SALink("AL652").Slope; }
        public static double Length           { get => new SALink("AL652").Length; }
        public static double XLength          { get => new SALink("AL652").XLength; }
        public static double YLength          { get => new SALink("AL652").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL652").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL652").EndPoint; }
        public static double MinY             { get => new SALink("AL652").MinY; }
        public static double MaxY             { get => new SALink("AL652").MaxY; }

        public static double MaxInterceptY(double dSlope) => new SALink("AL652").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL652").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL652").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL652").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL652").IsValid; }
        /// <summary>
        /// The two SALink objects built in this method live only for the call; neither is kept
        /// after it returns.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL652");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL653"; the member set and order of forwarding match every other class in
    /// this file.
    /// </summary>
    public static class AL653
    {
        public static double Slope            { get => new SALink("AL653").Slope; }
        public static double Length           { get => new SALink("AL653").Length; }
        public static double XLength          { get => new SALink("AL653").XLength; }
        public static double YLength          { get => new SALink("AL653").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL653").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL653").EndPoint; }
        public static double MinY             { get => new SALink("AL653").MinY; }
        public static double MaxY             { get => new SALink("AL653").MaxY; }

        /// <summary>
        /// dSlope reaches SALink("AL653") unchanged; any range rule for it lives in SALink, not
        /// here.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL653").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL653").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL653").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL653").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL653").IsValid; }
        /// <summary>
        /// The second id is whatever string the caller passes; only the first link is fixed to
        /// "AL653".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL653");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL654", forwarding each member to a new SALink("AL654").
    /// </summary>
    public static class AL654
    {
        public static double Slope            { get => new SALink("AL654").Slope; }
        public static double Length           { get => new SALink("AL654").Length; }
        public static double XLength          { get => new SALink("AL654").XLength; }
        public static double YLength          { get => new SALink("AL654").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL654").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL654").EndPoint; }
        public static double MinY             { get => new SALink("AL654").MinY; }
        public static double MaxY             { get => new SALink("AL654").MaxY; }

        public static double MaxInterceptY(double dSlope) => new SALink("AL654").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL654").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL654").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL654").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL654").IsValid; }
        /// <summary>
        /// Argument order matters: the extend flags follow the link order, first "AL654", then
        /// link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL654");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL655"; like the others, it has no constructor and no fields, only forwarding
    /// members.
    /// </summary>
    public static class AL655
    {
        public static double Slope            { get => new SALink("AL655").Slope; }
        public static double Length           { get => new SALink("AL655").Length; }
        public static double XLength          { get => new SALink("AL655").XLength; }
        public static double YLength          { get => new SALink("AL655").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL655").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL655").EndPoint; }
        public static double MinY             { get => new SALink("AL655").MinY; }
        public static double MaxY             { get => new SALink("AL655").MaxY; }

        public static double MaxInterceptY(double dSlope) => new SALink("AL655").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL655").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL655").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL655").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL655").IsValid; }
        /// <summary>
        /// AL655.HasIntersection("AL656", true, true) asks SALink("AL655") about SALink("AL656")
        /// with both extend flags set.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL655");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL656". Every getter is a one-line forward to a new SALink built from that
    /// id.
    /// </summary>
    public static class AL656
    {
        public static double Slope            { get => new SALink("AL656").Slope; }
        public static double Length           { get => new SALink("AL656").Length; }
        public static double XLength          { get => new SALink("AL656").XLength; }
        public static double YLength          { get => new SALink("AL656").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL656").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL656").EndPoint; }
        public static double MinY             { get => new SALink("AL656").MinY; }
        public static double MaxY             { get => new SALink("AL656").MaxY; }

        public static double MaxInterceptY(double dSlope) => new SALink("AL656").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL656").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL656").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL656").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL656").IsValid; }
        /// <summary>
        /// To test this link against the preceding one, pass "AL655" as link2Id; the receiver stays
        /// "AL656".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL656");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL657". Changing the id string in any one member would point that member
    /// alone at a different link.
    /// </summary>
    public static class AL657
    {
        public static double Slope            { get => new SALink("AL657").Slope; }
        public static double Length           { get => new SALink("AL657").Length; }
        public static double XLength          { get => new SALink("AL657").XLength; }
        public static double YLength          { get => new SALink("AL657").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL657").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL657").EndPoint; }
        public static double MinY             { get => new SALink("AL657").MinY; }
        public static double MaxY             { get => new SALink("AL657").MaxY; }

        public static double MaxInterceptY(double dSlope) => new SALink("AL657").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL657").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL657").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL657").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL657").IsValid; }
        /// <summary>
        /// Both SALink objects are created before the call, link1 first and then link2, and the
        /// call receives them in that order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL657");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for id "AL658", the last of the eleven classes, following the same per-call
    /// forwarding.
    /// </summary>
    public static class AL658
    {
        public static double Slope            { get => new SALink("AL658").Slope; }
        public static double Length           { get => new SALink("AL658").Length; }
        public static double XLength          { get => new SALink("AL658").XLength; }
        public static double YLength          { get => new SALink("AL658").YLength; }
        public static SAPoint StartPoint      { get => new SALink("AL658").StartPoint; }
        public static SAPoint EndPoint        { get => new SALink("AL658").EndPoint; }
        public static double MinY             { get => new SALink("AL658").MinY; }
        public static double MaxY             { get => new SALink("AL658").MaxY; }

        /// <summary>
        /// As elsewhere, each intercept call constructs its own SALink("AL658") and forwards dSlope
        /// as given.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL658").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL658").MinInterceptY(dSlope);

        public static double LinearRegressionSlope        { get => new SALink("AL658").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY   { get => new SALink("AL658").LinearRegressionInterceptY; }
        public static bool IsValid                         { get => new SALink("AL658").IsValid; }
        /// <summary>
        /// Passing "AL648" here tests the last link in the range against the first, with "AL658" as
        /// the receiver.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL658");
            SALink link2 = new SALink(link2Id);
            // The returned bool is SALink's answer, passed through unchanged.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
