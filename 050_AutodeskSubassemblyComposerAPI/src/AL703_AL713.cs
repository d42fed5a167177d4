using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL703
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Every member of this class builds a new SALink from the literal "AL703" on each call and
        // keeps nothing between calls. That literal must be the same in every member; one left
        // with another id would report on a different link.
        get
        {
            SALink link = new("AL703");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL703");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL703");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL703");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL703");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        // Built from its own SALink, separate from the one StartPoint reads, so the two end points
        // come from two instances.
        get
        {
            SALink link = new("AL703");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL703");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL703");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; this class
        // applies no range check of its own.
        SALink link = new("AL703");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        // MinInterceptY and MaxInterceptY each build their own SALink, so reading both bounds for
        // one slope constructs two SALink instances, not one.
        SALink link = new("AL703");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL703");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // The regression slope and Y intercept are read from separate SALink instances, one per
        // property, so a caller combining them into a line gets each value from its own instance.
        get
        {
            SALink link = new("AL703");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        // IsValid checks only the SALink built inside this getter; every other member builds its
        // own, so this result is not carried over to them.
        get
        {
            SALink link = new("AL703");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver of the call, so extendLink1 extends the link named by
        // this class and extendLink2 extends the link named by link2Id. With both flags left at
        // their default of false, only the two links as they stand are tested, not their
        // extensions along their slopes.
        SALink link = new("AL703");
        // link2Id reaches SALink with no null, empty or equality check in this class. Passing
        // "AL703" itself sets this link against a second SALink built from the same id.
        SALink link2 = new(link2Id);
        // The order of link and link2 fixes which link each flag extends; swapping them here would
        // also swap the meaning of extendLink1 and extendLink2 for every caller.
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL704
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL704" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL704");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL704");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL704");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL704");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL704");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL704");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL704");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL704");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL704");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL704");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL704");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL704");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL704");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL704");
        // link2Id is passed to SALink unchecked here; passing "AL704" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL705
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL705" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL705");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL705");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL705");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL705");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL705");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL705");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL705");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL705");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL705");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL705");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL705");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL705");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL705");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL705");
        // link2Id is passed to SALink unchecked here; passing "AL705" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL706
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL706" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL706");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL706");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL706");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL706");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL706");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL706");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL706");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL706");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL706");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL706");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL706");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL706");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL706");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL706");
        // link2Id is passed to SALink unchecked here; passing "AL706" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL707
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL707" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL707");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL707");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL707");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL707");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL707");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL707");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL707");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL707");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL707");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL707");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL707");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL707");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL707");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL707");
        // link2Id is passed to SALink unchecked here; passing "AL707" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL708
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL708" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL708");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL708");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL708");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL708");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL708");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL708");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL708");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL708");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL708");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL708");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL708");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL708");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL708");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL708");
        // link2Id is passed to SALink unchecked here; passing "AL708" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL709
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL709" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL709");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL709");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL709");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL709");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL709");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL709");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL709");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL709");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL709");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL709");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL709");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL709");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL709");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL709");
        // link2Id is passed to SALink unchecked here; passing "AL709" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL710
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL710" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL710");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL710");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL710");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL710");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL710");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL710");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL710");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL710");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL710");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL710");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL710");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL710");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL710");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL710");
        // link2Id is passed to SALink unchecked here; passing "AL710" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL711
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL711" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL711");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL711");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL711");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL711");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL711");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL711");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL711");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL711");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL711");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL711");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL711");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL711");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL711");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL711");
        // link2Id is passed to SALink unchecked here; passing "AL711" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL712
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL712" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL712");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL712");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL712");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL712");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL712");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL712");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL712");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL712");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL712");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL712");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL712");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL712");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL712");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL712");
        // link2Id is passed to SALink unchecked here; passing "AL712" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}

/// <summary>
/// API interface for a Sub-assembly.
/// Place any additional member that you want to accessbile from other components in this class.
/// </summary>
public static class AL713
{
    /// <summary>
    /// Returns the slope of this link.
    /// </summary>
    /// <value>The slope of this link.</value>
    public static double Slope
    {
        // Each member builds a new SALink from "AL713" on every call and keeps nothing between
        // calls; the literal must match in all members.
        get
        {
            SALink link = new("AL713");
            return link.Slope;
        }
    }
    /// <summary>
    /// Returns the length of this link.
    /// </summary>
    /// <value>The length of this link.</value>
    public static double Length
    {
        get
        {
            SALink link = new("AL713");
            return link.Length;
        }
    }
    /// <summary>
    /// Returns the 2D length of this link (horizontal distance between this link's start and end points).
    /// </summary>
    /// <value>The 2D length of the link.</value>
    public static double XLength
    {
        get
        {
            SALink link = new("AL713");
            return link.XLength;
        }
    }
    /// <summary>
    /// Returns the 2D vertical length of this link (y difference between this link's start and end points).
    /// </summary>
    /// <value>The y difference between this link's start and end points.</value>
    public static double YLength
    {
        get
        {
            SALink link = new("AL713");
            return link.YLength;
        }
    }
    /// <summary>
    /// Returns the link's start point.
    /// </summary>
    /// <value>A SAPoint object containing the start point of the link.</value>
    public static SAPoint StartPoint
    {
        get
        {
            SALink link = new("AL713");
            return link.StartPoint;
        }
    }
    /// <summary>
    /// Returns the link's end point.
    /// </summary>
    /// <value>A SAPoint object containing the end point of the link.</value>
    public static SAPoint EndPoint
    {
        get
        {
            SALink link = new("AL713");
            return link.EndPoint;
        }
    }
    /// <summary>
    /// Returns the minimum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The minimum Y of this link's start and end point</value>
    public static double MinY
    {
        get
        {
            SALink link = new("AL713");
            return link.MinY;
        }
    }
    /// <summary>
    /// Returns the maximum Y of the link's start and end points (rounded to 3 decimal places).
    /// </summary>
    /// <value>The maximum Y of this link's start and end point</value>
    public static double MaxY
    {
        get
        {
            SALink link = new("AL713");
            return link.MaxY;
        }
    }
    /// <summary>
    /// Calculates the max Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The maximum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MaxInterceptY(double dSlope)
    {
        // dSlope is handed to SALink unchanged, zero and negative values included; no range check
        // is made here.
        SALink link = new("AL713");
        return link.MaxInterceptY(dSlope);
    }
    /// <summary>
    /// Calculates the min Y intercept for this link when all points on this link are projected along a specific slope.
    /// </summary>
    /// <param name="dSlope">Projection slope.</param>
    /// <returns>The minimum Y intercept when this link's points are projected along the given slope.</returns>
    public static double MinInterceptY(double dSlope)
    {
        SALink link = new("AL713");
        return link.MinInterceptY(dSlope);
    }
    /// <summary>
    /// Returns the Linear Regression slope for this link.
    /// </summary>
    /// <value>The linear regression slope calculated.</value>
    public static double LinearRegressionSlope
    {
        get
        {
            SALink link = new("AL713");
            return link.LinearRegressionSlope;
        }
    }
    /// <summary>
    /// Returns the Linear Regression Y intercept for this link.
    /// </summary>
    /// <value>The linear regression Y intercept calculated.</value>
    public static double LinearRegressionInterceptY
    {
        // Slope and intercept of the regression come from separate SALink instances, one per
        // property.
        get
        {
            SALink link = new("AL713");
            return link.LinearRegressionInterceptY;
        }
    }
    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
    public static bool IsValid
    {
        get
        {
            SALink link = new("AL713");
            return link.IsValid;
        }
    }
    /// <summary>Checks whether this link intersects another.</summary>
    /// <param name="link2Id">The id of the link to check for intersection against this link.</param>
    /// <param name="extendLink1">If True, extend this link using its slope to check for intersection.</param>
    /// <param name="extendLink2">If True, extend the other link using its slope to check for intersection.</param>
    /// <returns>True, if the two links intersect..</returns>
    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
    {
        // This link is always the receiver, so extendLink1 extends the link named by this class
        // and extendLink2 extends the one named by link2Id. With both flags false, only the links
        // as they stand are tested.
        SALink link = new("AL713");
        // link2Id is passed to SALink unchecked here; passing "AL713" sets this link against a
        // second SALink built from the same id.
        SALink link2 = new(link2Id);
        return link.HasIntersection(link2, extendLink1, extendLink2);
    }
}
