/*
 * Gives each of the fixed identifiers AL109 through AL119 a static class whose members build a new
 * SALink from that identifier string and return the member of the same name. Callers can then
 * write AL112.Slope instead of building the link object themselves. No state is kept between
 * calls: every property read and method call makes its own SALink, so two reads in a row query two
 * separate objects. HasIntersection is the one member that uses two links, pairing the class's own
 * identifier with one the caller supplies. No call order is needed among the members.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member of this class repeats the literal "AL109". If the identifier changes in one
    /// member but not the others, members of the same class will describe different links.
    /// </summary>
    public static class AL109
    {
        /// <summary>
        /// These getters have no backing field. The SALink is built on each read and then dropped,
        /// so this class never caches a value or notices when the underlying link changes.
        /// </summary>
        public static double Slope => new SALink("AL109").Slope;
        public static double Length => new SALink("AL109").Length;
        public static double XLength => new SALink("AL109").XLength;
        public static double YLength => new SALink("AL109").YLength;
        /// <summary>
        /// Reading both StartPoint and EndPoint builds two SALink instances. Whether the two points
        /// belong to the same state of the link depends on SALink, not on this wrapper.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL109").StartPoint;
        public static SAPoint EndPoint => new SALink("AL109").EndPoint;
        public static double MinY => new SALink("AL109").MinY;
        public static double MaxY => new SALink("AL109").MaxY;
        /// <summary>
        /// dSlope is passed through unchanged, with no range or NaN check at this level. Whatever
        /// SALink does with unusual slopes is what the caller gets.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL109").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL109").MinInterceptY(dSlope);
        /// <summary>
        /// Reading LinearRegressionSlope and LinearRegressionInterceptY together costs two SALink
        /// constructions, one for each property.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("AL109").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL109").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is read from its own fresh SALink. A guard such as "if IsValid then read Slope"
        /// checks one object and reads another, so it relies on SALink giving consistent answers
        /// for the same identifier.
        /// </summary>
        public static bool IsValid => new SALink("AL109").IsValid;
        /// <summary>
        /// The flags default to false, so the shortest call passes only the other link's
        /// identifier. For example, AL109.HasIntersection("AL112", true) runs new
        /// SALink("AL109").HasIntersection(new SALink("AL112"), true, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            // link1 is always this class's own link. extendLink1 therefore goes with "AL109" and
            // extendLink2 with link2Id, in the positions SALink.HasIntersection receives them.
            SALink link1 = new SALink("AL109");
            // link2Id reaches the SALink constructor unchanged; null, empty or unknown identifiers
            // are not checked here. Passing "AL109" itself builds two objects for the same
            // identifier.
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Repeats the AL109 member set, with "AL110" fixed as the identifier in every member.
    /// </summary>
    public static class AL110
    {
        public static double Slope => new SALink("AL110").Slope;
        public static double Length => new SALink("AL110").Length;
        public static double XLength => new SALink("AL110").XLength;
        public static double YLength => new SALink("AL110").YLength;
        public static SAPoint StartPoint => new SALink("AL110").StartPoint;
        public static SAPoint EndPoint => new SALink("AL110").EndPoint;
        public static double MinY => new SALink("AL110").MinY;
        public static double MaxY => new SALink("AL110").MaxY;
        /// <summary>
        /// For example, AL110.MaxInterceptY(0.02) evaluates new
        /// SALink("AL110").MaxInterceptY(0.02). The double that SALink returns comes back without
        /// rounding or adjustment.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL110").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL110").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL110").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL110").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL110").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            // The link built here is discarded when the method returns, so repeated intersection
            // checks against several other links rebuild it each time.
            SALink link1 = new SALink("AL110");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding pattern, bound to "AL111".
    /// </summary>
    public static class AL111
    {
        public static double Slope => new SALink("AL111").Slope;
        public static double Length => new SALink("AL111").Length;
        public static double XLength => new SALink("AL111").XLength;
        public static double YLength => new SALink("AL111").YLength;
        /// <summary>
        /// The SAPoint comes straight from the freshly built SALink's StartPoint, with no
        /// transformation here.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL111").StartPoint;
        public static SAPoint EndPoint => new SALink("AL111").EndPoint;
        public static double MinY => new SALink("AL111").MinY;
        public static double MaxY => new SALink("AL111").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL111").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL111").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL111").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL111").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL111").IsValid;
        /// <summary>
        /// The argument order is fixed: this class's link is always first, so
        /// AL111.HasIntersection("AL114") and AL114.HasIntersection("AL111") call
        /// SALink.HasIntersection on different receivers.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL111");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding pattern, bound to "AL112".
    /// </summary>
    public static class AL112
    {
        public static double Slope => new SALink("AL112").Slope;
        public static double Length => new SALink("AL112").Length;
        public static double XLength => new SALink("AL112").XLength;
        public static double YLength => new SALink("AL112").YLength;
        public static SAPoint StartPoint => new SALink("AL112").StartPoint;
        public static SAPoint EndPoint => new SALink("AL112").EndPoint;
        /// <summary>
        /// MinY and MaxY are separate reads. Using both to get a vertical span builds two links.
        /// </summary>
        public static double MinY => new SALink("AL112").MinY;
        public static double MaxY => new SALink("AL112").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL112").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL112").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL112").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL112").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL112").IsValid;
        /// <summary>
        /// With only link2Id given, AL112.HasIntersection("AL115") runs new
        /// SALink("AL112").HasIntersection(new SALink("AL115"), false, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL112");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding pattern, bound to "AL113".
    /// </summary>
    public static class AL113
    {
        public static double Slope => new SALink("AL113").Slope;
        public static double Length => new SALink("AL113").Length;
        public static double XLength => new SALink("AL113").XLength;
        public static double YLength => new SALink("AL113").YLength;
        public static SAPoint StartPoint => new SALink("AL113").StartPoint;
        public static SAPoint EndPoint => new SALink("AL113").EndPoint;
        public static double MinY => new SALink("AL113").MinY;
        public static double MaxY => new SALink("AL113").MaxY;
        /// <summary>
        /// MaxInterceptY and MinInterceptY take the same dSlope parameter. Calling both with one
        /// slope, such as 0.5, yields two results from two separately built links.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL113").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL113").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL113").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL113").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL113").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL113");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding pattern, bound to "AL114".
    /// </summary>
    public static class AL114
    {
        public static double Slope => new SALink("AL114").Slope;
        public static double Length => new SALink("AL114").Length;
        public static double XLength => new SALink("AL114").XLength;
        public static double YLength => new SALink("AL114").YLength;
        public static SAPoint StartPoint => new SALink("AL114").StartPoint;
        public static SAPoint EndPoint => new SALink("AL114").EndPoint;
        public static double MinY => new SALink("AL114").MinY;
        public static double MaxY => new SALink("AL114").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL114").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL114").MinInterceptY(dSlope);
        /// <summary>
        /// The regression values come only from SALink; no points are collected or fitted here.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("AL114").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL114").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL114").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            // Apart from the "AL114" literal, the body matches the other classes, so a change to
            // how intersections are tested must be repeated in each class.
            SALink link1 = new SALink("AL114");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding pattern, bound to "AL115".
    /// </summary>
    public static class AL115
    {
        public static double Slope => new SALink("AL115").Slope;
        public static double Length => new SALink("AL115").Length;
        public static double XLength => new SALink("AL115").XLength;
        public static double YLength => new SALink("AL115").YLength;
        public static SAPoint StartPoint => new SALink("AL115").StartPoint;
        public static SAPoint EndPoint => new SALink("AL115").EndPoint;
        public static double MinY => new SALink("AL115").MinY;
        public static double MaxY => new SALink("AL115").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL115").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL115").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL115").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL115").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is a plain forward, with no try or fallback. Anything SALink throws for this
        /// identifier reaches the caller directly.
        /// </summary>
        public static bool IsValid => new SALink("AL115").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL115");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding pattern, bound to "AL116".
    /// </summary>
    public static class AL116
    {
        public static double Slope => new SALink("AL116").Slope;
        public static double Length => new SALink("AL116").Length;
        public static double XLength => new SALink("AL116").XLength;
        public static double YLength => new SALink("AL116").YLength;
        public static SAPoint StartPoint => new SALink("AL116").StartPoint;
        public static SAPoint EndPoint => new SALink("AL116").EndPoint;
        public static double MinY => new SALink("AL116").MinY;
        public static double MaxY => new SALink("AL116").MaxY;
        /// <summary>
        /// The parameter name dSlope matches SALink's own parameter. A caller passes the slope as
        /// it would to SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL116").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL116").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL116").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL116").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL116").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL116");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding pattern, bound to "AL117".
    /// </summary>
    public static class AL117
    {
        public static double Slope => new SALink("AL117").Slope;
        public static double Length => new SALink("AL117").Length;
        public static double XLength => new SALink("AL117").XLength;
        public static double YLength => new SALink("AL117").YLength;
        public static SAPoint StartPoint => new SALink("AL117").StartPoint;
        public static SAPoint EndPoint => new SALink("AL117").EndPoint;
        public static double MinY => new SALink("AL117").MinY;
        public static double MaxY => new SALink("AL117").MaxY;
        /// <summary>
        /// MaxInterceptY, like every member here, is static and keeps no instance, so results do
        /// not depend on which class member was called earlier.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL117").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL117").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL117").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL117").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL117").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL117");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same forwarding pattern, bound to "AL118".
    /// </summary>
    public static class AL118
    {
        public static double Slope => new SALink("AL118").Slope;
        public static double Length => new SALink("AL118").Length;
        public static double XLength => new SALink("AL118").XLength;
        public static double YLength => new SALink("AL118").YLength;
        public static SAPoint StartPoint => new SALink("AL118").StartPoint;
        public static SAPoint EndPoint => new SALink("AL118").EndPoint;
        public static double MinY => new SALink("AL118").MinY;
        public static double MaxY => new SALink("AL118").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL118").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL118").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL118").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL118").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL118").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL118");
            SALink link2 = new SALink(link2Id);
            // The boolean result is SALink's answer unchanged. This wrapper adds no tolerance or
            // extension logic of its own.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// The last class in the file, bound to "AL119" with the same member set as the others.
    /// </summary>
    public static class AL119
    {
        public static double Slope => new SALink("AL119").Slope;
        public static double Length => new SALink("AL119").Length;
        public static double XLength => new SALink("AL119").XLength;
        public static double YLength => new SALink("AL119").YLength;
        public static SAPoint StartPoint => new SALink("AL119").StartPoint;
        public static SAPoint EndPoint => new SALink("AL119").EndPoint;
        public static double MinY => new SALink("AL119").MinY;
        public static double MaxY => new SALink("AL119").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("AL119").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) =>
            new SALink("AL119").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL119").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL119").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL119").IsValid;
        /// <summary>
        /// As in the other classes, both flags default to false. An extension request on either
        /// link must be passed explicitly by position or by name.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false,
            bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL119");
            SALink link2 = new SALink(link2Id);
            // The result passes straight back to the caller. Neither link is stored, so a later
            // call repeats both constructions.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
