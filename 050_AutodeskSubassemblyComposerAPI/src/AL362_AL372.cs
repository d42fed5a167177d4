/*
 * Exposes eleven static classes, AL362 through AL372, each of which forwards every property and
 * method call to an SALink built on the spot from a fixed id string equal to the class name. No
 * class holds a field, so nothing is cached between calls: each member constructs its own SALink
 * and returns what that object reports. HasIntersection is the one member per class that builds
 * two links, pairing the class's own id with a caller-supplied id. Members can be called in any
 * order, since none depends on another having run first.
 */
namespace Autodesk.SubassemblyComposer.API;
using Autodesk.SubassemblyComposer.WorkflowEngine;

/// <summary>
/// Every member of AL362 passes the literal "AL362" to the SALink constructor. That repeated
/// literal is the only thing tying this class to its link, so editing one occurrence without the
/// others would make members of the same class read different links.
/// </summary>
public static class AL362 {
    /// <summary>
    /// Expression-bodied, so a new SALink is created on each read of Slope; reading Slope twice
    /// builds two objects and does not reuse the first.
    /// </summary>
    public static double Slope => new SALink("AL362").Slope;

    /// <summary>
    /// Length, XLength and YLength are separate reads, each through its own SALink. Code that
    /// combines them, for example comparing Length with XLength and YLength, makes three
    /// independent lookups rather than reading one shared object.
    /// </summary>
    public static double Length => new SALink("AL362").Length;

    public static double XLength => new SALink("AL362").XLength;

    public static double YLength => new SALink("AL362").YLength;

    /// <summary>
    /// StartPoint and EndPoint return the SAPoint exactly as the fresh SALink reports it; this
    /// class adds no conversion or check.
    /// </summary>
    public static SAPoint StartPoint => new SALink("AL362").StartPoint;

    public static SAPoint EndPoint => new SALink("AL362").EndPoint;

    /// <summary>
    /// MinY and MaxY are forwarded unchanged. No check here keeps MinY at or below MaxY, so any
    /// such relation comes from SALink alone.
    /// </summary>
    public static double MinY => new SALink("AL362").MinY;

    public static double MaxY => new SALink("AL362").MaxY;

    /// <summary>
    /// dSlope goes to SALink.MaxInterceptY unchanged. This wrapper does no range check, so zero,
    /// negative or non-finite slopes reach SALink as given.
    /// </summary>
    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL362").MaxInterceptY(dSlope);
    }

    /// <summary>
    /// Mirrors MaxInterceptY with the same pass-through of dSlope. The two build separate SALink
    /// objects, so asking for both bounds at one slope costs two constructions.
    /// </summary>
    public static double MinInterceptY(double dSlope) {
        return new SALink("AL362").MinInterceptY(dSlope);
    }

    /// <summary>
    /// LinearRegressionSlope and LinearRegressionInterceptY come from separate SALink instances, so
    /// a caller pairing them into one line equation gets them from two lookups.
    /// </summary>
    public static double LinearRegressionSlope => new SALink("AL362").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL362").LinearRegressionInterceptY;

    /// <summary>
    /// IsValid is answered by its own SALink like every other member. Testing it and then reading
    /// another property means the check and the read use different objects.
    /// </summary>
    public static bool IsValid => new SALink("AL362").IsValid;

    /// <summary>
    /// Builds the link for this class first and the caller's link second, then calls
    /// HasIntersection on the first. extendLink1 therefore applies to "AL362" and extendLink2 to
    /// link2Id. Both flags default to false, so a call with only an id tests the two links without
    /// extension.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL362");
        // link2Id is passed straight to the SALink constructor with no null or empty check here,
        // and nothing in this method stops it naming "AL362" itself.
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL363 repeats the AL362 shape member for member, differing only in the literal "AL363", so the
/// notes on AL362 hold here as well.
/// </summary>
public static class AL363 {
    public static double Slope => new SALink("AL363").Slope;

    public static double Length => new SALink("AL363").Length;

    public static double XLength => new SALink("AL363").XLength;

    public static double YLength => new SALink("AL363").YLength;

    public static SAPoint StartPoint => new SALink("AL363").StartPoint;

    public static SAPoint EndPoint => new SALink("AL363").EndPoint;

    public static double MinY => new SALink("AL363").MinY;

    public static double MaxY => new SALink("AL363").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL363").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL363").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL363").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL363").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL363").IsValid;

    /// <summary>
    /// link1 is always "AL363" here. To extend the other link instead, set extendLink2 rather than
    /// extendLink1, because the flag order follows the link order and not the caller's intent.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL363");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// Same shape again with "AL364"; every member constructs its own SALink per call and keeps nothing
/// afterwards.
/// </summary>
public static class AL364 {
    public static double Slope => new SALink("AL364").Slope;

    public static double Length => new SALink("AL364").Length;

    public static double XLength => new SALink("AL364").XLength;

    public static double YLength => new SALink("AL364").YLength;

    public static SAPoint StartPoint => new SALink("AL364").StartPoint;

    public static SAPoint EndPoint => new SALink("AL364").EndPoint;

    public static double MinY => new SALink("AL364").MinY;

    public static double MaxY => new SALink("AL364").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL364").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL364").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL364").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL364").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL364").IsValid;

    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL364");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL365 follows the same pattern with "AL365" as the fixed link id.
/// </summary>
public static class AL365 {
    public static double Slope => new SALink("AL365").Slope;

    public static double Length => new SALink("AL365").Length;

    public static double XLength => new SALink("AL365").XLength;

    public static double YLength => new SALink("AL365").YLength;

    public static SAPoint StartPoint => new SALink("AL365").StartPoint;

    public static SAPoint EndPoint => new SALink("AL365").EndPoint;

    public static double MinY => new SALink("AL365").MinY;

    public static double MaxY => new SALink("AL365").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL365").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL365").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL365").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL365").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL365").IsValid;

    /// <summary>
    /// HasIntersection here pairs "AL365" with link2Id. For example, HasIntersection("AL366", true)
    /// extends only the "AL365" link and leaves "AL366" as it stands.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL365");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL366 uses "AL366" as its link id in all fourteen members.
/// </summary>
public static class AL366 {
    public static double Slope => new SALink("AL366").Slope;

    public static double Length => new SALink("AL366").Length;

    public static double XLength => new SALink("AL366").XLength;

    public static double YLength => new SALink("AL366").YLength;

    public static SAPoint StartPoint => new SALink("AL366").StartPoint;

    public static SAPoint EndPoint => new SALink("AL366").EndPoint;

    public static double MinY => new SALink("AL366").MinY;

    public static double MaxY => new SALink("AL366").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL366").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL366").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL366").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL366").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL366").IsValid;

    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL366");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL367 repeats the pattern with "AL367". Each property read goes back through a new SALink.
/// </summary>
public static class AL367 {
    public static double Slope => new SALink("AL367").Slope;

    public static double Length => new SALink("AL367").Length;

    public static double XLength => new SALink("AL367").XLength;

    public static double YLength => new SALink("AL367").YLength;

    public static SAPoint StartPoint => new SALink("AL367").StartPoint;

    public static SAPoint EndPoint => new SALink("AL367").EndPoint;

    public static double MinY => new SALink("AL367").MinY;

    public static double MaxY => new SALink("AL367").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL367").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL367").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL367").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL367").LinearRegressionInterceptY;

    /// <summary>
    /// As in the other classes, IsValid does not guard the members below it. Each member builds and
    /// queries its link regardless of what IsValid would report.
    /// </summary>
    public static bool IsValid => new SALink("AL367").IsValid;

    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL367");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL368 mirrors the earlier classes, with "AL368" as the link id throughout.
/// </summary>
public static class AL368 {
    public static double Slope => new SALink("AL368").Slope;

    public static double Length => new SALink("AL368").Length;

    public static double XLength => new SALink("AL368").XLength;

    public static double YLength => new SALink("AL368").YLength;

    public static SAPoint StartPoint => new SALink("AL368").StartPoint;

    public static SAPoint EndPoint => new SALink("AL368").EndPoint;

    public static double MinY => new SALink("AL368").MinY;

    public static double MaxY => new SALink("AL368").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL368").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL368").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL368").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL368").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL368").IsValid;

    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL368");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL369 follows the same forwarding pattern with "AL369".
/// </summary>
public static class AL369 {
    public static double Slope => new SALink("AL369").Slope;

    public static double Length => new SALink("AL369").Length;

    public static double XLength => new SALink("AL369").XLength;

    public static double YLength => new SALink("AL369").YLength;

    public static SAPoint StartPoint => new SALink("AL369").StartPoint;

    public static SAPoint EndPoint => new SALink("AL369").EndPoint;

    public static double MinY => new SALink("AL369").MinY;

    public static double MaxY => new SALink("AL369").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL369").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL369").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL369").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL369").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL369").IsValid;

    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL369");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL370 repeats the pattern with "AL370" as the fixed id.
/// </summary>
public static class AL370 {
    public static double Slope => new SALink("AL370").Slope;

    public static double Length => new SALink("AL370").Length;

    public static double XLength => new SALink("AL370").XLength;

    public static double YLength => new SALink("AL370").YLength;

    public static SAPoint StartPoint => new SALink("AL370").StartPoint;

    public static SAPoint EndPoint => new SALink("AL370").EndPoint;

    public static double MinY => new SALink("AL370").MinY;

    public static double MaxY => new SALink("AL370").MaxY;

    /// <summary>
    /// dSlope is forwarded without change, as in every other class, so callers see the bound for
    /// "AL370" at exactly the slope they pass.
    /// </summary>
    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL370").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL370").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL370").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL370").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL370").IsValid;

    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL370");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL371 uses "AL371" in every member. Its behaviour differs from its neighbours only through what
/// SALink returns for that id.
/// </summary>
public static class AL371 {
    public static double Slope => new SALink("AL371").Slope;

    public static double Length => new SALink("AL371").Length;

    public static double XLength => new SALink("AL371").XLength;

    public static double YLength => new SALink("AL371").YLength;

    public static SAPoint StartPoint => new SALink("AL371").StartPoint;

    public static SAPoint EndPoint => new SALink("AL371").EndPoint;

    public static double MinY => new SALink("AL371").MinY;

    public static double MaxY => new SALink("AL371").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL371").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL371").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL371").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL371").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL371").IsValid;

    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL371");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
/// <summary>
/// AL372 is the last class in the series and mirrors AL362 member for member, with "AL372" as the
/// link id.
/// </summary>
public static class AL372 {
    public static double Slope => new SALink("AL372").Slope;

    public static double Length => new SALink("AL372").Length;

    public static double XLength => new SALink("AL372").XLength;

    public static double YLength => new SALink("AL372").YLength;

    public static SAPoint StartPoint => new SALink("AL372").StartPoint;

    public static SAPoint EndPoint => new SALink("AL372").EndPoint;

    public static double MinY => new SALink("AL372").MinY;

    public static double MaxY => new SALink("AL372").MaxY;

    public static double MaxInterceptY(double dSlope) {
        return new SALink("AL372").MaxInterceptY(dSlope);
    }

    public static double MinInterceptY(double dSlope) {
        return new SALink("AL372").MinInterceptY(dSlope);
    }

    public static double LinearRegressionSlope => new SALink("AL372").LinearRegressionSlope;

    public static double LinearRegressionInterceptY => new SALink("AL372").LinearRegressionInterceptY;

    public static bool IsValid => new SALink("AL372").IsValid;

    /// <summary>
    /// link2Id may name any link id, including those of the sibling classes. For example,
    /// HasIntersection("AL362") tests "AL372" against "AL362" with neither link extended, since
    /// both flags take their false defaults.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) {
        var link1 = new SALink("AL372");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
