/*
 * Gives static, per-id access to link geometry: each class here wraps one fixed id string and
 * forwards every query to a fresh SALink built from that id. Each property or method constructs a
 * new SALink at call time and returns the matching member of that object unchanged. None of the
 * classes has fields, a static constructor or any shared state, so no call order is required and
 * nothing is cached between calls. HasIntersection is the only member that takes a second id: it
 * builds a second SALink from it and hands both links and both flags to SALink.HasIntersection.
 */
using System;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Holds no state: every member below builds its own SALink("L141") when called, so two reads
    /// of any property construct two separate objects and keep no result between them.
    /// </summary>
    public static class L141
    {
        /// <summary>
        /// Each getter allocates; reading Slope and then Length calls the SALink constructor twice,
        /// so code that reads many values in a loop pays one construction per read.
        /// </summary>
        public static double Slope { get { return new SALink("L141").Slope; } }
        public static double Length { get { return new SALink("L141").Length; } }
        public static double XLength { get { return new SALink("L141").XLength; } }
        public static double YLength { get { return new SALink("L141").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L141").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L141").EndPoint; } }
        public static double MinY { get { return new SALink("L141").MinY; } }
        public static double MaxY { get { return new SALink("L141").MaxY; } }
        /// <summary>
        /// dSlope goes through unchanged, with no check here for NaN, infinity or zero; any range
        /// rule or failure comes from SALink.MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L141").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L141").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L141").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L141").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L141").IsValid; } }

        /// <summary>
        /// link2Id is forwarded as given, so a null, empty or unknown id reaches the SALink
        /// constructor directly, and how it is handled there decides the outcome.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 is built before link2, so if both constructions would throw, the exception
            // from this class's own id is the one that propagates.
            SALink link1 = new SALink("L141");
            SALink link2 = new SALink(link2Id);

            // The flags keep their positions: extendLink1 goes with this class's link and
            // extendLink2 with link2Id's, so L141.HasIntersection("L142", true) passes true for
            // L141 and false for L142.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Has the same shape as L141; the literal "L142" is repeated in every member, and each copy
    /// must match the class name, or that one member would query a different link from the rest.
    /// </summary>
    public static class L142
    {
        /// <summary>
        /// Slope, Length, XLength and YLength are each read from a separate SALink, so reading all
        /// four here means four constructions.
        /// </summary>
        public static double Slope { get { return new SALink("L142").Slope; } }
        public static double Length { get { return new SALink("L142").Length; } }
        public static double XLength { get { return new SALink("L142").XLength; } }
        public static double YLength { get { return new SALink("L142").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L142").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L142").EndPoint; } }
        public static double MinY { get { return new SALink("L142").MinY; } }
        public static double MaxY { get { return new SALink("L142").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L142").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L142").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L142").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L142").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L142").IsValid; } }

        /// <summary>
        /// Calling L142.HasIntersection("L142") builds two distinct SALink objects for the same id;
        /// what that yields is decided entirely by SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L142");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Same forwarding pattern with the fixed id "L143"; because nothing is stored, any later value
    /// comes from a new SALink rather than from an earlier read.
    /// </summary>
    public static class L143
    {
        public static double Slope { get { return new SALink("L143").Slope; } }
        public static double Length { get { return new SALink("L143").Length; } }
        public static double XLength { get { return new SALink("L143").XLength; } }
        public static double YLength { get { return new SALink("L143").YLength; } }
        /// <summary>
        /// StartPoint and EndPoint come from two different SALink objects, so the pair is not read
        /// from one shared instance.
        /// </summary>
        public static SAPoint StartPoint { get { return new SALink("L143").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L143").EndPoint; } }
        public static double MinY { get { return new SALink("L143").MinY; } }
        public static double MaxY { get { return new SALink("L143").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L143").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L143").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L143").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L143").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L143").IsValid; } }

        /// <summary>
        /// The second id is not limited to the ids of these classes; any string is passed through
        /// to the SALink constructor.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L143");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// No static constructor or fields, so the class needs no setup, and its members may be called
    /// in any order.
    /// </summary>
    public static class L144
    {
        public static double Slope { get { return new SALink("L144").Slope; } }
        public static double Length { get { return new SALink("L144").Length; } }
        public static double XLength { get { return new SALink("L144").XLength; } }
        public static double YLength { get { return new SALink("L144").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L144").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L144").EndPoint; } }
        public static double MinY { get { return new SALink("L144").MinY; } }
        public static double MaxY { get { return new SALink("L144").MaxY; } }
        /// <summary>
        /// MaxInterceptY and MinInterceptY take the same dSlope but each builds its own SALink, so
        /// calling both costs two constructions.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L144").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L144").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L144").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L144").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L144").IsValid; } }

        /// <summary>
        /// Both extend flags default to false, so L144.HasIntersection(id) passes false, false, and
        /// passing only one flag sets extendLink1 and leaves extendLink2 false.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L144");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wraps the fixed id "L145"; every member forwards to a newly built SALink and adds no logic,
    /// checks or conversion of its own.
    /// </summary>
    public static class L145
    {
        public static double Slope { get { return new SALink("L145").Slope; } }
        public static double Length { get { return new SALink("L145").Length; } }
        public static double XLength { get { return new SALink("L145").XLength; } }
        public static double YLength { get { return new SALink("L145").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L145").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L145").EndPoint; } }
        public static double MinY { get { return new SALink("L145").MinY; } }
        public static double MaxY { get { return new SALink("L145").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L145").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L145").MinInterceptY(dSlope);
        }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are read from two separate SALink
        /// objects; nothing here ties the two values to one snapshot.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("L145").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L145").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid is evaluated again on every read, so testing it first does not carry over into
        /// later property calls, which each build their own SALink.
        /// </summary>
        public static bool IsValid { get { return new SALink("L145").IsValid; } }

        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L145");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wraps the fixed id "L146" in the same way; only the literal differs from the other classes,
    /// so a change to the forwarding pattern has to be made in every class.
    /// </summary>
    public static class L146
    {
        public static double Slope { get { return new SALink("L146").Slope; } }
        public static double Length { get { return new SALink("L146").Length; } }
        public static double XLength { get { return new SALink("L146").XLength; } }
        public static double YLength { get { return new SALink("L146").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L146").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L146").EndPoint; } }
        /// <summary>
        /// MinY and MaxY each build their own SALink; reading both to get a range constructs two
        /// objects.
        /// </summary>
        public static double MinY { get { return new SALink("L146").MinY; } }
        public static double MaxY { get { return new SALink("L146").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L146").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L146").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L146").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L146").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L146").IsValid; } }

        /// <summary>
        /// If link2Id is "L146", both SALink objects come from the same id and the result is left
        /// to SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L146");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wraps the fixed id "L147"; a new SALink is built on each call, so this class adds nothing
    /// between the caller and SALink.
    /// </summary>
    public static class L147
    {
        public static double Slope { get { return new SALink("L147").Slope; } }
        public static double Length { get { return new SALink("L147").Length; } }
        public static double XLength { get { return new SALink("L147").XLength; } }
        public static double YLength { get { return new SALink("L147").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L147").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L147").EndPoint; } }
        public static double MinY { get { return new SALink("L147").MinY; } }
        public static double MaxY { get { return new SALink("L147").MaxY; } }
        /// <summary>
        /// The result of SALink.MaxInterceptY for the given dSlope is returned as is, including any
        /// exception it throws.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L147").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L147").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L147").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L147").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L147").IsValid; } }

        /// <summary>
        /// Neither SALink is kept after the call returns; each intersection test builds both links
        /// again.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L147");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wraps the fixed id "L148"; the forwarding pattern is the same as in L141, with every literal
    /// set to "L148".
    /// </summary>
    public static class L148
    {
        public static double Slope { get { return new SALink("L148").Slope; } }
        public static double Length { get { return new SALink("L148").Length; } }
        public static double XLength { get { return new SALink("L148").XLength; } }
        public static double YLength { get { return new SALink("L148").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L148").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L148").EndPoint; } }
        public static double MinY { get { return new SALink("L148").MinY; } }
        public static double MaxY { get { return new SALink("L148").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L148").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// MinInterceptY forwards dSlope untouched; a caller passing the result of Slope reads two
        /// separate SALink objects, one per call.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L148").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L148").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L148").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L148").IsValid; } }

        /// <summary>
        /// The id string is taken as is, with no trimming or case change, so "l148" and "L148"
        /// reach the SALink constructor as different strings.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L148");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wraps the fixed id "L149"; no field holds the link, so every member reaches SALink through a
    /// new construction.
    /// </summary>
    public static class L149
    {
        public static double Slope { get { return new SALink("L149").Slope; } }
        public static double Length { get { return new SALink("L149").Length; } }
        public static double XLength { get { return new SALink("L149").XLength; } }
        public static double YLength { get { return new SALink("L149").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L149").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L149").EndPoint; } }
        public static double MinY { get { return new SALink("L149").MinY; } }
        public static double MaxY { get { return new SALink("L149").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L149").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L149").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Reading LinearRegressionSlope and then LinearRegressionInterceptY builds two SALink
        /// objects, one per property.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("L149").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L149").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L149").IsValid; } }

        /// <summary>
        /// Argument order decides which link gets which flag: L149.HasIntersection("L150", false,
        /// true) passes false for L149 and true for L150.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L149");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Wraps the fixed id "L150"; like the other classes it cannot be instantiated, and all access
    /// goes through its static members.
    /// </summary>
    public static class L150
    {
        public static double Slope { get { return new SALink("L150").Slope; } }
        public static double Length { get { return new SALink("L150").Length; } }
        public static double XLength { get { return new SALink("L150").XLength; } }
        public static double YLength { get { return new SALink("L150").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L150").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L150").EndPoint; } }
        public static double MinY { get { return new SALink("L150").MinY; } }
        public static double MaxY { get { return new SALink("L150").MaxY; } }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L150").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L150").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L150").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L150").LinearRegressionInterceptY; } }
        /// <summary>
        /// Returns SALink.IsValid for "L150" from a new object each time; no earlier result is
        /// reused.
        /// </summary>
        public static bool IsValid { get { return new SALink("L150").IsValid; } }

        /// <summary>
        /// A failure while building either link, or inside SALink.HasIntersection, is not caught
        /// here and reaches the caller.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L150");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wraps the fixed id "L151"; each literal inside must stay "L151" for every member to refer to
    /// the same link id.
    /// </summary>
    public static class L151
    {
        public static double Slope { get { return new SALink("L151").Slope; } }
        public static double Length { get { return new SALink("L151").Length; } }
        public static double XLength { get { return new SALink("L151").XLength; } }
        public static double YLength { get { return new SALink("L151").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L151").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L151").EndPoint; } }
        public static double MinY { get { return new SALink("L151").MinY; } }
        public static double MaxY { get { return new SALink("L151").MaxY; } }
        /// <summary>
        /// dSlope is passed without any change; the matching MinInterceptY below uses a separate
        /// SALink for the same id.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L151").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L151").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get { return new SALink("L151").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L151").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L151").IsValid; } }

        /// <summary>
        /// Builds SALink("L151") and SALink(link2Id) in that order, then returns the result of the
        /// first one's HasIntersection with the second link and both flags.
        /// </summary>
        public static bool HasIntersection(String link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L151");
            SALink link2 = new SALink(link2Id);

            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
