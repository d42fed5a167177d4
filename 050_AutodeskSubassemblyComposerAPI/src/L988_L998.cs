/*
 * Eleven static classes, L988 through L998, give callers read-only access to one link each, picked
 * by a fixed id string equal to the class's own name. Every member builds a new SALink from that
 * string and forwards to one property or method of it, so the classes keep no fields and share no
 * state. HasIntersection is the only member that involves a second link: it builds that one from
 * an id the caller supplies and hands both links, plus two extension flags, to
 * SALink.HasIntersection. No member depends on an earlier call, so they can be used in any order.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The literal "L988" is repeated in every member below. Renaming the class does not change
    /// which link is read; the string has to be edited in each member on its own.
    /// </summary>
    public static class L988
    {
        /// <summary>
        /// Each access constructs a fresh SALink. Reading Slope and then Length builds two separate
        /// objects, so a caller who needs several values from one object should hold its own SALink
        /// instead of calling these members repeatedly.
        /// </summary>
        public static double Slope => (new SALink("L988")).Slope;
        public static double Length => (new SALink("L988")).Length;
        public static double XLength => (new SALink("L988")).XLength;
        public static double YLength => (new SALink("L988")).YLength;
        public static SAPoint StartPoint => (new SALink("L988")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L988")).EndPoint;
        public static double MinY => (new SALink("L988")).MinY;
        public static double MaxY => (new SALink("L988")).MaxY;
        /// <summary>
        /// dSlope is passed through unchanged, and this class adds no range check. Any double, NaN
        /// and infinities included, reaches SALink.MaxInterceptY as given, so how such inputs are
        /// handled is decided there.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => (new SALink("L988")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L988")).MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are read from two different SALink
        /// instances when a caller uses them together, because each property constructs its own.
        /// </summary>
        public static double LinearRegressionSlope => (new SALink("L988")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L988")).LinearRegressionInterceptY;
        /// <summary>
        /// Testing IsValid first does not guard later reads of other members. Those members build
        /// their own SALink, so a check here covers only the object made for this property.
        /// </summary>
        public static bool IsValid => (new SALink("L988")).IsValid;
        /// <summary>
        /// extendLink1 applies to this class's link and extendLink2 to the link named by link2Id.
        /// Both default to false, so a call with only an id passes false for both flags.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L988");
            // link2Id is not checked here for null, for being empty, or for naming "L988" itself.
            // Whatever string is given goes straight to the SALink constructor, so its handling is
            // left to SALink.
            SALink link2 = new SALink(link2Id);
            // This class's link is the receiver and the other link is the argument. Swapping the
            // two flags changes which link the extension applies to, not only the argument order.
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L989 has the same members as L988 and differs only in the id literal. A member added to or
    /// removed from one class needs the same change in all eleven to keep them aligned.
    /// </summary>
    public static class L989
    {
        public static double Slope => (new SALink("L989")).Slope;
        public static double Length => (new SALink("L989")).Length;
        public static double XLength => (new SALink("L989")).XLength;
        public static double YLength => (new SALink("L989")).YLength;
        /// <summary>
        /// The SAPoint is returned straight from a newly built SALink, and the class keeps no
        /// reference to either object afterward.
        /// </summary>
        public static SAPoint StartPoint => (new SALink("L989")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L989")).EndPoint;
        public static double MinY => (new SALink("L989")).MinY;
        public static double MaxY => (new SALink("L989")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L989")).MaxInterceptY(dSlope);
        /// <summary>
        /// Like MaxInterceptY, this forwards dSlope untouched. For example, MinInterceptY(0.02)
        /// builds one SALink for "L989" and returns that object's MinInterceptY(0.02).
        /// </summary>
        public static double MinInterceptY(double dSlope) => (new SALink("L989")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L989")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L989")).LinearRegressionInterceptY;
        public static bool IsValid => (new SALink("L989")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L989");
            SALink link2 = new SALink(link2Id);
            // The two SALink objects live only for this call, and the method returns
            // SALink.HasIntersection's bool without changing it.
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L990 follows the same pattern; only the string "L990" ties it to its link.
    /// </summary>
    public static class L990
    {
        public static double Slope => (new SALink("L990")).Slope;
        public static double Length => (new SALink("L990")).Length;
        public static double XLength => (new SALink("L990")).XLength;
        public static double YLength => (new SALink("L990")).YLength;
        public static SAPoint StartPoint => (new SALink("L990")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L990")).EndPoint;
        public static double MinY => (new SALink("L990")).MinY;
        public static double MaxY => (new SALink("L990")).MaxY;
        /// <summary>
        /// Each call makes one construction and one forwarded call, so calling it in a loop over
        /// many slopes builds one SALink per iteration.
        /// </summary>
        public static double MaxInterceptY(double dSlope) => (new SALink("L990")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L990")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L990")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L990")).LinearRegressionInterceptY;
        public static bool IsValid => (new SALink("L990")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L990");
            SALink link2 = new SALink(link2Id);
            // link1 is always built from "L990" here, and link2 from the caller's id, in that
            // order.
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L991 repeats the pattern with the id string "L991".
    /// </summary>
    public static class L991
    {
        public static double Slope => (new SALink("L991")).Slope;
        public static double Length => (new SALink("L991")).Length;
        public static double XLength => (new SALink("L991")).XLength;
        public static double YLength => (new SALink("L991")).YLength;
        public static SAPoint StartPoint => (new SALink("L991")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L991")).EndPoint;
        /// <summary>
        /// MinY and MaxY come from separate constructions, so reading both gives two SALink objects
        /// for the same id.
        /// </summary>
        public static double MinY => (new SALink("L991")).MinY;
        public static double MaxY => (new SALink("L991")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L991")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L991")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L991")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L991")).LinearRegressionInterceptY;
        public static bool IsValid => (new SALink("L991")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L991");
            SALink link2 = new SALink(link2Id);
            // The default flag values are fixed at compile time in each caller, so changing them
            // here affects only callers that are compiled again.
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L992 uses the id "L992" in every member.
    /// </summary>
    public static class L992
    {
        public static double Slope => (new SALink("L992")).Slope;
        public static double Length => (new SALink("L992")).Length;
        public static double XLength => (new SALink("L992")).XLength;
        public static double YLength => (new SALink("L992")).YLength;
        public static SAPoint StartPoint => (new SALink("L992")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L992")).EndPoint;
        public static double MinY => (new SALink("L992")).MinY;
        public static double MaxY => (new SALink("L992")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L992")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L992")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L992")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L992")).LinearRegressionInterceptY;
        /// <summary>
        /// Like the others, this reports only on the object built inside this getter.
        /// </summary>
        public static bool IsValid => (new SALink("L992")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L992");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L993 uses the id "L993"; nothing here is shared with the other classes.
    /// </summary>
    public static class L993
    {
        public static double Slope => (new SALink("L993")).Slope;
        public static double Length => (new SALink("L993")).Length;
        public static double XLength => (new SALink("L993")).XLength;
        public static double YLength => (new SALink("L993")).YLength;
        public static SAPoint StartPoint => (new SALink("L993")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L993")).EndPoint;
        public static double MinY => (new SALink("L993")).MinY;
        public static double MaxY => (new SALink("L993")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L993")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L993")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L993")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L993")).LinearRegressionInterceptY;
        public static bool IsValid => (new SALink("L993")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L993");
            SALink link2 = new SALink(link2Id);
            // A call such as L993.HasIntersection("L994") builds SALink("L993") and SALink("L994")
            // and returns whether the first intersects the second, with neither link extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L994 forwards to SALink built from "L994".
    /// </summary>
    public static class L994
    {
        public static double Slope => (new SALink("L994")).Slope;
        public static double Length => (new SALink("L994")).Length;
        public static double XLength => (new SALink("L994")).XLength;
        public static double YLength => (new SALink("L994")).YLength;
        public static SAPoint StartPoint => (new SALink("L994")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L994")).EndPoint;
        public static double MinY => (new SALink("L994")).MinY;
        public static double MaxY => (new SALink("L994")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L994")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L994")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L994")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L994")).LinearRegressionInterceptY;
        /// <summary>
        /// Validity is computed anew on every read, since no result is stored in the class.
        /// </summary>
        public static bool IsValid => (new SALink("L994")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L994");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L995 forwards to SALink built from "L995".
    /// </summary>
    public static class L995
    {
        public static double Slope => (new SALink("L995")).Slope;
        public static double Length => (new SALink("L995")).Length;
        public static double XLength => (new SALink("L995")).XLength;
        public static double YLength => (new SALink("L995")).YLength;
        public static SAPoint StartPoint => (new SALink("L995")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L995")).EndPoint;
        public static double MinY => (new SALink("L995")).MinY;
        public static double MaxY => (new SALink("L995")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L995")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L995")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L995")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L995")).LinearRegressionInterceptY;
        public static bool IsValid => (new SALink("L995")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L995");
            SALink link2 = new SALink(link2Id);
            // Passing true for extendLink1 alone extends only L995's link, not the link named by
            // link2Id.
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L996 forwards to SALink built from "L996".
    /// </summary>
    public static class L996
    {
        public static double Slope => (new SALink("L996")).Slope;
        public static double Length => (new SALink("L996")).Length;
        public static double XLength => (new SALink("L996")).XLength;
        public static double YLength => (new SALink("L996")).YLength;
        public static SAPoint StartPoint => (new SALink("L996")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L996")).EndPoint;
        public static double MinY => (new SALink("L996")).MinY;
        public static double MaxY => (new SALink("L996")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L996")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L996")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L996")).LinearRegressionSlope;
        /// <summary>
        /// The intercept returned matches the regression slope only if both come from the same
        /// underlying data. Both properties read from new objects for "L996".
        /// </summary>
        public static double LinearRegressionInterceptY => (new SALink("L996")).LinearRegressionInterceptY;
        public static bool IsValid => (new SALink("L996")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L996");
            SALink link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L997 forwards to SALink built from "L997".
    /// </summary>
    public static class L997
    {
        public static double Slope => (new SALink("L997")).Slope;
        public static double Length => (new SALink("L997")).Length;
        public static double XLength => (new SALink("L997")).XLength;
        public static double YLength => (new SALink("L997")).YLength;
        public static SAPoint StartPoint => (new SALink("L997")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L997")).EndPoint;
        public static double MinY => (new SALink("L997")).MinY;
        public static double MaxY => (new SALink("L997")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L997")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L997")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L997")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L997")).LinearRegressionInterceptY;
        public static bool IsValid => (new SALink("L997")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L997");
            SALink link2 = new SALink(link2Id);
            // Exceptions thrown while constructing either link or testing the intersection are not
            // caught here and reach the caller.
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
    /// <summary>
    /// L998 is the last class in the series and uses the id "L998" in every member.
    /// </summary>
    public static class L998
    {
        public static double Slope => (new SALink("L998")).Slope;
        public static double Length => (new SALink("L998")).Length;
        public static double XLength => (new SALink("L998")).XLength;
        public static double YLength => (new SALink("L998")).YLength;
        public static SAPoint StartPoint => (new SALink("L998")).StartPoint;
        public static SAPoint EndPoint => (new SALink("L998")).EndPoint;
        public static double MinY => (new SALink("L998")).MinY;
        public static double MaxY => (new SALink("L998")).MaxY;
        public static double MaxInterceptY(double dSlope) => (new SALink("L998")).MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) => (new SALink("L998")).MinInterceptY(dSlope);
        public static double LinearRegressionSlope => (new SALink("L998")).LinearRegressionSlope;
        public static double LinearRegressionInterceptY => (new SALink("L998")).LinearRegressionInterceptY;
        /// <summary>
        /// This is a property, not a cached field, so repeated reads repeat the construction.
        /// </summary>
        public static bool IsValid => (new SALink("L998")).IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink link1 = new SALink("L998");
            SALink link2 = new SALink(link2Id);
            // The result is returned exactly as SALink.HasIntersection gives it; this method adds
            // no logic of its own.
            return link1.HasIntersection(link2, extendLink1, extendLink2);

        }
    }
}
