/*
 * Eleven static facades, L361 through L371, each forward geometric queries to an SALink built from
 * the class's own id string. Every property and method constructs a fresh SALink on each call and
 * returns that object's answer unchanged. No class holds state, and nothing is cached between
 * calls. HasIntersection is the only member that takes a second id: it builds another SALink from
 * the caller's string and asks the fixed-id one whether the two meet. The eleven classes differ
 * only in the literal they pass.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// The literal "L361" appears in all fourteen members with no shared constant or field, so
    /// changing this class's id means editing every one of those occurrences.
    /// </summary>
    public static class L361 {
        /// <summary>
        /// Each read builds its own SALink, so reading Slope and then Length constructs two
        /// separate objects, one per access.
        /// </summary>
        public static double Slope => new SALink("L361").Slope;

        public static double Length => new SALink("L361").Length;

        public static double XLength => new SALink("L361").XLength;

        public static double YLength => new SALink("L361").YLength;

        /// <summary>
        /// StartPoint and EndPoint come from different SALink instances that share nothing but the
        /// id string passed to their constructors.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L361").StartPoint;

        public static SAPoint EndPoint => new SALink("L361").EndPoint;

        public static double MinY => new SALink("L361").MinY;

        public static double MaxY => new SALink("L361").MaxY;

        /// <summary>
        /// dSlope is forwarded untouched, with no range or NaN check at this layer, so whether a
        /// value is accepted is decided entirely inside SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L361").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L361").MinInterceptY(dSlope);

        /// <summary>
        /// This is forwarded to its own SALink property, separate from Slope above, and this
        /// wrapper does not relate the two values.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L361").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L361").LinearRegressionInterceptY;

        /// <summary>
        /// No other member reads IsValid before forwarding. A caller who wants to guard a query
        /// must read it first, which costs one more SALink construction.
        /// </summary>
        public static bool IsValid => new SALink("L361").IsValid;

        /// <summary>
        /// Both extend flags default to false, so HasIntersection("L362") forwards the call as
        /// (other, false, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            // The receiver is the fixed-id link, which fixes the roles: extendLink1 applies to it,
            // and extendLink2 applies to the link built from link2Id.
            var thisLink = new SALink("L361");
            // link2Id goes straight to the constructor with no null or self check. Passing "L361"
            // here yields two distinct SALink objects built from the same id.
            var otherLink = new SALink(link2Id);

            // The boolean comes back exactly as SALink.HasIntersection returns it.
            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This has the same fourteen members as L361, with "L362" as the only difference. A change to
    /// one class's shape has to be repeated in all eleven for them to keep matching.
    /// </summary>
    public static class L362 {
        public static double Slope => new SALink("L362").Slope;

        /// <summary>
        /// A loop that reads L362.Length n times builds n SALink objects, because nothing is kept
        /// between accesses.
        /// </summary>
        public static double Length => new SALink("L362").Length;

        public static double XLength => new SALink("L362").XLength;

        public static double YLength => new SALink("L362").YLength;

        public static SAPoint StartPoint => new SALink("L362").StartPoint;

        public static SAPoint EndPoint => new SALink("L362").EndPoint;

        public static double MinY => new SALink("L362").MinY;

        public static double MaxY => new SALink("L362").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L362").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L362").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L362").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L362").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L362").IsValid;

        /// <summary>
        /// For L362.HasIntersection("L363", true), extendLink1 is true and extendLink2 stays false,
        /// so only the L362 side receives the extend flag.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L362");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This mirrors L361 member for member, passing "L363" wherever L361 passes its own literal.
    /// </summary>
    public static class L363 {
        public static double Slope => new SALink("L363").Slope;

        public static double Length => new SALink("L363").Length;

        public static double XLength => new SALink("L363").XLength;

        public static double YLength => new SALink("L363").YLength;

        /// <summary>
        /// The SAPoint is returned as SALink hands it back; this wrapper neither copies nor adjusts
        /// it.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L363").StartPoint;

        public static SAPoint EndPoint => new SALink("L363").EndPoint;

        public static double MinY => new SALink("L363").MinY;

        public static double MaxY => new SALink("L363").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L363").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L363").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L363").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L363").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L363").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L363");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This is one more fixed-id facade, with "L364" in every member.
    /// </summary>
    public static class L364 {
        public static double Slope => new SALink("L364").Slope;

        public static double Length => new SALink("L364").Length;

        public static double XLength => new SALink("L364").XLength;

        public static double YLength => new SALink("L364").YLength;

        public static SAPoint StartPoint => new SALink("L364").StartPoint;

        public static SAPoint EndPoint => new SALink("L364").EndPoint;

        /// <summary>
        /// MinY and MaxY read in sequence come from two separate SALink objects, not one snapshot.
        /// </summary>
        public static double MinY => new SALink("L364").MinY;

        public static double MaxY => new SALink("L364").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L364").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L364").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L364").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L364").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L364").IsValid;

        /// <summary>
        /// link2Id may name any id, including one handled by a sibling class such as "L365", since
        /// only the string reaches SALink.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L364");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This class carries the literal "L365" throughout; its members follow the same forwarding
    /// pattern as the other ten classes.
    /// </summary>
    public static class L365 {
        public static double Slope => new SALink("L365").Slope;

        public static double Length => new SALink("L365").Length;

        public static double XLength => new SALink("L365").XLength;

        public static double YLength => new SALink("L365").YLength;

        public static SAPoint StartPoint => new SALink("L365").StartPoint;

        public static SAPoint EndPoint => new SALink("L365").EndPoint;

        public static double MinY => new SALink("L365").MinY;

        public static double MaxY => new SALink("L365").MaxY;

        /// <summary>
        /// Calling MaxInterceptY and MinInterceptY with the same dSlope, for example 0.02, builds
        /// two SALink objects and passes 0.02 to each unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L365").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L365").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L365").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L365").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L365").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L365");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This is the facade bound to "L366", with no members beyond the shared set.
    /// </summary>
    public static class L366 {
        public static double Slope => new SALink("L366").Slope;

        public static double Length => new SALink("L366").Length;

        public static double XLength => new SALink("L366").XLength;

        public static double YLength => new SALink("L366").YLength;

        public static SAPoint StartPoint => new SALink("L366").StartPoint;

        public static SAPoint EndPoint => new SALink("L366").EndPoint;

        public static double MinY => new SALink("L366").MinY;

        public static double MaxY => new SALink("L366").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L366").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L366").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L366").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L366").LinearRegressionInterceptY;

        /// <summary>
        /// IsValid here reflects only a freshly built SALink("L366"), and its result is not
        /// remembered for later calls on this class.
        /// </summary>
        public static bool IsValid => new SALink("L366").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L366");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This is the facade bound to "L367"; every member constructs SALink("L367") on each call.
    /// </summary>
    public static class L367 {
        public static double Slope => new SALink("L367").Slope;

        public static double Length => new SALink("L367").Length;

        public static double XLength => new SALink("L367").XLength;

        public static double YLength => new SALink("L367").YLength;

        public static SAPoint StartPoint => new SALink("L367").StartPoint;

        public static SAPoint EndPoint => new SALink("L367").EndPoint;

        public static double MinY => new SALink("L367").MinY;

        public static double MaxY => new SALink("L367").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L367").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L367").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L367").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L367").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L367").IsValid;

        /// <summary>
        /// Omitting both flags, as in HasIntersection("L361"), passes false twice, so neither link
        /// gets the extend flag.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L367");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This is the facade bound to "L368", identical in shape to its siblings.
    /// </summary>
    public static class L368 {
        public static double Slope => new SALink("L368").Slope;

        public static double Length => new SALink("L368").Length;

        public static double XLength => new SALink("L368").XLength;

        /// <summary>
        /// XLength and YLength are separate forwards, and each one builds its own SALink.
        /// </summary>
        public static double YLength => new SALink("L368").YLength;

        public static SAPoint StartPoint => new SALink("L368").StartPoint;

        public static SAPoint EndPoint => new SALink("L368").EndPoint;

        public static double MinY => new SALink("L368").MinY;

        public static double MaxY => new SALink("L368").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L368").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L368").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L368").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L368").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L368").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L368");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This is the facade bound to "L369".
    /// </summary>
    public static class L369 {
        public static double Slope => new SALink("L369").Slope;

        public static double Length => new SALink("L369").Length;

        public static double XLength => new SALink("L369").XLength;

        public static double YLength => new SALink("L369").YLength;

        public static SAPoint StartPoint => new SALink("L369").StartPoint;

        public static SAPoint EndPoint => new SALink("L369").EndPoint;

        public static double MinY => new SALink("L369").MinY;

        public static double MaxY => new SALink("L369").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L369").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L369").MinInterceptY(dSlope);

        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY each construct their own SALink, so
        /// reading the pair costs two constructions.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L369").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L369").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L369").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L369");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This is the facade bound to "L370".
    /// </summary>
    public static class L370 {
        public static double Slope => new SALink("L370").Slope;

        public static double Length => new SALink("L370").Length;

        public static double XLength => new SALink("L370").XLength;

        public static double YLength => new SALink("L370").YLength;

        public static SAPoint StartPoint => new SALink("L370").StartPoint;

        public static SAPoint EndPoint => new SALink("L370").EndPoint;

        public static double MinY => new SALink("L370").MinY;

        public static double MaxY => new SALink("L370").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L370").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L370").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L370").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L370").LinearRegressionInterceptY;

        public static bool IsValid => new SALink("L370").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            // The fixed-id link is built before the other one, so any exception from constructing
            // SALink("L370") surfaces before link2Id is used.
            var thisLink = new SALink("L370");
            var otherLink = new SALink(link2Id);

            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// This is the facade bound to "L371", the last in this set, following the same pattern as
    /// L361.
    /// </summary>
    public static class L371 {
        public static double Slope => new SALink("L371").Slope;

        public static double Length => new SALink("L371").Length;

        public static double XLength => new SALink("L371").XLength;

        public static double YLength => new SALink("L371").YLength;

        public static SAPoint StartPoint => new SALink("L371").StartPoint;

        public static SAPoint EndPoint => new SALink("L371").EndPoint;

        public static double MinY => new SALink("L371").MinY;

        public static double MaxY => new SALink("L371").MaxY;

        public static double MaxInterceptY(double dSlope) => new SALink("L371").MaxInterceptY(dSlope);

        public static double MinInterceptY(double dSlope) => new SALink("L371").MinInterceptY(dSlope);

        public static double LinearRegressionSlope => new SALink("L371").LinearRegressionSlope;

        public static double LinearRegressionInterceptY => new SALink("L371").LinearRegressionInterceptY;

        /// <summary>
        /// IsValid forwards SALink("L371").IsValid unchanged, with no extra condition added here.
        /// </summary>
        public static bool IsValid => new SALink("L371").IsValid;

        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var thisLink = new SALink("L371");
            // The second SALink comes only from the caller's string; the class adds nothing to it.
            var otherLink = new SALink(link2Id);

            // The flags keep their order here: extendLink1 goes with the L371 side, and
            // extendLink2 goes with the link built from link2Id.
            return thisLink.HasIntersection(otherLink, extendLink1, extendLink2);
        }
    }
}
