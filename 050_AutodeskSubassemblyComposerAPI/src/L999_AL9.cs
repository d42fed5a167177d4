/*
 * Exposes a fixed set of named objects as static classes, so that code can read values such as
 * AL3.Slope or L999.EndPoint without building an SALink itself. None of the classes holds a field.
 * Every property getter and method builds a new SALink from the class's own hard-coded id string,
 * forwards the call to it, and returns the result unchanged. Because nothing is cached, each read
 * goes back through a fresh SALink and no call order is needed. HasIntersection is the only member
 * that takes a second id; it builds one SALink for each side and passes both extension flags
 * straight through.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The id "L999" is written out separately in each member, so renaming this object means
    /// changing every literal in the class, not just the class name. A literal left behind would
    /// make that one member query a different SALink than its neighbours.
    /// </summary>
    public static class L999
    {
        /// <summary>
        /// Each access constructs a new SALink("L999") and returns its Slope, and nothing is stored
        /// here between reads.
        /// </summary>
        public static double Slope { get { return new SALink("L999").Slope; } }
        public static double Length { get { return new SALink("L999").Length; } }
        public static double XLength { get { return new SALink("L999").XLength; } }
        public static double YLength { get { return new SALink("L999").YLength; } }
        /// <summary>
        /// StartPoint and EndPoint each build their own SALink, so reading both makes two separate
        /// instances with the same id.
        /// </summary>
        public static SAPoint StartPoint { get { return new SALink("L999").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L999").EndPoint; } }

        /// <summary>
        /// MinY and MaxY are returned exactly as SALink gives them, and this class does not compare
        /// or order them.
        /// </summary>
        public static double MinY { get { return new SALink("L999").MinY; } }
        public static double MaxY { get { return new SALink("L999").MaxY; } }
        /// <summary>
        /// The caller's dSlope is passed to SALink unchanged, so whatever value is given, including
        /// zero or a negative slope, reaches SALink as it stands.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L999").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L999").MinInterceptY(dSlope); }


        /// <summary>
        /// The regression slope and intercept are read through two separate SALink instances, one
        /// per getter.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("L999").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L999").LinearRegressionInterceptY; } }

        /// <summary>
        /// The IsValid result is not remembered, so later calls on this class still build their own
        /// SALink whatever IsValid returned.
        /// </summary>
        public static bool IsValid { get { return new SALink("L999").IsValid; } }

        /// <summary>
        /// Example: L999.HasIntersection("AL2", true) builds link1 from "L999" and link2 from
        /// "AL2", and returns link1.HasIntersection(link2, true, false), because extendLink2 keeps
        /// its default. This class's own object is always the receiver, and link2Id may be any id
        /// the caller passes.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L999");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L1000 matches L999 member for member, with "L1000" as the id in each. A member added to one
    /// of these classes does not appear in the others unless it is written there too, so the
    /// classes must be kept in step by hand.
    /// </summary>
    public static class L1000
    {
        public static double Slope { get { return new SALink("L1000").Slope; } }
        public static double Length { get { return new SALink("L1000").Length; } }
        public static double XLength { get { return new SALink("L1000").XLength; } }
        public static double YLength { get { return new SALink("L1000").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L1000").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L1000").EndPoint; } }

        public static double MinY { get { return new SALink("L1000").MinY; } }
        public static double MaxY { get { return new SALink("L1000").MaxY; } }
        /// <summary>
        /// The slope argument is the only input the caller controls here. L1000.MinInterceptY(-0.5)
        /// becomes new SALink("L1000").MinInterceptY(-0.5).
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L1000").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L1000").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("L1000").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L1000").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("L1000").IsValid; } }

        /// <summary>
        /// Example: L1000.HasIntersection("L999", false, true) makes "L1000" link1 and "L999"
        /// link2, so only "L999" is passed a true extend flag. Swapping the two ids swaps which
        /// flag goes with which object.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L1000");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// In AL1 the class name and every id literal are the same text. That match is what ties a call
    /// such as AL1.Length to the SALink built with "AL1".
    /// </summary>
    public static class AL1
    {
        public static double Slope { get { return new SALink("AL1").Slope; } }
        public static double Length { get { return new SALink("AL1").Length; } }
        public static double XLength { get { return new SALink("AL1").XLength; } }
        public static double YLength { get { return new SALink("AL1").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL1").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL1").EndPoint; } }

        public static double MinY { get { return new SALink("AL1").MinY; } }
        public static double MaxY { get { return new SALink("AL1").MaxY; } }
        /// <summary>
        /// Unlike the properties, these two take an argument. AL1.MaxInterceptY(0.02) becomes new
        /// SALink("AL1").MaxInterceptY(0.02), with the value returned unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("AL1").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL1").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("AL1").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL1").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("AL1").IsValid; } }

        /// <summary>
        /// The two flags map by position to the two links. With the defaults,
        /// AL1.HasIntersection("AL5") calls link1.HasIntersection(link2, false, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL1");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// AL2 follows the same pattern with "AL2" as its id. Any change to how one member reaches
    /// SALink has to be repeated in every class to keep them alike.
    /// </summary>
    public static class AL2
    {
        public static double Slope { get { return new SALink("AL2").Slope; } }
        public static double Length { get { return new SALink("AL2").Length; } }
        public static double XLength { get { return new SALink("AL2").XLength; } }
        public static double YLength { get { return new SALink("AL2").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL2").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL2").EndPoint; } }

        public static double MinY { get { return new SALink("AL2").MinY; } }
        public static double MaxY { get { return new SALink("AL2").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("AL2").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL2").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("AL2").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL2").LinearRegressionInterceptY; } }

        /// <summary>
        /// Reading IsValid creates an SALink of its own, separate from the one any other AL2 member
        /// uses.
        /// </summary>
        public static bool IsValid { get { return new SALink("AL2").IsValid; } }

        /// <summary>
        /// link1 is always "AL2" here. To test the pair the other way round, call the class named
        /// by the other id and pass "AL2" as link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL2");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// AL3 repeats the same members with "AL3" in each literal. No member here adds logic beyond
    /// building the SALink and forwarding the call.
    /// </summary>
    public static class AL3
    {
        public static double Slope { get { return new SALink("AL3").Slope; } }
        public static double Length { get { return new SALink("AL3").Length; } }
        public static double XLength { get { return new SALink("AL3").XLength; } }
        public static double YLength { get { return new SALink("AL3").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL3").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL3").EndPoint; } }

        public static double MinY { get { return new SALink("AL3").MinY; } }
        public static double MaxY { get { return new SALink("AL3").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("AL3").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL3").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("AL3").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL3").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("AL3").IsValid; } }

        /// <summary>
        /// Example: AL3.HasIntersection("AL4", extendLink2: true) sends
        /// link1.HasIntersection(link2, false, true), with "AL3" as link1 and "AL4" as link2.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL3");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// AL4 wraps the SALink with id "AL4". Its members give no other result than calling
    /// SALink("AL4") directly would.
    /// </summary>
    public static class AL4
    {
        public static double Slope { get { return new SALink("AL4").Slope; } }
        public static double Length { get { return new SALink("AL4").Length; } }
        public static double XLength { get { return new SALink("AL4").XLength; } }
        public static double YLength { get { return new SALink("AL4").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL4").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL4").EndPoint; } }

        public static double MinY { get { return new SALink("AL4").MinY; } }
        public static double MaxY { get { return new SALink("AL4").MaxY; } }
        /// <summary>
        /// dSlope is forwarded without any change, so AL4.MaxInterceptY(s) and new
        /// SALink("AL4").MaxInterceptY(s) give the same value for any s.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("AL4").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL4").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("AL4").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL4").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("AL4").IsValid; } }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL4");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// AL5 wraps the SALink with id "AL5" in every member.
    /// </summary>
    public static class AL5
    {
        public static double Slope { get { return new SALink("AL5").Slope; } }
        public static double Length { get { return new SALink("AL5").Length; } }
        public static double XLength { get { return new SALink("AL5").XLength; } }
        public static double YLength { get { return new SALink("AL5").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL5").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL5").EndPoint; } }

        public static double MinY { get { return new SALink("AL5").MinY; } }
        public static double MaxY { get { return new SALink("AL5").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("AL5").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL5").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("AL5").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL5").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("AL5").IsValid; } }

        /// <summary>
        /// Both SALink instances are built before the intersection test runs, and link2 comes from
        /// the caller's string exactly as passed.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL5");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// AL6 wraps the SALink with id "AL6". As in the other classes, each getter constructs its own
    /// instance.
    /// </summary>
    public static class AL6
    {
        public static double Slope { get { return new SALink("AL6").Slope; } }
        public static double Length { get { return new SALink("AL6").Length; } }
        public static double XLength { get { return new SALink("AL6").XLength; } }
        public static double YLength { get { return new SALink("AL6").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL6").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL6").EndPoint; } }

        public static double MinY { get { return new SALink("AL6").MinY; } }
        public static double MaxY { get { return new SALink("AL6").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("AL6").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL6").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("AL6").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL6").LinearRegressionInterceptY; } }

        /// <summary>
        /// A false IsValid does not stop the other AL6 members from running, because each one
        /// builds its own SALink.
        /// </summary>
        public static bool IsValid { get { return new SALink("AL6").IsValid; } }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL6");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// AL7 wraps the SALink with id "AL7".
    /// </summary>
    public static class AL7
    {
        public static double Slope { get { return new SALink("AL7").Slope; } }
        public static double Length { get { return new SALink("AL7").Length; } }
        public static double XLength { get { return new SALink("AL7").XLength; } }
        public static double YLength { get { return new SALink("AL7").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL7").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL7").EndPoint; } }

        public static double MinY { get { return new SALink("AL7").MinY; } }
        public static double MaxY { get { return new SALink("AL7").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("AL7").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL7").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("AL7").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL7").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("AL7").IsValid; } }

        /// <summary>
        /// AL7.HasIntersection("AL7") passes the same id for both links. The code passes it on like
        /// any other pair, with two separate SALink instances.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL7");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// AL8 wraps the SALink with id "AL8". Its member list matches every other class in this
    /// document.
    /// </summary>
    public static class AL8
    {
        public static double Slope { get { return new SALink("AL8").Slope; } }
        public static double Length { get { return new SALink("AL8").Length; } }
        public static double XLength { get { return new SALink("AL8").XLength; } }
        public static double YLength { get { return new SALink("AL8").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL8").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL8").EndPoint; } }

        public static double MinY { get { return new SALink("AL8").MinY; } }
        public static double MaxY { get { return new SALink("AL8").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("AL8").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL8").MinInterceptY(dSlope); }


        /// <summary>
        /// The regression values come straight from SALink("AL8"); any fitting over points happens
        /// there, not in this class.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("AL8").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL8").LinearRegressionInterceptY; } }

        public static bool IsValid { get { return new SALink("AL8").IsValid; } }

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL8");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// AL9 wraps the SALink with id "AL9".
    /// </summary>
    public static class AL9
    {
        public static double Slope { get { return new SALink("AL9").Slope; } }
        public static double Length { get { return new SALink("AL9").Length; } }
        public static double XLength { get { return new SALink("AL9").XLength; } }
        public static double YLength { get { return new SALink("AL9").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("AL9").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("AL9").EndPoint; } }

        public static double MinY { get { return new SALink("AL9").MinY; } }
        public static double MaxY { get { return new SALink("AL9").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("AL9").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("AL9").MinInterceptY(dSlope); }


        public static double LinearRegressionSlope { get { return new SALink("AL9").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("AL9").LinearRegressionInterceptY; } }

        /// <summary>
        /// IsValid builds a new SALink("AL9") on each read and returns its result as given.
        /// </summary>
        public static bool IsValid { get { return new SALink("AL9").IsValid; } }

        /// <summary>
        /// Example: AL9.HasIntersection("L1000", true, true) builds "AL9" as link1 and "L1000" as
        /// link2, and asks for both to be extended, by calling link1.HasIntersection(link2, true,
        /// true).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL9");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
