/*
 * Eleven static classes, AL461 through AL471, expose the same set of read-only geometric queries,
 * each bound to a fixed id string equal to its own class name. Every property getter and method
 * builds a new WorkflowEngine.SALink from that id and returns the matching member of it, so the
 * classes keep no fields and no state between calls. HasIntersection is the only member that takes
 * a second id: it builds a second SALink from it and passes both links and the two extension flags
 * through in order. None of the classes refers to another, and they impose no call order of their
 * own.
 */
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static forwarder for the id "AL461". The literal appears in each of its 14 members, and a
    /// copy made for another id has to change all of them, because a mismatched literal would make
    /// that one member read a different link.
    /// </summary>
    public static class AL461
    {
        /// <summary>
        /// Each read creates a new SALink and returns its Slope, so two reads of this property go
        /// through two separate objects and nothing is cached here.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").Slope;
            }
        }

        /// <summary>
        /// Forwards to SALink.Length. Because Length, XLength and YLength each build their own
        /// SALink, a caller that combines them is combining values read from three separate
        /// objects.
        /// </summary>
        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").YLength;
            }
        }

        /// <summary>
        /// StartPoint and EndPoint each return the SAPoint produced by their own new SALink
        /// instance. Reading both therefore creates two links for the same id.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").EndPoint;
            }
        }

        /// <summary>
        /// MinY and MaxY forward without comparing or ordering the two values here; any relation
        /// between them comes from SALink.
        /// </summary>
        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").MaxY;
            }
        }

        /// <summary>
        /// dSlope is passed through unchanged, with no range or sign check in this class, so a
        /// zero, negative or non-finite slope reaches SALink.MaxInterceptY as given.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL461").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Mirrors MaxInterceptY: the same id and an unmodified dSlope go to SALink.MinInterceptY.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL461").MinInterceptY(dSlope);
        }

        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are read from separate SALink
        /// instances, so pairing them as one fitted line relies on both reads seeing the same data.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// None of the other getters in this class consult IsValid before forwarding, so a caller
        /// that needs the check must read it separately first.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL461").IsValid;
            }
        }

        /// <summary>
        /// Tests this class's link against the link named by link2Id. Both flags default to false,
        /// so HasIntersection("X") passes false, false; HasIntersection("X", true) passes true for
        /// this class's link and false for the other.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The fixed id always becomes the first link, so extendLink1 always refers to "AL461"
            // and extendLink2 to link2Id.
            var l1 = new WorkflowEngine.SALink("AL461");
            // link2Id goes to the SALink constructor as given; this method does not check it for
            // null, empty or an id equal to "AL461".
            var l2 = new WorkflowEngine.SALink(link2Id);
            // The argument order matches the parameter order, so swapping the two flags here would
            // apply each extension to the wrong link.
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same members as AL461, each bound to "AL462" through its own string literal.
    /// </summary>
    public static class AL462
    {
        /// <summary>
        /// New SALink per read; the value is not kept between calls.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").YLength;
            }
        }

        /// <summary>
        /// Returns the SAPoint from a new SALink; EndPoint builds another one.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").MaxY;
            }
        }

        /// <summary>
        /// dSlope reaches SALink unchanged; this wrapper does not validate it.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL462").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL462").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// The other members here do not read IsValid before forwarding.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL462").IsValid;
            }
        }

        /// <summary>
        /// "AL462" is always the first link, so extendLink1 applies to it and extendLink2 to
        /// link2Id; both default to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL462");
            // link2Id is passed as given, with no null or empty check in this method.
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same forwarding members as AL461, with "AL463" as the fixed id in each of them.
    /// </summary>
    public static class AL463
    {
        /// <summary>
        /// Each access builds a new SALink("AL463"), so repeated reads never share an object.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").YLength;
            }
        }

        /// <summary>
        /// StartPoint and EndPoint come from two different SALink instances for the same id.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").MaxY;
            }
        }

        /// <summary>
        /// The slope argument is forwarded as received, so edge values such as 0 are handled only
        /// by SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL463").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL463").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// No other member in this class checks this flag before forwarding.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL463").IsValid;
            }
        }

        /// <summary>
        /// Calling HasIntersection("AL464", false, true) passes false for "AL463" and true for
        /// "AL464", in that order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL463");
            var l2 = new WorkflowEngine.SALink(link2Id);
            // Both links and both flags go to the first link's HasIntersection in parameter order.
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same members as AL461, each forwarding with the literal "AL464".
    /// </summary>
    public static class AL464
    {
        /// <summary>
        /// The getter creates a new SALink on every read; there is no cached slope here.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").YLength;
            }
        }

        /// <summary>
        /// Each endpoint getter makes its own SALink, so reading both points builds two objects.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").MaxY;
            }
        }

        /// <summary>
        /// dSlope goes to SALink.MaxInterceptY without any range check here.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL464").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL464").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// Reading IsValid does not change how the other members forward; each forwards regardless.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL464").IsValid;
            }
        }

        /// <summary>
        /// "AL464" is always the first link, so extendLink1 applies to it and extendLink2 to
        /// link2Id; both default to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL464");
            // The second id is forwarded as given, even when it equals "AL464".
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same forwarding members as AL461, each with the literal "AL465".
    /// </summary>
    public static class AL465
    {
        /// <summary>
        /// A new SALink is built on every read of Slope; nothing is stored between calls.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").YLength;
            }
        }

        /// <summary>
        /// StartPoint comes from its own SALink instance, separate from the one EndPoint uses.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").MaxY;
            }
        }

        /// <summary>
        /// dSlope reaches SALink unchanged, so zero or negative slopes are passed on as they are.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL465").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL465").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// Not consulted by the other members of this class before they forward.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL465").IsValid;
            }
        }

        /// <summary>
        /// With the defaults, HasIntersection(id) passes false for both links; only explicit
        /// arguments change either flag.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL465");
            // link2Id is not checked here before the SALink is constructed.
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same members as AL461, bound to "AL466" through the literal in each one.
    /// </summary>
    public static class AL466
    {
        /// <summary>
        /// Every read builds a new SALink("AL466") and returns its Slope.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").YLength;
            }
        }

        /// <summary>
        /// Each endpoint read builds its own SALink for "AL466".
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").MaxY;
            }
        }

        /// <summary>
        /// Forwards dSlope unchanged; range handling is left to SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL466").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL466").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// The other getters do not read this flag before forwarding.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL466").IsValid;
            }
        }

        /// <summary>
        /// "AL466" is always passed as the first link, so extendLink1 refers to it and extendLink2
        /// to link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL466");
            var l2 = new WorkflowEngine.SALink(link2Id);
            // The flags go through in parameter order, so each extension stays with its own link.
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same forwarding members as AL461, each with the literal "AL467".
    /// </summary>
    public static class AL467
    {
        /// <summary>
        /// A new SALink is created on each access, so values are not cached between reads.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").YLength;
            }
        }

        /// <summary>
        /// StartPoint and EndPoint use separate SALink instances for "AL467".
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").MaxY;
            }
        }

        /// <summary>
        /// dSlope is forwarded without validation in this class.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL467").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL467").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// None of the other members here read IsValid first.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL467").IsValid;
            }
        }

        /// <summary>
        /// HasIntersection("AL468", true, true) passes true for both "AL467" and "AL468".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL467");
            // The second id is passed through as received.
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same members as AL461, each forwarding with the literal "AL468".
    /// </summary>
    public static class AL468
    {
        /// <summary>
        /// Each read of Slope goes through a new SALink("AL468").
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").YLength;
            }
        }

        /// <summary>
        /// Each endpoint getter creates its own SALink instance.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").MaxY;
            }
        }

        /// <summary>
        /// The slope argument reaches SALink unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL468").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL468").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// The other getters forward without reading this flag.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL468").IsValid;
            }
        }

        /// <summary>
        /// "AL468" is always the first link, so extendLink1 applies to it; both flags default to
        /// false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL468");
            // link2Id is forwarded without a null or empty check.
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same forwarding members as AL461, each with the literal "AL469".
    /// </summary>
    public static class AL469
    {
        /// <summary>
        /// Reads are not cached: every access builds a new SALink("AL469").
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").YLength;
            }
        }

        /// <summary>
        /// StartPoint and EndPoint come from two separate SALink instances.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").MaxY;
            }
        }

        /// <summary>
        /// dSlope is passed to SALink as given, with no check here.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL469").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL469").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// Not consulted by the other members of this class.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL469").IsValid;
            }
        }

        /// <summary>
        /// "AL469" is the first link and link2Id the second, with the flags applied to them in that
        /// order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL469");
            var l2 = new WorkflowEngine.SALink(link2Id);
            // Both flags reach SALink.HasIntersection in parameter order.
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same members as AL461, each bound to "AL470" through its literal.
    /// </summary>
    public static class AL470
    {
        /// <summary>
        /// A new SALink("AL470") is built on every read; nothing is held here.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").YLength;
            }
        }

        /// <summary>
        /// Each endpoint read uses its own SALink instance.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").MaxY;
            }
        }

        /// <summary>
        /// dSlope is forwarded unchanged to SALink.MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL470").MaxInterceptY(dSlope);
        }

        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL470").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// The other members do not check this flag before forwarding.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL470").IsValid;
            }
        }

        /// <summary>
        /// HasIntersection(id, true) passes true for "AL470" and the default false for link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL470");
            // The second id is forwarded as given, even when it is "AL470" itself.
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same forwarding members as AL461, each with the literal "AL471".
    /// </summary>
    public static class AL471
    {
        /// <summary>
        /// Each read of Slope creates a new SALink("AL471"), so no value persists between reads.
        /// </summary>
        public static double Slope
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").Slope;
            }
        }

        public static double Length
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").Length;
            }
        }

        public static double XLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").XLength;
            }
        }

        public static double YLength
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").YLength;
            }
        }

        /// <summary>
        /// StartPoint and EndPoint each build their own SALink for "AL471".
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").StartPoint;
            }
        }

        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").MinY;
            }
        }

        public static double MaxY
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").MaxY;
            }
        }

        /// <summary>
        /// dSlope reaches SALink unchanged; this class adds no range check.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL471").MaxInterceptY(dSlope);
        }

        /// <summary>
        /// Same id and unmodified dSlope, forwarded to MinInterceptY.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            return new WorkflowEngine.SALink("AL471").MinInterceptY(dSlope);
        }

        public static double LinearRegressionSlope
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").LinearRegressionSlope;
            }
        }

        public static double LinearRegressionInterceptY
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").LinearRegressionInterceptY;
            }
        }

        /// <summary>
        /// The other getters here forward without reading IsValid.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                return new WorkflowEngine.SALink("AL471").IsValid;
            }
        }

        /// <summary>
        /// "AL471" is always the first link, so extendLink1 applies to it and extendLink2 to
        /// link2Id; both default to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL471");
            // link2Id is passed to the constructor without any null or empty check.
            var l2 = new WorkflowEngine.SALink(link2Id);
            // The links and flags are forwarded in parameter order, and the result is returned
            // unchanged.
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}
