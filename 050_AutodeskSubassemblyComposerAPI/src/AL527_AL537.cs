/*
 * Exposes a fixed set of links, each as a static class whose members forward to an SALink built
 * from that class's own id string. Every property read and method call constructs a new SALink
 * from the id and returns the matching member of it, so these classes keep no state of their own
 * and need no call order. HasIntersection is the only member that builds two links: the class's
 * own as the first and one named by the caller as the second. The eleven classes differ only in
 * the id literal they pass.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

#pragma warning disable 649

/// <summary>
/// The id literal "AL527" is repeated in all fourteen members; copying or renaming this class means
/// changing every one of them together, or the members left behind keep reading the link of the old
/// id.
/// </summary>
public static class AL527
{

    /// <summary>
    /// Each read builds its own SALink, so reading Slope and then Length uses two separate
    /// instances; any agreement between the two values depends on SALink, not on this class.
    /// </summary>
    public static double Slope => new SALink("AL527").Slope;
    public static double Length => new SALink("AL527").Length;
    public static double XLength => new SALink("AL527").XLength;
    public static double YLength => new SALink("AL527").YLength;
    /// <summary>
    /// StartPoint and EndPoint pass through whatever SAPoint the new instance returns, with no
    /// check or conversion here.
    /// </summary>
    public static SAPoint StartPoint => new SALink("AL527").StartPoint;
    public static SAPoint EndPoint => new SALink("AL527").EndPoint;
    /// <summary>
    /// MinY and MaxY come from two different SALink instances, one per property.
    /// </summary>
    public static double MinY => new SALink("AL527").MinY;
    public static double MaxY => new SALink("AL527").MaxY;
    /// <summary>
    /// dSlope goes through unchanged, and MaxInterceptY and MinInterceptY differ only in which
    /// SALink method they call.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("AL527").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL527").MinInterceptY(dSlope); }
    /// <summary>
    /// LinearRegressionSlope and LinearRegressionInterceptY are each read from their own instance,
    /// so a caller that combines them is combining values taken from two separate SALink objects.
    /// </summary>
    public static double LinearRegressionSlope => new SALink("AL527").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL527").LinearRegressionInterceptY;
    /// <summary>
    /// IsValid is read from its own SALink instance, separate from the instances the other members
    /// build.
    /// </summary>
    public static bool IsValid => new SALink("AL527").IsValid;
    /// <summary>
    /// Builds this class's link as link1 and the caller's id as link2, in that order, so
    /// extendLink1 always refers to this class's link. For example, AL527.HasIntersection("AL530",
    /// true) constructs SALink("AL527") and SALink("AL530") and calls link1.HasIntersection(link2,
    /// true, false). What an unknown or null link2Id does is decided by SALink.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL527"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to the id "AL528"; every literal in this class must stay that
/// string.
/// </summary>
public static class AL528
{

    public static double Slope => new SALink("AL528").Slope;
    public static double Length => new SALink("AL528").Length;
    public static double XLength => new SALink("AL528").XLength;
    public static double YLength => new SALink("AL528").YLength;
    public static SAPoint StartPoint => new SALink("AL528").StartPoint;
    public static SAPoint EndPoint => new SALink("AL528").EndPoint;
    public static double MinY => new SALink("AL528").MinY;
    public static double MaxY => new SALink("AL528").MaxY;
    /// <summary>
    /// For any dSlope, AL528.MaxInterceptY(s) returns exactly new SALink("AL528").MaxInterceptY(s).
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("AL528").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL528").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL528").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL528").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL528").IsValid;
    /// <summary>
    /// Passing "AL528" as link2Id compares this link with itself through two separate instances.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL528"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to "AL529".
/// </summary>
public static class AL529
{

    public static double Slope => new SALink("AL529").Slope;
    public static double Length => new SALink("AL529").Length;
    public static double XLength => new SALink("AL529").XLength;
    public static double YLength => new SALink("AL529").YLength;
    public static SAPoint StartPoint => new SALink("AL529").StartPoint;
    public static SAPoint EndPoint => new SALink("AL529").EndPoint;
    public static double MinY => new SALink("AL529").MinY;
    public static double MaxY => new SALink("AL529").MaxY;
    /// <summary>
    /// As in the other classes, the slope argument is forwarded without scaling or range checks.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("AL529").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL529").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL529").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL529").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL529").IsValid;
    /// <summary>
    /// Swapping the two extension flags changes which link is extended, since link1 is always
    /// "AL529" here.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL529"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to "AL530".
/// </summary>
public static class AL530
{

    public static double Slope => new SALink("AL530").Slope;
    public static double Length => new SALink("AL530").Length;
    public static double XLength => new SALink("AL530").XLength;
    public static double YLength => new SALink("AL530").YLength;
    /// <summary>
    /// Reading StartPoint and EndPoint here builds two SALink("AL530") instances, one for each
    /// point.
    /// </summary>
    public static SAPoint StartPoint => new SALink("AL530").StartPoint;
    public static SAPoint EndPoint => new SALink("AL530").EndPoint;
    public static double MinY => new SALink("AL530").MinY;
    public static double MaxY => new SALink("AL530").MaxY;
    public static double MaxInterceptY(double dSlope) { return new SALink("AL530").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL530").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL530").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL530").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL530").IsValid;
    /// <summary>
    /// For example, AL530.HasIntersection("AL527", false, true) passes false for "AL530" and true
    /// for "AL527"; the reverse call AL527.HasIntersection("AL530", true) passes the same flags for
    /// each link but in swapped argument positions.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL530"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to "AL531".
/// </summary>
public static class AL531
{

    public static double Slope => new SALink("AL531").Slope;
    public static double Length => new SALink("AL531").Length;
    public static double XLength => new SALink("AL531").XLength;
    public static double YLength => new SALink("AL531").YLength;
    public static SAPoint StartPoint => new SALink("AL531").StartPoint;
    public static SAPoint EndPoint => new SALink("AL531").EndPoint;
    /// <summary>
    /// MinY and MaxY each build their own SALink("AL531").
    /// </summary>
    public static double MinY => new SALink("AL531").MinY;
    public static double MaxY => new SALink("AL531").MaxY;
    public static double MaxInterceptY(double dSlope) { return new SALink("AL531").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL531").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL531").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL531").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL531").IsValid;
    /// <summary>
    /// Both links are built anew on every call, so nothing from an earlier call carries over.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL531"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to "AL532".
/// </summary>
public static class AL532
{

    public static double Slope => new SALink("AL532").Slope;
    public static double Length => new SALink("AL532").Length;
    public static double XLength => new SALink("AL532").XLength;
    public static double YLength => new SALink("AL532").YLength;
    public static SAPoint StartPoint => new SALink("AL532").StartPoint;
    public static SAPoint EndPoint => new SALink("AL532").EndPoint;
    public static double MinY => new SALink("AL532").MinY;
    public static double MaxY => new SALink("AL532").MaxY;
    /// <summary>
    /// The intercept methods take only the slope; everything else comes from the SALink built for
    /// "AL532".
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("AL532").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL532").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL532").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL532").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL532").IsValid;
    /// <summary>
    /// With only link2Id given, both extension flags default to false.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL532"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to "AL533".
/// </summary>
public static class AL533
{

    public static double Slope => new SALink("AL533").Slope;
    public static double Length => new SALink("AL533").Length;
    public static double XLength => new SALink("AL533").XLength;
    public static double YLength => new SALink("AL533").YLength;
    public static SAPoint StartPoint => new SALink("AL533").StartPoint;
    public static SAPoint EndPoint => new SALink("AL533").EndPoint;
    public static double MinY => new SALink("AL533").MinY;
    public static double MaxY => new SALink("AL533").MaxY;
    public static double MaxInterceptY(double dSlope) { return new SALink("AL533").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL533").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL533").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL533").LinearRegressionInterceptY;
    /// <summary>
    /// IsValid here is a single read on a fresh SALink("AL533"), with no caching between calls.
    /// </summary>
    public static bool IsValid => new SALink("AL533").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL533"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to "AL534".
/// </summary>
public static class AL534
{

    public static double Slope => new SALink("AL534").Slope;
    public static double Length => new SALink("AL534").Length;
    public static double XLength => new SALink("AL534").XLength;
    public static double YLength => new SALink("AL534").YLength;
    public static SAPoint StartPoint => new SALink("AL534").StartPoint;
    public static SAPoint EndPoint => new SALink("AL534").EndPoint;
    public static double MinY => new SALink("AL534").MinY;
    public static double MaxY => new SALink("AL534").MaxY;
    public static double MaxInterceptY(double dSlope) { return new SALink("AL534").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL534").MinInterceptY(dSlope); }
    /// <summary>
    /// Regression values for "AL534" are each read from their own instance, as in the other
    /// classes.
    /// </summary>
    public static double LinearRegressionSlope => new SALink("AL534").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL534").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL534").IsValid;
    /// <summary>
    /// link1 is SALink("AL534") and link2 is whatever id the caller names, built in that order.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL534"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to "AL535".
/// </summary>
public static class AL535
{

    public static double Slope => new SALink("AL535").Slope;
    public static double Length => new SALink("AL535").Length;
    public static double XLength => new SALink("AL535").XLength;
    public static double YLength => new SALink("AL535").YLength;
    public static SAPoint StartPoint => new SALink("AL535").StartPoint;
    public static SAPoint EndPoint => new SALink("AL535").EndPoint;
    public static double MinY => new SALink("AL535").MinY;
    public static double MaxY => new SALink("AL535").MaxY;
    /// <summary>
    /// dSlope is forwarded unchanged to SALink("AL535").MaxInterceptY.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("AL535").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL535").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL535").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL535").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL535").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL535"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Same members as AL527, bound to "AL536".
/// </summary>
public static class AL536
{

    public static double Slope => new SALink("AL536").Slope;
    public static double Length => new SALink("AL536").Length;
    public static double XLength => new SALink("AL536").XLength;
    public static double YLength => new SALink("AL536").YLength;
    public static SAPoint StartPoint => new SALink("AL536").StartPoint;
    public static SAPoint EndPoint => new SALink("AL536").EndPoint;
    public static double MinY => new SALink("AL536").MinY;
    public static double MaxY => new SALink("AL536").MaxY;
    /// <summary>
    /// As elsewhere, MinInterceptY builds its own instance and forwards dSlope unchanged.
    /// </summary>
    public static double MaxInterceptY(double dSlope) { return new SALink("AL536").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL536").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL536").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL536").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL536").IsValid;
    /// <summary>
    /// extendLink1 applies to "AL536" and extendLink2 to the link named by link2Id.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL536"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};
/// <summary>
/// Last class of the set, bound to "AL537"; its members follow the same rule of building one SALink
/// per access.
/// </summary>
public static class AL537
{

    /// <summary>
    /// Slope, Length, XLength and YLength each build their own SALink("AL537") and return that
    /// instance's value.
    /// </summary>
    public static double Slope => new SALink("AL537").Slope;
    public static double Length => new SALink("AL537").Length;
    public static double XLength => new SALink("AL537").XLength;
    public static double YLength => new SALink("AL537").YLength;
    public static SAPoint StartPoint => new SALink("AL537").StartPoint;
    public static SAPoint EndPoint => new SALink("AL537").EndPoint;
    public static double MinY => new SALink("AL537").MinY;
    public static double MaxY => new SALink("AL537").MaxY;
    public static double MaxInterceptY(double dSlope) { return new SALink("AL537").MaxInterceptY(dSlope); }
    public static double MinInterceptY(double dSlope) { return new SALink("AL537").MinInterceptY(dSlope); }
    public static double LinearRegressionSlope => new SALink("AL537").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL537").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL537").IsValid;
    /// <summary>
    /// A call with only link2Id passes false for both extension flags, for example
    /// AL537.HasIntersection("AL536") calls link1.HasIntersection(link2, false, false).
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) { var link1 = new SALink("AL537"); var link2 = new SALink(link2Id); return link1.HasIntersection(link2, extendLink1, extendLink2); }
};

#pragma warning restore 649
