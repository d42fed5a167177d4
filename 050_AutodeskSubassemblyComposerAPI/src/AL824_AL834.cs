/*
 * Exposes the geometry of a fixed set of link ids as static members, so callers can read values
 * such as slope, length, endpoints or a regression fit by naming a class instead of building a
 * link object. Each class binds one hard-coded id string, and each of its members constructs a new
 * SALink from that id and returns the matching SALink member, passing any arguments on unchanged.
 * No state is kept between calls, so the classes need no setup and no call order. HasIntersection
 * is the only member that takes a second id, pairing the class's own link with one chosen by the
 * caller.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static wrapper whose members all resolve the id "AL824". The class holds no fields, so every
    /// value is fetched through SALink at the moment it is read.
    /// </summary>
    public static class AL824
    {
        /// <summary>
        /// A new SALink is built on each access rather than cached, so the result reflects whatever
        /// SALink yields for this id at call time.
        /// </summary>
        public static double Slope => new SALink("AL824").Slope;
        public static double Length => new SALink("AL824").Length;
        public static double XLength => new SALink("AL824").XLength;
        public static double YLength => new SALink("AL824").YLength;
        /// <summary>
        /// StartPoint and EndPoint come from two separate SALink constructions. Reading both costs
        /// two lookups, and nothing here ties the two results to one snapshot of the link.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL824").StartPoint;
        public static SAPoint EndPoint => new SALink("AL824").EndPoint;
        public static double MinY => new SALink("AL824").MinY;
        public static double MaxY => new SALink("AL824").MaxY;
        /// <summary>
        /// The slope argument goes to SALink.MaxInterceptY untouched. This wrapper adds no range or
        /// NaN check of its own.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL824").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL824").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL824").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL824").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is read from its own fresh SALink like every other member, so a true result does
        /// not hold the link for the reads that follow.
        /// </summary>
        public static bool IsValid => new SALink("AL824").IsValid;
        /// <summary>
        /// The class's own link is always the first operand and the caller's id the second. Both
        /// extend flags default to false and are passed on in the same order.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL824");
            SALink link2 = new SALink(link2Id);
            // Example: AL824.HasIntersection("AL830", true) builds links for "AL824" and "AL830"
            // and calls link1.HasIntersection(link2, true, false), because extendLink2 keeps its
            // default.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Carries the same members as AL824 but is bound to "AL825". Editing the id string in one
    /// class changes only that class's results.
    /// </summary>
    public static class AL825
    {
        public static double Slope => new SALink("AL825").Slope;
        public static double Length => new SALink("AL825").Length;
        public static double XLength => new SALink("AL825").XLength;
        public static double YLength => new SALink("AL825").YLength;
        public static SAPoint StartPoint => new SALink("AL825").StartPoint;
        public static SAPoint EndPoint => new SALink("AL825").EndPoint;
        public static double MinY => new SALink("AL825").MinY;
        public static double MaxY => new SALink("AL825").MaxY;
        /// <summary>
        /// MaxInterceptY and MinInterceptY each construct their own SALink, so calling both with
        /// one slope looks up "AL825" twice.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL825").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL825").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL825").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL825").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL825").IsValid;
        /// <summary>
        /// link2Id is not compared with "AL825" and is not checked for null here, so how SALink
        /// treats that string decides the outcome.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL825");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL826". Its members match the other classes one for one, so code written
    /// against one class can switch to another by changing only the class name.
    /// </summary>
    public static class AL826
    {
        public static double Slope => new SALink("AL826").Slope;
        public static double Length => new SALink("AL826").Length;
        public static double XLength => new SALink("AL826").XLength;
        public static double YLength => new SALink("AL826").YLength;
        public static SAPoint StartPoint => new SALink("AL826").StartPoint;
        public static SAPoint EndPoint => new SALink("AL826").EndPoint;
        /// <summary>
        /// MinY and MaxY are separate reads, so a caller needing both pays for two SALink
        /// constructions.
        /// </summary>
        public static double MinY => new SALink("AL826").MinY;
        public static double MaxY => new SALink("AL826").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL826").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL826").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are fetched through different
        /// SALink instances. No value is shared between them in this class.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("AL826").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL826").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL826").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL826");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL827". As with the others, it has no constructor or fields, and any
    /// member may be called first.
    /// </summary>
    public static class AL827
    {
        public static double Slope => new SALink("AL827").Slope;
        /// <summary>
        /// Length, XLength and YLength are forwarded as they are. Nothing here rounds them, takes
        /// their absolute value or combines them.
        /// </summary>
        public static double Length => new SALink("AL827").Length;
        public static double XLength => new SALink("AL827").XLength;
        public static double YLength => new SALink("AL827").YLength;
        public static SAPoint StartPoint => new SALink("AL827").StartPoint;
        public static SAPoint EndPoint => new SALink("AL827").EndPoint;
        public static double MinY => new SALink("AL827").MinY;
        public static double MaxY => new SALink("AL827").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL827").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL827").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL827").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL827").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL827").IsValid;
        /// <summary>
        /// Swapping which class is called and which id is passed reverses the operands, and the
        /// extend flags then apply to the other link, since extendLink1 always goes with the
        /// class's own link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL827");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL828". Its only dependency is the SALink type from the workflow engine
    /// namespace.
    /// </summary>
    public static class AL828
    {
        public static double Slope => new SALink("AL828").Slope;
        public static double Length => new SALink("AL828").Length;
        public static double XLength => new SALink("AL828").XLength;
        public static double YLength => new SALink("AL828").YLength;
        public static SAPoint StartPoint => new SALink("AL828").StartPoint;
        public static SAPoint EndPoint => new SALink("AL828").EndPoint;
        public static double MinY => new SALink("AL828").MinY;
        public static double MaxY => new SALink("AL828").MaxY;
        /// <summary>
        /// The dSlope value is passed through exactly. Any unit or sign convention comes from
        /// SALink, not from this wrapper.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL828").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL828").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL828").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL828").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL828").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL828");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL829". Every member builds its link from that literal, so the id appears
    /// once per member and not in a shared constant.
    /// </summary>
    public static class AL829
    {
        public static double Slope => new SALink("AL829").Slope;
        public static double Length => new SALink("AL829").Length;
        public static double XLength => new SALink("AL829").XLength;
        public static double YLength => new SALink("AL829").YLength;
        public static SAPoint StartPoint => new SALink("AL829").StartPoint;
        public static SAPoint EndPoint => new SALink("AL829").EndPoint;
        public static double MinY => new SALink("AL829").MinY;
        public static double MaxY => new SALink("AL829").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL829").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL829").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL829").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL829").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL829").IsValid;
        /// <summary>
        /// Extending only the caller's link, for example HasIntersection("AL824", false, true),
        /// becomes link1.HasIntersection(link2, false, true) with link1 built from "AL829".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL829");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL830". Repeated reads in a loop construct a new SALink on every pass, so
    /// callers that need many values may hold a single SALink themselves.
    /// </summary>
    public static class AL830
    {
        public static double Slope => new SALink("AL830").Slope;
        public static double Length => new SALink("AL830").Length;
        public static double XLength => new SALink("AL830").XLength;
        public static double YLength => new SALink("AL830").YLength;
        public static SAPoint StartPoint => new SALink("AL830").StartPoint;
        public static SAPoint EndPoint => new SALink("AL830").EndPoint;
        public static double MinY => new SALink("AL830").MinY;
        public static double MaxY => new SALink("AL830").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL830").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL830").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL830").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL830").LinearRegressionInterceptY;
        /// <summary>
        /// Because IsValid builds its own SALink, checking it and then reading Slope means two
        /// separate constructions for "AL830".
        /// </summary>
        public static bool IsValid => new SALink("AL830").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL830");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL831". Its members are expression-bodied and return SALink results
    /// directly, with no conversion or fallback value.
    /// </summary>
    public static class AL831
    {
        public static double Slope => new SALink("AL831").Slope;
        public static double Length => new SALink("AL831").Length;
        public static double XLength => new SALink("AL831").XLength;
        public static double YLength => new SALink("AL831").YLength;
        public static SAPoint StartPoint => new SALink("AL831").StartPoint;
        public static SAPoint EndPoint => new SALink("AL831").EndPoint;
        public static double MinY => new SALink("AL831").MinY;
        public static double MaxY => new SALink("AL831").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL831").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL831").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL831").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL831").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is returned without being used to guard any other member, so members such as
        /// Slope do not consult it before reading.
        /// </summary>
        public static bool IsValid => new SALink("AL831").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL831");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL832". It exposes the same thirteen read members plus HasIntersection as
    /// every other class here.
    /// </summary>
    public static class AL832
    {
        public static double Slope => new SALink("AL832").Slope;
        public static double Length => new SALink("AL832").Length;
        public static double XLength => new SALink("AL832").XLength;
        public static double YLength => new SALink("AL832").YLength;
        public static SAPoint StartPoint => new SALink("AL832").StartPoint;
        public static SAPoint EndPoint => new SALink("AL832").EndPoint;
        public static double MinY => new SALink("AL832").MinY;
        public static double MaxY => new SALink("AL832").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL832").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL832").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL832").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL832").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL832").IsValid;
        /// <summary>
        /// Only the two extend flags and the second id vary between calls. The first link is fixed
        /// to "AL832".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL832");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL833". Renaming the class does not change the id it reads, because the
    /// literal string is what SALink receives.
    /// </summary>
    public static class AL833
    {
        public static double Slope => new SALink("AL833").Slope;
        public static double Length => new SALink("AL833").Length;
        public static double XLength => new SALink("AL833").XLength;
        public static double YLength => new SALink("AL833").YLength;
        public static SAPoint StartPoint => new SALink("AL833").StartPoint;
        public static SAPoint EndPoint => new SALink("AL833").EndPoint;
        public static double MinY => new SALink("AL833").MinY;
        public static double MaxY => new SALink("AL833").MaxY;
        /// <summary>
        /// The result is whatever SALink.MaxInterceptY returns for "AL833" and the given slope.
        /// Nothing here stores it for later calls.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL833").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL833").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL833").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL833").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL833").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL833");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wrapper bound to "AL834", the last id in this range, built the same way as the ones before
    /// it.
    /// </summary>
    public static class AL834
    {
        public static double Slope => new SALink("AL834").Slope;
        public static double Length => new SALink("AL834").Length;
        public static double XLength => new SALink("AL834").XLength;
        public static double YLength => new SALink("AL834").YLength;
        /// <summary>
        /// Like StartPoint, EndPoint returns the SAPoint produced by a fresh SALink, so two reads
        /// of it come from two separate constructions.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL834").StartPoint;
        public static SAPoint EndPoint => new SALink("AL834").EndPoint;
        public static double MinY => new SALink("AL834").MinY;
        public static double MaxY => new SALink("AL834").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL834").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL834").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL834").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL834").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL834").IsValid;
        /// <summary>
        /// With both flags left at their defaults, AL834.HasIntersection(id) calls
        /// link1.HasIntersection(link2, false, false) with link1 built from "AL834".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL834");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
