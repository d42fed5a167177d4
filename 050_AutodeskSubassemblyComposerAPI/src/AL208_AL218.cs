/*
 * Defines static classes AL208 through AL218, each tied to one fixed identifier string that
 * matches its class name, and every member builds a new SALink from that string and returns the
 * matching SALink member unchanged. No fields or cached objects exist here, so every property read
 * or method call constructs its own SALink, no call depends on an earlier one and no call order is
 * required. HasIntersection is the only member that takes a second identifier; it builds a second
 * SALink from it and lets the first link test against it.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Fixes the identifier "AL208" for every member; the string is written out in each line rather
    /// than held in one constant, so renaming the link means editing every literal here along with
    /// the class name.
    /// </summary>
    public static class AL208 {
        /// <summary>
        /// Expression-bodied property, so reading it twice constructs two SALink objects; a caller
        /// needing several values from the same link pays one construction per value read.
        /// </summary>
        public static double Slope => new SALink("AL208").Slope;
        public static double Length => new SALink("AL208").Length;
        public static double XLength => new SALink("AL208").XLength;
        public static double YLength => new SALink("AL208").YLength;
        public static SAPoint StartPoint => new SALink("AL208").StartPoint;
        public static SAPoint EndPoint => new SALink("AL208").EndPoint;
        public static double MinY => new SALink("AL208").MinY;
        public static double MaxY => new SALink("AL208").MaxY;
        /// <summary>
        /// dSlope is forwarded unchanged to SALink.MaxInterceptY; this wrapper adds no checks, so
        /// any handling of zero, NaN or infinite slopes is whatever SALink applies.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL208").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL208").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL208").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL208").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is read from its own fresh SALink, so checking it first does not cover later
        /// reads; each of them builds a new SALink independently.
        /// </summary>
        public static bool IsValid => new SALink("AL208").IsValid;
        /// <summary>
        /// link2Id may name any link, including "AL208" itself; it goes straight to the SALink
        /// constructor without checks, and both extend flags default to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            // The first link is always this class's fixed identifier, so the caller controls only
            // the second link and the two extend flags.
            var link1 = new SALink("AL208");
            var link2 = new SALink(link2Id);
            // The flags are handed over in the order received: extendLink1 goes with the "AL208"
            // link and extendLink2 with the link built from link2Id.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Same shape as AL208 with the identifier "AL209"; a member added to one of these classes must
    /// be added to each of the others, with the literal matching the class name, for call sites to
    /// stay interchangeable.
    /// </summary>
    public static class AL209 {
        public static double Slope => new SALink("AL209").Slope;
        public static double Length => new SALink("AL209").Length;
        public static double XLength => new SALink("AL209").XLength;
        public static double YLength => new SALink("AL209").YLength;
        /// <summary>
        /// StartPoint and EndPoint each come from a separate SALink, so reading both ends of the
        /// link means two constructions.
        /// </summary>
        public static SAPoint StartPoint => new SALink("AL209").StartPoint;
        public static SAPoint EndPoint => new SALink("AL209").EndPoint;
        public static double MinY => new SALink("AL209").MinY;
        public static double MaxY => new SALink("AL209").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL209").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL209").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are also read from two separate
        /// SALink objects; this class does not pair them, so a caller combining them depends on
        /// SALink giving consistent results for the same identifier.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("AL209").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL209").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL209").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL209");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL210"; the string literal, not the class name, is what SALink receives, so a
    /// mismatch between the two would bind the class to a different link without any error here.
    /// </summary>
    public static class AL210 {
        public static double Slope => new SALink("AL210").Slope;
        public static double Length => new SALink("AL210").Length;
        public static double XLength => new SALink("AL210").XLength;
        public static double YLength => new SALink("AL210").YLength;
        public static SAPoint StartPoint => new SALink("AL210").StartPoint;
        public static SAPoint EndPoint => new SALink("AL210").EndPoint;
        /// <summary>
        /// MinY and MaxY are passed through as returned; this wrapper neither orders nor compares
        /// them.
        /// </summary>
        public static double MinY => new SALink("AL210").MinY;
        public static double MaxY => new SALink("AL210").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL210").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL210").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL210").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL210").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL210").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL210");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL211", forwarding member for member in the same pattern as the other classes.
    /// </summary>
    public static class AL211 {
        public static double Slope => new SALink("AL211").Slope;
        public static double Length => new SALink("AL211").Length;
        public static double XLength => new SALink("AL211").XLength;
        public static double YLength => new SALink("AL211").YLength;
        public static SAPoint StartPoint => new SALink("AL211").StartPoint;
        public static SAPoint EndPoint => new SALink("AL211").EndPoint;
        public static double MinY => new SALink("AL211").MinY;
        public static double MaxY => new SALink("AL211").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL211").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL211").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL211").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL211").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL211").IsValid;
        /// <summary>
        /// Example: AL211.HasIntersection("AL212") builds an SALink for "AL211" and one for
        /// "AL212", then returns the first link's HasIntersection result against the second, with
        /// both extend flags false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL211");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL212"; like its siblings the class has no constructor or fields, so nothing
    /// needs initializing before first use.
    /// </summary>
    public static class AL212 {
        public static double Slope => new SALink("AL212").Slope;
        public static double Length => new SALink("AL212").Length;
        public static double XLength => new SALink("AL212").XLength;
        public static double YLength => new SALink("AL212").YLength;
        public static SAPoint StartPoint => new SALink("AL212").StartPoint;
        public static SAPoint EndPoint => new SALink("AL212").EndPoint;
        public static double MinY => new SALink("AL212").MinY;
        public static double MaxY => new SALink("AL212").MaxY;
        /// <summary>
        /// Example: AL212.MaxInterceptY(0.02) passes 0.02 to the SALink built for "AL212" and
        /// returns that result directly.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL212").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL212").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL212").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL212").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL212").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL212");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL213", with the same stateless forwarding as the classes above.
    /// </summary>
    public static class AL213 {
        public static double Slope => new SALink("AL213").Slope;
        public static double Length => new SALink("AL213").Length;
        public static double XLength => new SALink("AL213").XLength;
        public static double YLength => new SALink("AL213").YLength;
        public static SAPoint StartPoint => new SALink("AL213").StartPoint;
        public static SAPoint EndPoint => new SALink("AL213").EndPoint;
        public static double MinY => new SALink("AL213").MinY;
        public static double MaxY => new SALink("AL213").MaxY;
        /// <summary>
        /// MaxInterceptY and MinInterceptY each take their own dSlope and build their own SALink,
        /// so calling both with the same slope still constructs two links.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL213").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL213").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL213").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL213").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL213").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL213");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL214"; every member here reads from a new SALink constructed with that literal.
    /// </summary>
    public static class AL214 {
        public static double Slope => new SALink("AL214").Slope;
        public static double Length => new SALink("AL214").Length;
        public static double XLength => new SALink("AL214").XLength;
        /// <summary>
        /// XLength and YLength are independent reads, each with its own SALink, same as Length.
        /// </summary>
        public static double YLength => new SALink("AL214").YLength;
        public static SAPoint StartPoint => new SALink("AL214").StartPoint;
        public static SAPoint EndPoint => new SALink("AL214").EndPoint;
        public static double MinY => new SALink("AL214").MinY;
        public static double MaxY => new SALink("AL214").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL214").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL214").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL214").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL214").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL214").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL214");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL215", following the same forwarding pattern.
    /// </summary>
    public static class AL215 {
        public static double Slope => new SALink("AL215").Slope;
        public static double Length => new SALink("AL215").Length;
        public static double XLength => new SALink("AL215").XLength;
        public static double YLength => new SALink("AL215").YLength;
        public static SAPoint StartPoint => new SALink("AL215").StartPoint;
        public static SAPoint EndPoint => new SALink("AL215").EndPoint;
        public static double MinY => new SALink("AL215").MinY;
        public static double MaxY => new SALink("AL215").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL215").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL215").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL215").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL215").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL215").IsValid;
        /// <summary>
        /// HasIntersection(link2Id, true) sets only extendLink1, the flag for the "AL215" link; to
        /// set only extendLink2 a caller must pass false for the first flag explicitly or use a
        /// named argument.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL215");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL216"; members mirror the other classes one for one.
    /// </summary>
    public static class AL216 {
        public static double Slope => new SALink("AL216").Slope;
        public static double Length => new SALink("AL216").Length;
        public static double XLength => new SALink("AL216").XLength;
        public static double YLength => new SALink("AL216").YLength;
        public static SAPoint StartPoint => new SALink("AL216").StartPoint;
        public static SAPoint EndPoint => new SALink("AL216").EndPoint;
        public static double MinY => new SALink("AL216").MinY;
        public static double MaxY => new SALink("AL216").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL216").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL216").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL216").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL216").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is returned as SALink reports it for "AL216"; no other member of this class
        /// consults it before reading.
        /// </summary>
        public static bool IsValid => new SALink("AL216").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL216");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL217", using the same per-call SALink construction as its siblings.
    /// </summary>
    public static class AL217 {
        public static double Slope => new SALink("AL217").Slope;
        public static double Length => new SALink("AL217").Length;
        public static double XLength => new SALink("AL217").XLength;
        public static double YLength => new SALink("AL217").YLength;
        public static SAPoint StartPoint => new SALink("AL217").StartPoint;
        public static SAPoint EndPoint => new SALink("AL217").EndPoint;
        public static double MinY => new SALink("AL217").MinY;
        public static double MaxY => new SALink("AL217").MaxY;
        /// <summary>
        /// MinInterceptY forwards dSlope unchanged, as MaxInterceptY does, and returns SALink's
        /// value without adjustment.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("AL217").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL217").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL217").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL217").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("AL217").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL217");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }

    /// <summary>
    /// Identifier "AL218", the last class in this series, built the same way as the others.
    /// </summary>
    public static class AL218 {
        public static double Slope => new SALink("AL218").Slope;
        public static double Length => new SALink("AL218").Length;
        public static double XLength => new SALink("AL218").XLength;
        public static double YLength => new SALink("AL218").YLength;
        public static SAPoint StartPoint => new SALink("AL218").StartPoint;
        public static SAPoint EndPoint => new SALink("AL218").EndPoint;
        public static double MinY => new SALink("AL218").MinY;
        public static double MaxY => new SALink("AL218").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("AL218").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("AL218").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("AL218").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("AL218").LinearRegressionInterceptY;
        /// <summary>
        /// Like every property here, IsValid constructs a new SALink on each read rather than
        /// reusing one.
        /// </summary>
        public static bool IsValid => new SALink("AL218").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            var link1 = new SALink("AL218");
            var link2 = new SALink(link2Id);
            // The result of SALink.HasIntersection is returned unchanged; there is no exception
            // handling here, so anything thrown while building either link or testing them reaches
            // the caller.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
