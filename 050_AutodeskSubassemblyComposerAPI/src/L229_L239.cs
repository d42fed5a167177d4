/*
 * Exposes eleven links, identified by the strings "L229" through "L239", as static classes whose
 * members are thin read-only wrappers over SALink. Every property and method builds a new SALink
 * from the class's hard-coded id, calls the SALink member of the same name and returns its result
 * unchanged. These classes keep no state of their own, so their members can be called in any
 * order, and each access constructs its own SALink. The eleven classes differ only in the id
 * string, so a change to one member's signature has to be repeated in all of them to keep the set
 * uniform.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static facade for the link whose id is "L229". The id is a string literal repeated in every
    /// member rather than taken from the class name, so renaming the link means editing each
    /// occurrence.
    /// </summary>
    public static class L229
    {
        /// <summary>
        /// Each expression-bodied getter constructs a new SALink("L229") on every read and returns
        /// the matching SALink member. Reading Slope and then Length therefore builds two separate
        /// SALink objects, and nothing is cached between them.
        /// </summary>
        public static double Slope => new SALink("L229").Slope; 
        public static double Length => new SALink("L229").Length;
        public static double XLength => new SALink("L229").XLength;
        public static double YLength => new SALink("L229").YLength;
        /// <summary>
        /// StartPoint and EndPoint return the SAPoint that SALink gives back. This class does no
        /// copying or conversion of its own.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L229").StartPoint;
        public static SAPoint EndPoint => new SALink("L229").EndPoint;
        public static double MinY => new SALink("L229").MinY;
        public static double MaxY => new SALink("L229").MaxY;
        /// <summary>
        /// dSlope is passed through untouched. The result is whatever SALink.MaxInterceptY returns
        /// for this link and that slope, and no range check on the slope is made here.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L229").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L229").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L229").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L229").LinearRegressionInterceptY;
        /// <summary>
        /// IsValid is also evaluated on a fresh SALink, so a true result is not carried over to a
        /// later call on another member, which builds its own SALink.
        /// </summary>
        public static bool IsValid => new SALink("L229").IsValid;
        /// <summary>
        /// Tests this class's fixed link against any link the caller names. link2Id is not checked
        /// here and goes straight into the SALink constructor.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new("L229");
            SALink link2 = new(link2Id);        
            // Receiver and argument follow the parameter order: the fixed link "L229" is the
            // receiver and the caller's link is the argument, with extendLink1 and extendLink2
            // passed in that same order. Both flags default to false and are forwarded unchanged.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape as L229, with "L230" as the id in every member.
    /// </summary>
    public static class L230
    {
        public static double Slope => new SALink("L230").Slope; 
        public static double Length => new SALink("L230").Length;
        public static double XLength => new SALink("L230").XLength;
        public static double YLength => new SALink("L230").YLength;
        public static SAPoint StartPoint => new SALink("L230").StartPoint;
        public static SAPoint EndPoint => new SALink("L230").EndPoint;
        public static double MinY => new SALink("L230").MinY;
        public static double MaxY => new SALink("L230").MaxY;
        /// <summary>
        /// As with the other intercept wrappers, dSlope reaches SALink unchanged, and the result
        /// reflects the state of "L230" as seen by the newly built SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L230").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L230").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L230").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L230").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L230").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 is always "L230". Passing "L230" as link2Id makes SALink compare the link with
            // itself, and the outcome of that case is decided by SALink, not here.
            SALink link1 = new("L230");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L231". Its members mirror L229 one for one.
    /// </summary>
    public static class L231
    {
        public static double Slope => new SALink("L231").Slope; 
        public static double Length => new SALink("L231").Length;
        public static double XLength => new SALink("L231").XLength;
        public static double YLength => new SALink("L231").YLength;
        public static SAPoint StartPoint => new SALink("L231").StartPoint;
        public static SAPoint EndPoint => new SALink("L231").EndPoint;
        public static double MinY => new SALink("L231").MinY;
        public static double MaxY => new SALink("L231").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L231").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L231").MinInterceptY(dSlope);
        /// <summary>
        /// The two regression values come from separate SALink instances, so one reading of slope
        /// and intercept for "L231" takes two constructions.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L231").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L231").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L231").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new("L231");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L232", identical to the others apart from the id.
    /// </summary>
    public static class L232
    {
        public static double Slope => new SALink("L232").Slope; 
        public static double Length => new SALink("L232").Length;
        public static double XLength => new SALink("L232").XLength;
        public static double YLength => new SALink("L232").YLength;
        public static SAPoint StartPoint => new SALink("L232").StartPoint;
        public static SAPoint EndPoint => new SALink("L232").EndPoint;
        /// <summary>
        /// MinY and MaxY are separate getters, so reading both costs two SALink constructions for
        /// "L232".
        /// </summary>
        public static double MinY => new SALink("L232").MinY;
        public static double MaxY => new SALink("L232").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L232").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L232").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L232").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L232").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L232").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Only link2Id varies per call. The "L232" side is fixed by this class, and both
            // extension flags are off unless the caller sets them.
            SALink link1 = new("L232");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L233", built the same way as its neighbours.
    /// </summary>
    public static class L233
    {
        public static double Slope => new SALink("L233").Slope; 
        public static double Length => new SALink("L233").Length;
        public static double XLength => new SALink("L233").XLength;
        public static double YLength => new SALink("L233").YLength;
        public static SAPoint StartPoint => new SALink("L233").StartPoint;
        public static SAPoint EndPoint => new SALink("L233").EndPoint;
        public static double MinY => new SALink("L233").MinY;
        public static double MaxY => new SALink("L233").MaxY;
        /// <summary>
        /// Callers wanting both bounds for the same slope make two calls, each of which builds its
        /// own SALink("L233") and receives the same dSlope.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L233").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L233").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L233").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L233").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L233").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new("L233");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L234". Every member forwards to a new SALink("L234").
    /// </summary>
    public static class L234
    {
        /// <summary>
        /// Slope is read from SALink directly rather than derived here from XLength and YLength.
        /// </summary>
        public static double Slope => new SALink("L234").Slope; 
        public static double Length => new SALink("L234").Length;
        public static double XLength => new SALink("L234").XLength;
        public static double YLength => new SALink("L234").YLength;
        public static SAPoint StartPoint => new SALink("L234").StartPoint;
        public static SAPoint EndPoint => new SALink("L234").EndPoint;
        public static double MinY => new SALink("L234").MinY;
        public static double MaxY => new SALink("L234").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L234").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L234").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L234").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L234").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L234").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // "L234" is always the first link in the intersection test, and the caller-supplied id
            // is always the second.
            SALink link1 = new("L234");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L235", following the same wrapper pattern.
    /// </summary>
    public static class L235
    {
        public static double Slope => new SALink("L235").Slope; 
        public static double Length => new SALink("L235").Length;
        public static double XLength => new SALink("L235").XLength;
        public static double YLength => new SALink("L235").YLength;
        public static SAPoint StartPoint => new SALink("L235").StartPoint;
        public static SAPoint EndPoint => new SALink("L235").EndPoint;
        public static double MinY => new SALink("L235").MinY;
        public static double MaxY => new SALink("L235").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L235").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L235").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L235").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L235").LinearRegressionInterceptY;
        /// <summary>
        /// Because IsValid is not consulted by the other members of this class, they forward to
        /// SALink whether or not "L235" is valid.
        /// </summary>
        public static bool IsValid => new SALink("L235").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new("L235");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L236", mirroring every member of L229.
    /// </summary>
    public static class L236
    {
        public static double Slope => new SALink("L236").Slope; 
        public static double Length => new SALink("L236").Length;
        public static double XLength => new SALink("L236").XLength;
        public static double YLength => new SALink("L236").YLength;
        public static SAPoint StartPoint => new SALink("L236").StartPoint;
        public static SAPoint EndPoint => new SALink("L236").EndPoint;
        public static double MinY => new SALink("L236").MinY;
        public static double MaxY => new SALink("L236").MaxY;
        /// <summary>
        /// The slope argument goes to SALink unchanged. Any handling of unusual slopes, such as
        /// zero or negative values, belongs to SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => new SALink("L236").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L236").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L236").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L236").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L236").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new("L236");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L237", identical in shape to the other link classes.
    /// </summary>
    public static class L237
    {
        public static double Slope => new SALink("L237").Slope; 
        public static double Length => new SALink("L237").Length;
        public static double XLength => new SALink("L237").XLength;
        public static double YLength => new SALink("L237").YLength;
        public static SAPoint StartPoint => new SALink("L237").StartPoint;
        public static SAPoint EndPoint => new SALink("L237").EndPoint;
        public static double MinY => new SALink("L237").MinY;
        public static double MaxY => new SALink("L237").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L237").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L237").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L237").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L237").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L237").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // A new SALink is created for each side on every call, so repeated intersection tests
            // against the same link2Id repeat both constructions.
            SALink link1 = new("L237");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L238". The id literal appears in every member.
    /// </summary>
    public static class L238
    {
        public static double Slope => new SALink("L238").Slope; 
        public static double Length => new SALink("L238").Length;
        public static double XLength => new SALink("L238").XLength;
        public static double YLength => new SALink("L238").YLength;
        public static SAPoint StartPoint => new SALink("L238").StartPoint;
        public static SAPoint EndPoint => new SALink("L238").EndPoint;
        public static double MinY => new SALink("L238").MinY;
        public static double MaxY => new SALink("L238").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L238").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L238").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are forwarded as-is. No fitting is
        /// done in this class.
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L238").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L238").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L238").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new("L238");
            SALink link2 = new(link2Id);        
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Facade for "L239", the last class in the set, with the same members as the rest.
    /// </summary>
    public static class L239
    {
        public static double Slope => new SALink("L239").Slope; 
        public static double Length => new SALink("L239").Length;
        public static double XLength => new SALink("L239").XLength;
        public static double YLength => new SALink("L239").YLength;
        public static SAPoint StartPoint => new SALink("L239").StartPoint;
        public static SAPoint EndPoint => new SALink("L239").EndPoint;
        /// <summary>
        /// MinY and MaxY are each taken from their own SALink("L239") instance, with no ordering
        /// check between them here.
        /// </summary>
        public static double MinY => new SALink("L239").MinY;
        public static double MaxY => new SALink("L239").MaxY;
        public static double MaxInterceptY(double dSlope) => new SALink("L239").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => new SALink("L239").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L239").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L239").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L239").IsValid;
        /// <summary>
        /// Works like the other HasIntersection wrappers, with "L239" as the fixed first link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new("L239");
            SALink link2 = new(link2Id);        
            // extendLink1 applies to the "L239" receiver and extendLink2 to the link named by
            // link2Id, matching their order in the call.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
