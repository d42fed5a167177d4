/*
 * Eleven static classes, L119 through L129, each build a new WorkflowEngine.SALink from a string
 * id equal to the class name and return that object's matching property or method result
 * unchanged. No class holds fields or caches a link. Every read or call therefore starts from a
 * fresh SALink, and nothing is shared between members or between classes. HasIntersection is the
 * only member that takes another link id: it wraps that id in a second SALink and hands both links
 * to the engine. SALink is always written with its WorkflowEngine prefix.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member below is a one-line forward with no backing state. Two reads of Slope create
    /// two separate SALink objects, and each result is whatever the engine reports at that call
    /// rather than a stored snapshot.
    /// </summary>
    public static class L119
    {
        /// <summary>
        /// The literal "L119" must match this class's name in all fourteen members. If the class is
        /// renamed or copied to make another one, any literal left unchanged reads a different
        /// link, since nothing ties the string to the type.
        /// </summary>
        public static double Slope => new WorkflowEngine.SALink("L119").Slope;
        public static double Length => new WorkflowEngine.SALink("L119").Length;
        public static double XLength => new WorkflowEngine.SALink("L119").XLength;
        public static double YLength => new WorkflowEngine.SALink("L119").YLength;
        /// <summary>
        /// The SAPoint comes straight from the engine's link, and no conversion happens at this
        /// layer.
        /// </summary>
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L119").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L119").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L119").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L119").MaxY;
        /// <summary>
        /// dSlope is passed through untouched, with no range or NaN check here. Any handling of an
        /// unusual slope is left to the engine's MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L119").MaxInterceptY(dSlope); }
        /// <summary>
        /// This uses the same forwarding as MaxInterceptY but on its own fresh SALink. Reading both
        /// bounds for one slope, for example dSlope = 0.02, builds two link objects.
        /// </summary>
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L119").MinInterceptY(dSlope); }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are read from separate SALink
        /// instances. A caller pairing them relies on the engine giving consistent values across
        /// the two constructions.
        /// </summary>
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L119").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L119").LinearRegressionInterceptY;
        /// <summary>
        /// No other member here consults IsValid. Callers that need a guard must read it first,
        /// because Slope, Length and the rest forward to the engine whatever this returns.
        /// </summary>
        public static bool IsValid => new WorkflowEngine.SALink("L119").IsValid;
        /// <summary>
        /// This link is always the first operand and link2Id becomes the second, and the flags keep
        /// that order. L119.HasIntersection("L120", true) passes true for L119 and false for L120.
        /// link2Id goes into the SALink constructor with no check here.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L119").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    /// <summary>
    /// This class has the same shape as L119 and differs only in the id literal "L120". No code is
    /// shared between the classes, so a member added to one exists only there until it is written
    /// into each of the others.
    /// </summary>
    public static class L120
    {
        public static double Slope => new WorkflowEngine.SALink("L120").Slope;
        public static double Length => new WorkflowEngine.SALink("L120").Length;
        public static double XLength => new WorkflowEngine.SALink("L120").XLength;
        public static double YLength => new WorkflowEngine.SALink("L120").YLength;
        /// <summary>
        /// StartPoint and EndPoint each construct their own SALink, so taking both ends of L120
        /// creates two link objects for the same id.
        /// </summary>
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L120").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L120").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L120").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L120").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L120").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L120").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L120").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L120").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L120").IsValid;
        /// <summary>
        /// Swapping the receiver swaps which link each flag applies to.
        /// L120.HasIntersection("L119", false, true) marks L119 as extendable, the same choice
        /// L119.HasIntersection("L120", true, false) makes from the other side.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L120").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    public static class L121
    {
        public static double Slope => new WorkflowEngine.SALink("L121").Slope;
        /// <summary>
        /// Length is forwarded as the engine reports it. It is not computed here from XLength and
        /// YLength, so no relation between the three is enforced at this layer.
        /// </summary>
        public static double Length => new WorkflowEngine.SALink("L121").Length;
        public static double XLength => new WorkflowEngine.SALink("L121").XLength;
        public static double YLength => new WorkflowEngine.SALink("L121").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L121").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L121").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L121").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L121").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L121").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L121").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L121").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L121").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L121").IsValid;
        /// <summary>
        /// Passing this class's own id, as in L121.HasIntersection("L121"), still builds two
        /// distinct SALink objects for the same link. How a link compares with itself is decided by
        /// the engine.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L121").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    public static class L122
    {
        public static double Slope => new WorkflowEngine.SALink("L122").Slope;
        public static double Length => new WorkflowEngine.SALink("L122").Length;
        public static double XLength => new WorkflowEngine.SALink("L122").XLength;
        public static double YLength => new WorkflowEngine.SALink("L122").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L122").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L122").EndPoint;
        /// <summary>
        /// MinY and MaxY come from two independent constructions. Code that needs the vertical
        /// range of L122 reads both and pairs them itself.
        /// </summary>
        public static double MinY => new WorkflowEngine.SALink("L122").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L122").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L122").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L122").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L122").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L122").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L122").IsValid;
        /// <summary>
        /// Named arguments help when only the second flag matters. L122.HasIntersection("L123",
        /// extendLink2: true) leaves extendLink1 at its default of false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L122").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    public static class L123
    {
        public static double Slope => new WorkflowEngine.SALink("L123").Slope;
        public static double Length => new WorkflowEngine.SALink("L123").Length;
        public static double XLength => new WorkflowEngine.SALink("L123").XLength;
        public static double YLength => new WorkflowEngine.SALink("L123").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L123").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L123").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L123").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L123").MaxY;
        /// <summary>
        /// L123's intercept bounds forward dSlope exactly as given. A slope of 0 is passed as 0,
        /// and any special meaning for it is left to the engine.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L123").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L123").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L123").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L123").LinearRegressionInterceptY;
        /// <summary>
        /// Because IsValid is re-evaluated on each read, checking it once and then calling other
        /// L123 members is a sequence of separate constructions, each building its own link
        /// afterwards.
        /// </summary>
        public static bool IsValid => new WorkflowEngine.SALink("L123").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L123").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    /// <summary>
    /// The class is static, so it cannot be instantiated or passed as a value. To pick a link by an
    /// id known only at run time, code has to use WorkflowEngine.SALink directly, as
    /// HasIntersection does for link2Id.
    /// </summary>
    public static class L124
    {
        public static double Slope => new WorkflowEngine.SALink("L124").Slope;
        public static double Length => new WorkflowEngine.SALink("L124").Length;
        public static double XLength => new WorkflowEngine.SALink("L124").XLength;
        public static double YLength => new WorkflowEngine.SALink("L124").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L124").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L124").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L124").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L124").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L124").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L124").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L124").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L124").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L124").IsValid;
        /// <summary>
        /// With both flags true, as in L124.HasIntersection("L125", true, true), both links are
        /// passed to the engine as extendable. With the defaults, neither is.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L124").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    public static class L125
    {
        /// <summary>
        /// Results such as Slope pass through as double with no rounding or unit conversion. Any
        /// tolerance comparison belongs to the caller.
        /// </summary>
        public static double Slope => new WorkflowEngine.SALink("L125").Slope;
        public static double Length => new WorkflowEngine.SALink("L125").Length;
        public static double XLength => new WorkflowEngine.SALink("L125").XLength;
        public static double YLength => new WorkflowEngine.SALink("L125").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L125").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L125").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L125").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L125").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L125").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L125").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L125").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L125").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L125").IsValid;
        /// <summary>
        /// C# compiles optional parameter values into each call site. Changing the false defaults
        /// here affects only callers rebuilt against the new signature.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L125").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    public static class L126
    {
        public static double Slope => new WorkflowEngine.SALink("L126").Slope;
        public static double Length => new WorkflowEngine.SALink("L126").Length;
        public static double XLength => new WorkflowEngine.SALink("L126").XLength;
        public static double YLength => new WorkflowEngine.SALink("L126").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L126").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L126").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L126").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L126").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L126").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L126").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L126").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L126").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L126").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L126").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    /// <summary>
    /// The ids run in sequence from L119 to L129 with no gaps, and each class maps to exactly one
    /// id literal.
    /// </summary>
    public static class L127
    {
        public static double Slope => new WorkflowEngine.SALink("L127").Slope;
        public static double Length => new WorkflowEngine.SALink("L127").Length;
        public static double XLength => new WorkflowEngine.SALink("L127").XLength;
        public static double YLength => new WorkflowEngine.SALink("L127").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L127").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L127").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L127").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L127").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L127").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L127").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L127").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L127").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L127").IsValid;
        /// <summary>
        /// An empty or misspelled link2Id reaches SALink unchanged. This method adds no lookup of
        /// its own, so the outcome of L127.HasIntersection("L12") is decided entirely by the
        /// engine.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L127").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    public static class L128
    {
        public static double Slope => new WorkflowEngine.SALink("L128").Slope;
        public static double Length => new WorkflowEngine.SALink("L128").Length;
        public static double XLength => new WorkflowEngine.SALink("L128").XLength;
        public static double YLength => new WorkflowEngine.SALink("L128").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L128").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L128").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L128").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L128").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L128").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L128").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L128").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L128").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L128").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L128").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
    /// <summary>
    /// This is the last class in the range. Like the others, it forwards all fourteen members and
    /// holds no state, so another id needs a new class with every literal set to that id.
    /// </summary>
    public static class L129
    {
        public static double Slope => new WorkflowEngine.SALink("L129").Slope;
        public static double Length => new WorkflowEngine.SALink("L129").Length;
        public static double XLength => new WorkflowEngine.SALink("L129").XLength;
        public static double YLength => new WorkflowEngine.SALink("L129").YLength;
        public static SAPoint StartPoint => new WorkflowEngine.SALink("L129").StartPoint;
        public static SAPoint EndPoint => new WorkflowEngine.SALink("L129").EndPoint;
        public static double MinY => new WorkflowEngine.SALink("L129").MinY;
        public static double MaxY => new WorkflowEngine.SALink("L129").MaxY;
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L129").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L129").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope => new WorkflowEngine.SALink("L129").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("L129").LinearRegressionInterceptY;
        public static bool IsValid => new WorkflowEngine.SALink("L129").IsValid;
        /// <summary>
        /// link2Id is not limited to the ids of these classes. L129 can be tested against any link
        /// id the engine accepts, including ones outside L119 to L129.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { return new WorkflowEngine.SALink("L129").HasIntersection(new WorkflowEngine.SALink(link2Id), extendLink1, extendLink2); }
    }
}
