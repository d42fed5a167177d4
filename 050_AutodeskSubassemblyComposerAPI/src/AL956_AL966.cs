/*
 * Gives static access to eleven links, identified by the fixed strings AL956 through AL966, so
 * callers can read a link's geometry and fitted values without holding an SALink themselves. Every
 * member builds a new SALink from its class's literal identifier each time it is accessed, then
 * returns the result of the SALink member with the same name, unchanged. No class has fields or
 * state, so members can be called in any order. Two reads in a row, such as StartPoint then
 * EndPoint, go through two separate SALink instances. HasIntersection is the only member that
 * takes a second link's identifier, which it pairs with the class's own link.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>
/// Bound to the link identifier "AL956". The class name itself is never passed anywhere, and the
/// literal appears 14 times in this class. A copy of this class made for another link must change
/// every one of those literals, or some members will silently read AL956.
/// </summary>
public static class AL956
{
    /// <summary>
    /// Expression-bodied property, so a new SALink("AL956") is built on every read rather than once
    /// per class. Code that reads Slope in a loop builds one SALink per iteration.
    /// </summary>
    public static double Slope => new SALink("AL956").Slope;
    public static double Length => new SALink("AL956").Length;
    public static double XLength => new SALink("AL956").XLength;
    public static double YLength => new SALink("AL956").YLength;
    /// <summary>
    /// StartPoint and EndPoint come from separately built SALink instances. A caller that needs
    /// both gets them through two constructions, not one shared object.
    /// </summary>
    public static SAPoint StartPoint => new SALink("AL956").StartPoint;
    public static SAPoint EndPoint => new SALink("AL956").EndPoint;
    public static double MinY => new SALink("AL956").MinY;
    public static double MaxY => new SALink("AL956").MaxY;
    /// <summary>
    /// dSlope goes to SALink.MaxInterceptY exactly as received; nothing here checks its range or
    /// its sign. MinInterceptY on the next line follows the same pattern.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("AL956").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL956").MinInterceptY(dSlope);
    /// <summary>
    /// LinearRegressionSlope and LinearRegressionInterceptY each build their own SALink, so a
    /// caller that combines them into one line equation has used two instances.
    /// </summary>
    public static double LinearRegressionSlope => new SALink("AL956").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL956").LinearRegressionInterceptY;
    /// <summary>
    /// Read IsValid before the other members if the result matters. Nothing in this class checks
    /// it, and the other members forward to SALink whatever its value.
    /// </summary>
    public static bool IsValid => new SALink("AL956").IsValid;
    /// <summary>
    /// The order of the parameters carries meaning. extendLink1 always applies to this class's own
    /// link and extendLink2 to the link named by link2Id. Both default to false, so a plain call
    /// HasIntersection("AL957") passes false, false to SALink.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // The first operand is fixed to this class's identifier. That is what separates
        // AL956.HasIntersection(x) from AL957.HasIntersection(x).
        var link1 = new SALink("AL956");
        // link2Id is passed to the SALink constructor without any check here, so a null, empty or
        // duplicate identifier is handled only by SALink. Passing "AL956" itself pairs two
        // separate instances built from the same identifier.
        var link2 = new SALink(link2Id);
        // The bool comes straight from SALink.HasIntersection; nothing is cached or adjusted.
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Same shape as AL956, but every literal in this class is "AL957". For example, AL957.Length
/// builds SALink("AL957") and returns its Length.
/// </summary>
public static class AL957
{
    public static double Slope => new SALink("AL957").Slope;
    public static double Length => new SALink("AL957").Length;
    public static double XLength => new SALink("AL957").XLength;
    public static double YLength => new SALink("AL957").YLength;
    public static SAPoint StartPoint => new SALink("AL957").StartPoint;
    public static SAPoint EndPoint => new SALink("AL957").EndPoint;
    public static double MinY => new SALink("AL957").MinY;
    public static double MaxY => new SALink("AL957").MaxY;
    /// <summary>
    /// Forwards dSlope unchanged to the AL957 link. With the same argument, AL956.MaxInterceptY and
    /// AL957.MaxInterceptY differ only in which link identifier they build.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("AL957").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL957").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL957").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL957").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL957").IsValid;
    /// <summary>
    /// Calling AL957.HasIntersection("AL956") puts AL957 first and AL956 second, the reverse of
    /// AL956.HasIntersection("AL957"). The extend flags follow that order.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        var link1 = new SALink("AL957");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL958". All 14 literals in this class must stay equal to that string.
/// </summary>
public static class AL958
{
    public static double Slope => new SALink("AL958").Slope;
    public static double Length => new SALink("AL958").Length;
    public static double XLength => new SALink("AL958").XLength;
    public static double YLength => new SALink("AL958").YLength;
    public static SAPoint StartPoint => new SALink("AL958").StartPoint;
    public static SAPoint EndPoint => new SALink("AL958").EndPoint;
    public static double MinY => new SALink("AL958").MinY;
    public static double MaxY => new SALink("AL958").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("AL958").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL958").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL958").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL958").LinearRegressionInterceptY;
    /// <summary>
    /// Builds a new SALink("AL958") for each check, like every other member.
    /// </summary>
    public static bool IsValid => new SALink("AL958").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        var link1 = new SALink("AL958");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL959". Its members map one to one onto the SALink members of the same name.
/// </summary>
public static class AL959
{
    public static double Slope => new SALink("AL959").Slope;
    public static double Length => new SALink("AL959").Length;
    public static double XLength => new SALink("AL959").XLength;
    public static double YLength => new SALink("AL959").YLength;
    public static SAPoint StartPoint => new SALink("AL959").StartPoint;
    public static SAPoint EndPoint => new SALink("AL959").EndPoint;
    public static double MinY => new SALink("AL959").MinY;
    public static double MaxY => new SALink("AL959").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("AL959").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL959").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL959").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL959").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL959").IsValid;
    /// <summary>
    /// For the "AL959" link, extendLink1 applies to AL959 and extendLink2 to link2Id.
    /// </summary>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        var link1 = new SALink("AL959");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL960". The class keeps no state between calls.
/// </summary>
public static class AL960
{
    public static double Slope => new SALink("AL960").Slope;
    public static double Length => new SALink("AL960").Length;
    public static double XLength => new SALink("AL960").XLength;
    public static double YLength => new SALink("AL960").YLength;
    public static SAPoint StartPoint => new SALink("AL960").StartPoint;
    public static SAPoint EndPoint => new SALink("AL960").EndPoint;
    public static double MinY => new SALink("AL960").MinY;
    public static double MaxY => new SALink("AL960").MaxY;
    /// <summary>
    /// Argument passed through unchanged to SALink("AL960").MaxInterceptY.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("AL960").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL960").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL960").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL960").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL960").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        var link1 = new SALink("AL960");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL961", built on the same pattern as the classes above.
/// </summary>
public static class AL961
{
    public static double Slope => new SALink("AL961").Slope;
    public static double Length => new SALink("AL961").Length;
    public static double XLength => new SALink("AL961").XLength;
    public static double YLength => new SALink("AL961").YLength;
    public static SAPoint StartPoint => new SALink("AL961").StartPoint;
    public static SAPoint EndPoint => new SALink("AL961").EndPoint;
    public static double MinY => new SALink("AL961").MinY;
    public static double MaxY => new SALink("AL961").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("AL961").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL961").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL961").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL961").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL961").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // The first operand is fixed as "AL961"; only the second link comes from the caller.
        var link1 = new SALink("AL961");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL962". Each property read creates its own SALink("AL962").
/// </summary>
public static class AL962
{
    public static double Slope => new SALink("AL962").Slope;
    public static double Length => new SALink("AL962").Length;
    public static double XLength => new SALink("AL962").XLength;
    public static double YLength => new SALink("AL962").YLength;
    public static SAPoint StartPoint => new SALink("AL962").StartPoint;
    public static SAPoint EndPoint => new SALink("AL962").EndPoint;
    public static double MinY => new SALink("AL962").MinY;
    public static double MaxY => new SALink("AL962").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("AL962").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL962").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL962").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL962").LinearRegressionInterceptY;
    /// <summary>
    /// Forwards the IsValid value of a new SALink("AL962").
    /// </summary>
    public static bool IsValid => new SALink("AL962").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        var link1 = new SALink("AL962");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL963". The identifier appears only as string literals, so a search for the class
/// name also finds its literals.
/// </summary>
public static class AL963
{
    public static double Slope => new SALink("AL963").Slope;
    public static double Length => new SALink("AL963").Length;
    public static double XLength => new SALink("AL963").XLength;
    public static double YLength => new SALink("AL963").YLength;
    public static SAPoint StartPoint => new SALink("AL963").StartPoint;
    public static SAPoint EndPoint => new SALink("AL963").EndPoint;
    public static double MinY => new SALink("AL963").MinY;
    public static double MaxY => new SALink("AL963").MaxY;
    /// <summary>
    /// dSlope is not validated here; any double, including NaN, reaches SALink unchanged.
    /// </summary>
    public static double MaxInterceptY(double dSlope) => new SALink("AL963").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL963").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL963").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL963").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL963").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        var link1 = new SALink("AL963");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL964". Members may be called in any order because nothing is shared between them.
/// </summary>
public static class AL964
{
    public static double Slope => new SALink("AL964").Slope;
    public static double Length => new SALink("AL964").Length;
    public static double XLength => new SALink("AL964").XLength;
    public static double YLength => new SALink("AL964").YLength;
    public static SAPoint StartPoint => new SALink("AL964").StartPoint;
    public static SAPoint EndPoint => new SALink("AL964").EndPoint;
    public static double MinY => new SALink("AL964").MinY;
    public static double MaxY => new SALink("AL964").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("AL964").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL964").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL964").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL964").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL964").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // Built fresh for this call and used as the first operand of the intersection test.
        var link1 = new SALink("AL964");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL965", the tenth of the eleven classes.
/// </summary>
public static class AL965
{
    public static double Slope => new SALink("AL965").Slope;
    public static double Length => new SALink("AL965").Length;
    public static double XLength => new SALink("AL965").XLength;
    public static double YLength => new SALink("AL965").YLength;
    public static SAPoint StartPoint => new SALink("AL965").StartPoint;
    public static SAPoint EndPoint => new SALink("AL965").EndPoint;
    public static double MinY => new SALink("AL965").MinY;
    public static double MaxY => new SALink("AL965").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("AL965").MaxInterceptY(dSlope);
    /// <summary>
    /// Forwards dSlope to MinInterceptY on SALink("AL965") without change.
    /// </summary>
    public static double MinInterceptY(double dSlope) => new SALink("AL965").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL965").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL965").LinearRegressionInterceptY;
    public static bool IsValid => new SALink("AL965").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        var link1 = new SALink("AL965");
        var link2 = new SALink(link2Id);
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// Facade for "AL966", the last identifier in this run. Its 14 literals follow the same rule as
/// every other class.
/// </summary>
public static class AL966
{
    public static double Slope => new SALink("AL966").Slope;
    public static double Length => new SALink("AL966").Length;
    public static double XLength => new SALink("AL966").XLength;
    public static double YLength => new SALink("AL966").YLength;
    public static SAPoint StartPoint => new SALink("AL966").StartPoint;
    public static SAPoint EndPoint => new SALink("AL966").EndPoint;
    public static double MinY => new SALink("AL966").MinY;
    public static double MaxY => new SALink("AL966").MaxY;
    public static double MaxInterceptY(double dSlope) => new SALink("AL966").MaxInterceptY(dSlope);
    public static double MinInterceptY(double dSlope) => new SALink("AL966").MinInterceptY(dSlope);
    public static double LinearRegressionSlope => new SALink("AL966").LinearRegressionSlope;
    public static double LinearRegressionInterceptY => new SALink("AL966").LinearRegressionInterceptY;
    /// <summary>
    /// A new SALink("AL966") is built and its IsValid is returned directly.
    /// </summary>
    public static bool IsValid => new SALink("AL966").IsValid;
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        var link1 = new SALink("AL966");
        var link2 = new SALink(link2Id);
        // Returns SALink's answer for the AL966 link and the caller's link, with both extend flags
        // in the order received.
        return link1.HasIntersection(link2, extendLink1, extendLink2);
    }
}
