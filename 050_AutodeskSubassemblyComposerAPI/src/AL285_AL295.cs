/*
 * Exposes eleven fixed links, named by the string ids AL285 through AL295, as static classes whose
 * members forward to the workflow engine's SALink. Every getter and method builds a new SALink
 * from its class's id literal and returns the matching SALink member unchanged, so nothing is
 * computed, cached or stored here. The classes share no fields and need no setup or call order,
 * and each read stands alone. HasIntersection is the only member that brings in a second link,
 * built from an id the caller passes.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static wrapper for the link with id AL285. The literal repeated in its fourteen members is
    /// the only thing that ties this class to that link, so all fourteen must change together if
    /// the id changes.
    /// </summary>
    public static class AL285
    {
        /// <summary>
        /// Each getter, this one included, builds its own SALink instead of sharing one. Reading
        /// Slope and then Length therefore goes through two separate instances, and nothing in this
        /// class holds the two reads to one snapshot.
        /// </summary>
        public static double Slope
        {
            get
            {
                // The SALink is constructed on every read. Any cost or exception from building an
                // SALink for this id is paid again on each property access, not once per class.
                SALink link = new SALink("AL285");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.YLength;
            }
        }
        /// <summary>
        /// StartPoint and EndPoint return whatever SAPoint the new SALink gives back. This class
        /// adds no conversion or check.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.MaxY;
            }
        }
        /// <summary>
        /// dSlope is passed through untouched, with no range or sign check here, so the accepted
        /// values are whatever SALink.MaxInterceptY accepts.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL285");
            return link.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL285");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// IsValid is read from a fresh SALink like every other member. A true result does not
        /// carry over to later reads, because each of them builds a new instance.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL285");
                return link.IsValid;
            }
        }
        /// <summary>
        /// Tests this class's link against another link named by id. extendLink1 applies to AL285
        /// and extendLink2 to the link named by link2Id, and both default to false. For example,
        /// AL285.HasIntersection("AL290", true) builds link1 from AL285 and link2 from AL290, then
        /// calls link1.HasIntersection(link2, true, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL285");
            // The caller's id goes to the SALink constructor as given. This method checks nothing
            // first, so what happens with an id that names no link is up to SALink.
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same shape as AL285 but bound to id AL286. Every member must use this literal, since a copy
    /// of another id in any one of them would make that member read a different link while the rest
    /// still read AL286.
    /// </summary>
    public static class AL286
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.Slope;
            }
        }
        /// <summary>
        /// Length, XLength and YLength are three separate forwards. A caller that needs all three
        /// causes three SALink objects to be built from the same id.
        /// </summary>
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.YLength;
            }
        }
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.MaxY;
            }
        }
        /// <summary>
        /// Worked case: AL286.MaxInterceptY(0.02) evaluates new SALink("AL286").MaxInterceptY(0.02)
        /// and returns that double as is.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL286");
            return link.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL286");
            return link.MinInterceptY(dSlope);
        }
        /// <summary>
        /// Reads a different SALink member than Slope. The two values are not derived from each
        /// other in this class, so they need not agree.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL286");
                return link.IsValid;
            }
        }
        /// <summary>
        /// The two flags follow the order of the links: the first goes with AL286 and the second
        /// with the caller's link. Swapping the arguments in a call extends the other link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL286");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL287. Like its siblings it has no fields and no constructor, so any member
    /// can be called at any time in any order.
    /// </summary>
    public static class AL287
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.YLength;
            }
        }
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.MaxY;
            }
        }
        /// <summary>
        /// Builds the link, forwards dSlope and returns the result. With no state kept here, two
        /// calls with the same slope repeat the whole construction.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL287");
            return link.MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Mirrors MaxInterceptY: same slope argument and a fresh link for the same id, but a
        /// different SALink member.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL287");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL287");
                return link.IsValid;
            }
        }
        /// <summary>
        /// Passing "AL287" as link2Id builds two separate SALink objects with the same id and asks
        /// whether they intersect. The answer is left wholly to SALink.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL287");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL288. All members forward to an SALink built from this literal and return
    /// its value without change.
    /// </summary>
    public static class AL288
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.YLength;
            }
        }
        /// <summary>
        /// Reading StartPoint and then EndPoint builds two SALink instances, so the two points come
        /// from separate objects rather than one.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL288");
            return link.MaxInterceptY(dSlope);
        }
        /// <summary>
        /// The slope argument is forwarded as is. The return value is SALink's own, with no
        /// rounding or clamping added here.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL288");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// IsValid does not guard the other members. Slope, Length and the rest call through
        /// whether or not the link reports itself valid, so callers who care must check it
        /// themselves.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL288");
                return link.IsValid;
            }
        }
        /// <summary>
        /// Worked case: AL288.HasIntersection("AL285", false, true) gives link1 = AL288 and link2 =
        /// AL285, then calls link1.HasIntersection(link2, false, true), so only AL285 is extended.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL288");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL289. Nothing here depends on the other classes in this file; each class
    /// talks to SALink alone.
    /// </summary>
    public static class AL289
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.YLength;
            }
        }
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.EndPoint;
            }
        }
        /// <summary>
        /// MinY and MaxY are read through separate constructions. A caller comparing them gets
        /// values from two SALink instances, not from one.
        /// </summary>
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.MaxY;
            }
        }
        /// <summary>
        /// Returns SALink.MaxInterceptY for the given slope on a link newly built from AL289.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL289");
            return link.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL289");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL289");
                return link.IsValid;
            }
        }
        /// <summary>
        /// Both links are built inside the call and dropped when it returns. No intersection result
        /// is kept for later calls.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL289");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL290, following the same pattern as the other ten classes in this file.
    /// </summary>
    public static class AL290
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.YLength;
            }
        }
        /// <summary>
        /// Returns the start point that a fresh SALink for AL290 reports. EndPoint below works the
        /// same way with its own instance.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.MaxY;
            }
        }
        /// <summary>
        /// dSlope flows straight into SALink.MaxInterceptY. Any special case for a particular slope
        /// value lives there, not here.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL290");
            return link.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL290");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL290");
                return link.IsValid;
            }
        }
        /// <summary>
        /// Worked case: AL290.HasIntersection("AL291") leaves both flags at false and calls
        /// link1.HasIntersection(link2, false, false), with link1 built from AL290 and link2 from
        /// AL291.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL290");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL291. Each getter is a two-step forward: construct, then read one member.
    /// </summary>
    public static class AL291
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.YLength;
            }
        }
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.EndPoint;
            }
        }
        /// <summary>
        /// The value comes from SALink.MinY on a newly built link. This class neither computes it
        /// from StartPoint and EndPoint nor checks it against them.
        /// </summary>
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.MaxY;
            }
        }
        /// <summary>
        /// Slope is the only input. The link itself is fixed by the AL291 literal and cannot be
        /// chosen by the caller.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL291");
            return link.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL291");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL291");
                return link.IsValid;
            }
        }
        /// <summary>
        /// extendLink1 always refers to AL291 here, whatever id the caller passes for the second
        /// link.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL291");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL292. No member takes a link object, only ids, so callers never hold an
    /// SALink from this class except through return values such as SAPoint.
    /// </summary>
    public static class AL292
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.YLength;
            }
        }
        /// <summary>
        /// The SAPoint returned is the one SALink gives back. Whether later changes reach it is
        /// decided by SALink and SAPoint, not here.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL292");
            return link.MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Same forward as MaxInterceptY, but to MinInterceptY. The pair take the same argument, so
        /// callers can bound an intercept range with one slope.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL292");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL292");
                return link.IsValid;
            }
        }
        /// <summary>
        /// The second link is built before the call, so SALink's constructor runs for link2Id even
        /// when the first link would rule out an intersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL292");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL293. Getters and methods here can throw only what SALink's constructor or
    /// members throw, since this class adds no logic of its own.
    /// </summary>
    public static class AL293
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.YLength;
            }
        }
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.EndPoint;
            }
        }
        /// <summary>
        /// MinY is forwarded from a fresh link. Read MaxY separately to get the other bound.
        /// </summary>
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL293");
            return link.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL293");
            return link.MinInterceptY(dSlope);
        }
        /// <summary>
        /// Regression slope and intercept are separate properties, each building its own link. A
        /// slope and intercept used together come from two separate instances.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL293");
                return link.IsValid;
            }
        }
        /// <summary>
        /// Worked case: AL293.HasIntersection("AL294", true, true) calls
        /// link1.HasIntersection(link2, true, true) with link1 built from AL293 and link2 from
        /// AL294, extending both.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL293");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL294, with the same fourteen forwarding members as its siblings.
    /// </summary>
    public static class AL294
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.YLength;
            }
        }
        /// <summary>
        /// Returned without change from a new SALink for AL294.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL294");
            return link.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL294");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Validity is fetched on demand from a new instance and not remembered, so a check made
        /// earlier is not reused by the members below.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL294");
                return link.IsValid;
            }
        }
        /// <summary>
        /// Only link2Id is caller-controlled. The first link is fixed to AL294, so testing AL294
        /// against AL295 means calling this method with "AL295".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL294");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for id AL295, the last of the eleven classes. It follows the same
    /// construct-and-forward pattern as the others.
    /// </summary>
    public static class AL295
    {
        public static double Slope
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.Slope;
            }
        }
        /// <summary>
        /// Length is forwarded as is. No unit conversion happens here, so the unit is whatever
        /// SALink uses.
        /// </summary>
        public static double Length
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.YLength;
            }
        }
        public static SAPoint StartPoint
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.MaxY;
            }
        }
        /// <summary>
        /// Forwards dSlope to a link built from AL295 and returns SALink's result without change.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink link = new SALink("AL295");
            return link.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink link = new SALink("AL295");
            return link.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Regression intercept read through its own SALink instance, separate from the one
        /// LinearRegressionSlope builds.
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Fresh instance per read, like every other member in this file.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                SALink link = new SALink("AL295");
                return link.IsValid;
            }
        }
        /// <summary>
        /// Flags pair with links in order: extendLink1 with AL295, extendLink2 with the caller's
        /// link. Both stay false unless the caller passes them.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("AL295");
            // The second link's id is taken verbatim from the caller. If it names this class's own
            // id, two separate instances of the same link are compared.
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
    }
}
