/*
 * Eleven static classes, AL736 through AL746, each tied to one fixed link Id string, forward
 * geometry queries to SALink from the workflow engine. Every property and method builds a new
 * SALink from that Id on each call and returns the matching SALink member, so the classes hold no
 * fields or state and their members can be called in any order. HasIntersection is the only member
 * that takes a second Id. It builds one SALink for the fixed Id and another for the caller's Id,
 * then returns the first link's HasIntersection result for the second with both extend flags
 * passed straight through.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{

#nullable disable

    #region AL736

    /// <summary>
    /// Link with Id "AL736"
    /// </summary>
    public static class AL736
    {
        /// <summary>
        /// Each read constructs a new SALink from the literal "AL736" and returns its Slope;
        /// nothing is stored here, so the value is whatever SALink reports at the moment of the
        /// read.
        /// </summary>
        public static double Slope => new SALink("AL736").Slope;
        public static double Length => new SALink("AL736").Length;
        public static double XLength => new SALink("AL736").XLength;
        public static double YLength => new SALink("AL736").YLength;

        /// <summary>
        /// StartPoint and EndPoint come from two separate SALink constructions, so reading both for
        /// AL736 builds two objects, one per property.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL736").StartPoint;
        public static SAPoint EndPoint => new SALink("AL736").EndPoint;

        public static double MinY => new SALink("AL736").MinY;
        public static double MaxY => new SALink("AL736").MaxY;

        /// <summary>
        /// dSlope goes to SALink.MaxInterceptY unchanged; no range or sign check is made here, so
        /// any bounds on it are set by SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL736").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL736").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL736").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL736").LinearRegressionInterceptY;

        /// <summary>
        /// IsValid is read from its own fresh SALink, not from the one that a following property
        /// read builds; the check and the later read are separate calls.
        /// </summary>
        public static bool IsValid => new SALink("AL736").IsValid;

        /// <summary>
        /// The first link is fixed to "AL736" and the second comes from link2Id; both extend flags
        /// default to false when omitted.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL736");
            // link2Id is handed to the SALink constructor without any null or empty check in this
            // method.
            var link2 = new SALink(link2Id);
            // The flags are forwarded in the same order they were received, so swapping them at a
            // call site changes which argument SALink receives in each position.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL736

    #region AL737

    /// <summary>
    /// Link with Id "AL737"
    /// </summary>
    public static class AL737
    {
        /// <summary>
        /// All 14 Id literals in this class read "AL737"; because no shared field holds the Id, a
        /// copy made for another Id must change every one of them.
        /// </summary>
        public static double Slope => new SALink("AL737").Slope;
        public static double Length => new SALink("AL737").Length;
        public static double XLength => new SALink("AL737").XLength;
        public static double YLength => new SALink("AL737").YLength;

        public static SAPoint StartPoint => new SALink("AL737").StartPoint;
        public static SAPoint EndPoint => new SALink("AL737").EndPoint;

        public static double MinY => new SALink("AL737").MinY;
        public static double MaxY => new SALink("AL737").MaxY;

        /// <summary>
        /// MaxInterceptY and MinInterceptY take the same dSlope parameter and differ only in which
        /// SALink method they call.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL737").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL737").MinInterceptY(dSlope);

        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are fetched through two distinct
        /// SALink objects, so a caller that combines them, for example slope times x plus
        /// intercept, triggers two constructions.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("AL737").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL737").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("AL737").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Calling AL737.HasIntersection("AL738") builds SALink("AL737") here as link1 and
            // SALink("AL738") as link2.
            var link1 = new SALink("AL737");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL737

    #region AL738

    /// <summary>
    /// Link with Id "AL738"
    /// </summary>
    public static class AL738
    {
        /// <summary>
        /// Slope, Length, XLength and YLength each build their own SALink("AL738"), so reading all
        /// four constructs four objects.
        /// </summary>
        public static double Slope => new SALink("AL738").Slope;
        public static double Length => new SALink("AL738").Length;
        public static double XLength => new SALink("AL738").XLength;
        public static double YLength => new SALink("AL738").YLength;

        public static SAPoint StartPoint => new SALink("AL738").StartPoint;
        public static SAPoint EndPoint => new SALink("AL738").EndPoint;

        /// <summary>
        /// MinY and MaxY also use independent constructions; this class does no ordering or
        /// comparison between the two values.
        /// </summary>
        public static double MinY => new SALink("AL738").MinY;
        public static double MaxY => new SALink("AL738").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("AL738").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL738").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL738").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL738").LinearRegressionInterceptY;

        /// <summary>
        /// No exception handling surrounds any member in this class, so anything SALink raises for
        /// this Id reaches the caller directly.
        /// </summary>
        public static bool IsValid => new SALink("AL738").IsValid;

        /// <summary>
        /// link2Id may also be "AL738"; this method builds the second SALink from it like any other
        /// Id and does not compare the two strings.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL738");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL738

    #region AL739

    /// <summary>
    /// Link with Id "AL739"
    /// </summary>
    public static class AL739
    {
        /// <summary>
        /// The class is static and its members are all expression-bodied or forwarding, so it has
        /// no constructor, fields or cached values and needs no setup before use.
        /// </summary>
        public static double Slope => new SALink("AL739").Slope;
        public static double Length => new SALink("AL739").Length;
        public static double XLength => new SALink("AL739").XLength;
        public static double YLength => new SALink("AL739").YLength;

        public static SAPoint StartPoint => new SALink("AL739").StartPoint;
        public static SAPoint EndPoint => new SALink("AL739").EndPoint;

        public static double MinY => new SALink("AL739").MinY;
        public static double MaxY => new SALink("AL739").MaxY;

        /// <summary>
        /// Whatever dSlope the caller passes, including zero or a negative value, is forwarded
        /// untouched; the result comes entirely from SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL739").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL739").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL739").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL739").LinearRegressionInterceptY;

        /// <summary>
        /// IsValid returns SALink's bool with no extra logic added here.
        /// </summary>
        public static bool IsValid => new SALink("AL739").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("AL739");
            var link2 = new SALink(link2Id);
            // The SALink result is returned as is; this wrapper adds only the construction of the
            // two links.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL739

    #region AL740

    /// <summary>
    /// Link with Id "AL740"
    /// </summary>
    public static class AL740
    {
        /// <summary>
        /// A caller that reads Slope, Length and IsValid for AL740 causes three SALink("AL740")
        /// constructions, one per member access.
        /// </summary>
        public static double Slope => new SALink("AL740").Slope;
        public static double Length => new SALink("AL740").Length;
        public static double XLength => new SALink("AL740").XLength;
        public static double YLength => new SALink("AL740").YLength;

        public static SAPoint StartPoint => new SALink("AL740").StartPoint;
        public static SAPoint EndPoint => new SALink("AL740").EndPoint;

        public static double MinY => new SALink("AL740").MinY;
        public static double MaxY => new SALink("AL740").MaxY;

        /// <summary>
        /// MaxInterceptY(0.5) on AL740 builds SALink("AL740") and returns that object's
        /// MaxInterceptY(0.5), with the 0.5 passed through unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL740").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL740").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL740").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL740").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("AL740").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 is created before link2, so the fixed Id "AL740" is always constructed first.
            var link1 = new SALink("AL740");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL740

    #region AL741

    /// <summary>
    /// Link with Id "AL741"
    /// </summary>
    public static class AL741
    {
        /// <summary>
        /// Same forwarding pattern with the literal "AL741"; every member here reads through a new
        /// SALink built from that string.
        /// </summary>
        public static double Slope => new SALink("AL741").Slope;
        public static double Length => new SALink("AL741").Length;
        public static double XLength => new SALink("AL741").XLength;
        public static double YLength => new SALink("AL741").YLength;

        public static SAPoint StartPoint => new SALink("AL741").StartPoint;
        public static SAPoint EndPoint => new SALink("AL741").EndPoint;

        public static double MinY => new SALink("AL741").MinY;
        public static double MaxY => new SALink("AL741").MaxY;

        /// <summary>
        /// dSlope is the only input; the link itself is fixed by the literal, not chosen by the
        /// caller.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL741").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL741").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL741").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL741").LinearRegressionInterceptY;

        /// <summary>
        /// Each IsValid read is its own SALink construction, so checking it twice builds two
        /// objects.
        /// </summary>
        public static bool IsValid => new SALink("AL741").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Only the second link varies by call; the first is always built from "AL741".
            var link1 = new SALink("AL741");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL741

    #region AL742

    /// <summary>
    /// Link with Id "AL742"
    /// </summary>
    public static class AL742
    {
        /// <summary>
        /// Members here use the literal "AL742"; keep all 14 occurrences in step when editing the
        /// class.
        /// </summary>
        public static double Slope => new SALink("AL742").Slope;
        public static double Length => new SALink("AL742").Length;
        public static double XLength => new SALink("AL742").XLength;
        public static double YLength => new SALink("AL742").YLength;

        public static SAPoint StartPoint => new SALink("AL742").StartPoint;
        public static SAPoint EndPoint => new SALink("AL742").EndPoint;

        public static double MinY => new SALink("AL742").MinY;
        public static double MaxY => new SALink("AL742").MaxY;

        /// <summary>
        /// Forwarded as is; MinInterceptY below follows the same path with the other SALink method.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL742").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL742").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL742").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL742").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("AL742").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Two SALink objects are built on every call, even when both Ids are the same string.
            var link1 = new SALink("AL742");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL742

    #region AL743

    /// <summary>
    /// Link with Id "AL743"
    /// </summary>
    public static class AL743
    {
        /// <summary>
        /// The literal "AL743" is repeated in each member rather than held in a constant, so each
        /// access constructs from the string directly.
        /// </summary>
        public static double Slope => new SALink("AL743").Slope;
        public static double Length => new SALink("AL743").Length;
        public static double XLength => new SALink("AL743").XLength;
        public static double YLength => new SALink("AL743").YLength;

        public static SAPoint StartPoint => new SALink("AL743").StartPoint;
        public static SAPoint EndPoint => new SALink("AL743").EndPoint;

        public static double MinY => new SALink("AL743").MinY;
        public static double MaxY => new SALink("AL743").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("AL743").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL743").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL743").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL743").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("AL743").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The results of both constructions are used only for this one call and are not kept
            // afterwards.
            var link1 = new SALink("AL743");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL743

    #region AL744

    /// <summary>
    /// Link with Id "AL744"
    /// </summary>
    public static class AL744
    {
        /// <summary>
        /// Same pattern with "AL744": a new SALink per access and nothing cached between reads.
        /// </summary>
        public static double Slope => new SALink("AL744").Slope;
        public static double Length => new SALink("AL744").Length;
        public static double XLength => new SALink("AL744").XLength;
        public static double YLength => new SALink("AL744").YLength;

        public static SAPoint StartPoint => new SALink("AL744").StartPoint;
        public static SAPoint EndPoint => new SALink("AL744").EndPoint;

        public static double MinY => new SALink("AL744").MinY;
        public static double MaxY => new SALink("AL744").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("AL744").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL744").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL744").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL744").LinearRegressionInterceptY;

        /// <summary>
        /// IsValid is separate from the geometry reads above, so it does not gate them; each member
        /// can be read without checking it first.
        /// </summary>
        public static bool IsValid => new SALink("AL744").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Argument positions matter here: "AL744" is always link1 and the caller's Id is
            // always link2.
            var link1 = new SALink("AL744");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL744

    #region AL745

    /// <summary>
    /// Link with Id "AL745"
    /// </summary>
    public static class AL745
    {
        /// <summary>
        /// Forwards to SALink built from "AL745" on every access, with no state shared between
        /// members.
        /// </summary>
        public static double Slope => new SALink("AL745").Slope;
        public static double Length => new SALink("AL745").Length;
        public static double XLength => new SALink("AL745").XLength;
        public static double YLength => new SALink("AL745").YLength;

        public static SAPoint StartPoint => new SALink("AL745").StartPoint;
        public static SAPoint EndPoint => new SALink("AL745").EndPoint;

        public static double MinY => new SALink("AL745").MinY;
        public static double MaxY => new SALink("AL745").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("AL745").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL745").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL745").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL745").LinearRegressionInterceptY;

        /// <summary>
        /// IsValid, like the other members, returns SALink's value without transforming it.
        /// </summary>
        public static bool IsValid => new SALink("AL745").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The two extend flags are never inspected here; they only pass through to
            // SALink.HasIntersection.
            var link1 = new SALink("AL745");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL745

    #region AL746

    /// <summary>
    /// Link with Id "AL746"
    /// </summary>
    public static class AL746
    {
        /// <summary>
        /// Members here read through SALink("AL746"); none of the 14 literals in this class refers
        /// to another Id.
        /// </summary>
        public static double Slope => new SALink("AL746").Slope;
        public static double Length => new SALink("AL746").Length;
        public static double XLength => new SALink("AL746").XLength;
        public static double YLength => new SALink("AL746").YLength;

        public static SAPoint StartPoint => new SALink("AL746").StartPoint;
        public static SAPoint EndPoint => new SALink("AL746").EndPoint;

        public static double MinY => new SALink("AL746").MinY;
        public static double MaxY => new SALink("AL746").MaxY;

        /// <summary>
        /// dSlope is forwarded unchanged, and nothing is computed in this class itself.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL746").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("AL746").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("AL746").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL746").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("AL746").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // As in the other classes, link1 is fixed to this class's Id, and link2Id alone
            // selects the other link.
            var link1 = new SALink("AL746");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    #endregion AL746

}
