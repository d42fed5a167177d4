/*
 * Gives each of the links "L262" through "L272" a static class of its own, whose members pass
 * straight through to an SALink built from that class's id. No class stores anything. Every
 * property read and every method call builds its own SALink from the literal id and returns that
 * object's answer unchanged, so two reads of one property go through two separate SALink
 * instances. HasIntersection is the only member that builds a second SALink, from the id the
 * caller passes, and hands it to the first link's own HasIntersection.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// The literal "L262" is written out in all fourteen members rather than held in a constant.
    /// Pointing this class at another link means editing every one of them, and missing one would
    /// leave members of the same class answering for different links.
    /// </summary>
    public static class L262 {
        /// <summary>
        /// Each read creates a new SALink, so an expression that combines Slope and Length builds
        /// two instances for the same id.
        /// </summary>
        public static double Slope => new SALink("L262").Slope;
        public static double Length => new SALink("L262").Length;
        public static double XLength => new SALink("L262").XLength;
        public static double YLength => new SALink("L262").YLength;
        /// <summary>
        /// StartPoint and EndPoint hand back whatever SAPoint the fresh SALink returns, and this
        /// class keeps no reference to it afterwards.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L262").StartPoint;
        public static SAPoint EndPoint => new SALink("L262").EndPoint;
        public static double MinY => new SALink("L262").MinY;
        public static double MaxY => new SALink("L262").MaxY;
        /// <summary>
        /// dSlope reaches SALink untouched: no range check, no conversion and no default.
        /// MaxInterceptY and MinInterceptY differ only in which SALink method they forward to.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L262").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L262").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L262").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L262").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is read from an instance of its own. A caller that checks it and then reads
        /// another property works with a separate SALink for that second read.
        /// </summary>
        public static bool IsValid => new SALink("L262").IsValid;
        /// <summary>
        /// The two flags are forwarded in the order they are declared, so extendLink1 applies to
        /// this class's link and extendLink2 to the link named by link2Id. For example,
        /// L262.HasIntersection("L270", true) becomes new SALink("L262").HasIntersection(new
        /// SALink("L270"), true, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            // link2Id goes to the SALink constructor exactly as given, so a null or unknown id is
            // handled there, not here.
            return new SALink("L262").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L263 has the same fourteen members as L262, and only the id literal differs. A class for a
    /// further link is made by copying one of these blocks and replacing every literal in it.
    /// </summary>
    public static class L263 {
        public static double Slope => new SALink("L263").Slope;
        public static double Length => new SALink("L263").Length;
        public static double XLength => new SALink("L263").XLength;
        public static double YLength => new SALink("L263").YLength;
        public static SAPoint StartPoint => new SALink("L263").StartPoint;
        public static SAPoint EndPoint => new SALink("L263").EndPoint;
        public static double MinY => new SALink("L263").MinY;
        public static double MaxY => new SALink("L263").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L263").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L263").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L263").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L263").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L263").IsValid;
        /// <summary>
        /// Passing this class's own id, "L263", as link2Id builds two separate SALink objects for
        /// the same link and compares them.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L263").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Every member of L264 builds its SALink with "L264", including the first operand of
    /// HasIntersection. Only link2Id names a different link.
    /// </summary>
    public static class L264 {
        public static double Slope => new SALink("L264").Slope;
        public static double Length => new SALink("L264").Length;
        public static double XLength => new SALink("L264").XLength;
        public static double YLength => new SALink("L264").YLength;
        public static SAPoint StartPoint => new SALink("L264").StartPoint;
        public static SAPoint EndPoint => new SALink("L264").EndPoint;
        public static double MinY => new SALink("L264").MinY;
        public static double MaxY => new SALink("L264").MaxY;
        /// <summary>
        /// The slope given here is forwarded as is. Calling MaxInterceptY and then MinInterceptY
        /// with the same dSlope builds two SALink instances for "L264".
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L264").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L264").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L264").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L264").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L264").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L264").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// For L265 the two regression members each build an SALink of their own. A slope and intercept
    /// read one after the other therefore come from two instances of the link.
    /// </summary>
    public static class L265 {
        public static double Slope => new SALink("L265").Slope;
        public static double Length => new SALink("L265").Length;
        public static double XLength => new SALink("L265").XLength;
        public static double YLength => new SALink("L265").YLength;
        public static SAPoint StartPoint => new SALink("L265").StartPoint;
        public static SAPoint EndPoint => new SALink("L265").EndPoint;
        public static double MinY => new SALink("L265").MinY;
        public static double MaxY => new SALink("L265").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L265").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L265").MinInterceptY(dSlope);
        /// <summary>
        /// This getter takes no arguments, so the slope comes entirely from SALink("L265").
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L265").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L265").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L265").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L265").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// MinY and MaxY of L266 are separate reads, each built from an instance of its own. A caller
    /// needing both pays for two constructions.
    /// </summary>
    public static class L266 {
        public static double Slope => new SALink("L266").Slope;
        public static double Length => new SALink("L266").Length;
        public static double XLength => new SALink("L266").XLength;
        public static double YLength => new SALink("L266").YLength;
        public static SAPoint StartPoint => new SALink("L266").StartPoint;
        public static SAPoint EndPoint => new SALink("L266").EndPoint;
        public static double MinY => new SALink("L266").MinY;
        public static double MaxY => new SALink("L266").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L266").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L266").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L266").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L266").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L266").IsValid;
        /// <summary>
        /// If only extendLink2 should be true, extendLink1 must still be passed, as false, because
        /// both are positional. Alternatively, name the argument.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L266").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// XLength and YLength of L267 are taken from SALink as they are, and nothing in this class
    /// combines them or checks their sign.
    /// </summary>
    public static class L267 {
        public static double Slope => new SALink("L267").Slope;
        public static double Length => new SALink("L267").Length;
        public static double XLength => new SALink("L267").XLength;
        public static double YLength => new SALink("L267").YLength;
        public static SAPoint StartPoint => new SALink("L267").StartPoint;
        public static SAPoint EndPoint => new SALink("L267").EndPoint;
        public static double MinY => new SALink("L267").MinY;
        public static double MaxY => new SALink("L267").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L267").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L267").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L267").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L267").LinearRegressionInterceptY;
        /// <summary>
        /// The result of IsValid is a plain bool from a fresh SALink. This class never checks it
        /// before serving the other members, so those are forwarded whether or not it is true.
        /// </summary>
        public static bool IsValid => new SALink("L267").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L267").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L268 follows the same pattern. Each of its members reaches SALink only through the literal
    /// "L268".
    /// </summary>
    public static class L268 {
        public static double Slope => new SALink("L268").Slope;
        public static double Length => new SALink("L268").Length;
        public static double XLength => new SALink("L268").XLength;
        public static double YLength => new SALink("L268").YLength;
        public static SAPoint StartPoint => new SALink("L268").StartPoint;
        public static SAPoint EndPoint => new SALink("L268").EndPoint;
        public static double MinY => new SALink("L268").MinY;
        public static double MaxY => new SALink("L268").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L268").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L268").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L268").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L268").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L268").IsValid;
        /// <summary>
        /// With both flags omitted, the call forwards false, false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L268").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// For L269 the point getters StartPoint and EndPoint build separate instances. A start and end
    /// read together come from two SALink objects.
    /// </summary>
    public static class L269 {
        public static double Slope => new SALink("L269").Slope;
        public static double Length => new SALink("L269").Length;
        public static double XLength => new SALink("L269").XLength;
        public static double YLength => new SALink("L269").YLength;
        public static SAPoint StartPoint => new SALink("L269").StartPoint;
        public static SAPoint EndPoint => new SALink("L269").EndPoint;
        public static double MinY => new SALink("L269").MinY;
        public static double MaxY => new SALink("L269").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L269").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L269").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L269").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L269").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L269").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L269").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L270 can be named as link2Id by any other class here. Inside those calls "L270" is then the
    /// second operand, and the extendLink2 flag applies to it.
    /// </summary>
    public static class L270 {
        public static double Slope => new SALink("L270").Slope;
        public static double Length => new SALink("L270").Length;
        public static double XLength => new SALink("L270").XLength;
        public static double YLength => new SALink("L270").YLength;
        public static SAPoint StartPoint => new SALink("L270").StartPoint;
        public static SAPoint EndPoint => new SALink("L270").EndPoint;
        public static double MinY => new SALink("L270").MinY;
        public static double MaxY => new SALink("L270").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L270").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L270").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L270").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L270").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L270").IsValid;
        /// <summary>
        /// Here L270 is the first operand, so its own extension follows extendLink1.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L270").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L271 mirrors the blocks above it, and only the id literal differs. Its fourteen expressions
    /// all carry "L271".
    /// </summary>
    public static class L271 {
        public static double Slope => new SALink("L271").Slope;
        public static double Length => new SALink("L271").Length;
        public static double XLength => new SALink("L271").XLength;
        public static double YLength => new SALink("L271").YLength;
        public static SAPoint StartPoint => new SALink("L271").StartPoint;
        public static SAPoint EndPoint => new SALink("L271").EndPoint;
        public static double MinY => new SALink("L271").MinY;
        public static double MaxY => new SALink("L271").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L271").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L271").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L271").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L271").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L271").IsValid;
        /// <summary>
        /// Swapping the two flag values changes which link is extended, because the receiver and
        /// the argument are not interchangeable in this call.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L271").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// L272 closes the range with the same members and the literal "L272" in each.
    /// </summary>
    public static class L272 {
        public static double Slope => new SALink("L272").Slope;
        public static double Length => new SALink("L272").Length;
        public static double XLength => new SALink("L272").XLength;
        public static double YLength => new SALink("L272").YLength;
        public static SAPoint StartPoint => new SALink("L272").StartPoint;
        public static SAPoint EndPoint => new SALink("L272").EndPoint;
        public static double MinY => new SALink("L272").MinY;
        public static double MaxY => new SALink("L272").MaxY;
        /// <summary>
        /// As in every class, the argument is forwarded unchanged to an SALink built just for this
        /// call.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L272").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L272").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L272").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L272").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L272").IsValid;
        /// <summary>
        /// Whatever id the caller gives, the new SALink(link2Id) built here is used only for this
        /// one call and is not kept.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
            return new SALink("L272").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
        }
    }
}
