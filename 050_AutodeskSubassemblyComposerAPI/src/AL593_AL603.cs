using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Every member of this class looks the link up by the literal name "AL593", which is the same
	/// as the class name. If the class is renamed without changing the literal, or the other way
	/// round, the class answers for a different link. The class holds no state, so each member
	/// reads the link afresh.
	/// </summary>
	public static class AL593
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            // A new SALink is built on every property read. Reading Slope and then Length is
	            // two separate lookups, and nothing is cached between them.
	            SALink link = new SALink("AL593");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // An exception from SALink for a slope that misses the link is not caught here and
	        // reaches the calling script. For a line of slope dSlope through a point (x, y), the
	        // y-intercept is y - dSlope * x. With dSlope 0.5 and the point (2, 5), that gives 5 -
	        // 1 = 4.
	        SALink link = new SALink("AL593");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        // As in MaxInterceptY, any exception from SALink passes straight to the caller.
	        SALink link = new SALink("AL593");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL593");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            // This result applies only to the SALink built for this read. Every later member
	            // builds its own SALink by name.
	            SALink link = new SALink("AL593");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // This class's link is always link1, so extendLink1 applies to "AL593" and extendLink2
	        // to the link named by link2Id. Swapping the two flags swaps which link each one
	        // affects. Both default to false.
	        SALink link1 = new SALink("AL593");
	        // link2Id is passed on unchecked, so SALink alone decides what happens with a null,
	        // empty or unknown name. Passing "AL593" here builds a second, separate SALink for the
	        // same name.
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL594", which must stay equal to the class name for the class
	/// to answer for the link it is named after. No state is kept between calls.
	/// </summary>
	public static class AL594
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // Exceptions from SALink, such as for a slope whose line misses the link, are not
	        // caught and reach the script. The intercept of a line of slope dSlope through (x, y)
	        // is y - dSlope * x.
	        SALink link = new SALink("AL594");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL594");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL594");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL594" is always link1 here, so extendLink1 governs this link and extendLink2
	        // governs the link named by link2Id. The name is not checked before it reaches SALink.
	        SALink link1 = new SALink("AL594");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL595", which matches the class name and must be kept in step
	/// with it. Each member builds its own SALink, so no value is shared between calls.
	/// </summary>
	public static class AL595
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // Nothing here catches the exception from SALink when the line misses the link, so the
	        // exception reaches the caller.
	        SALink link = new SALink("AL595");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL595");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL595");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL595" is always link1, so extendLink1 applies to it and extendLink2 to the link
	        // named by link2Id. The order of the flags matters.
	        SALink link1 = new SALink("AL595");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL596", which must stay equal to the class name. The class
	/// keeps no state, and each member reads the link anew.
	/// </summary>
	public static class AL596
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // Any exception from SALink for a non-intersecting slope passes through uncaught.
	        SALink link = new SALink("AL596");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL596");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL596");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL596" is always link1 here, so extendLink1 is for this link and extendLink2 is for
	        // the link named by link2Id. link2Id is forwarded without any check.
	        SALink link1 = new SALink("AL596");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL597", which matches the class name and must change with it.
	/// No value is cached between calls.
	/// </summary>
	public static class AL597
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // An exception from SALink when the line misses the link is not caught and reaches the
	        // script.
	        SALink link = new SALink("AL597");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL597");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL597");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL597" is always link1, so extendLink1 refers to it and extendLink2 to the link
	        // named by link2Id.
	        SALink link1 = new SALink("AL597");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL598", which is kept equal to the class name. Each call
	/// builds its own SALink.
	/// </summary>
	public static class AL598
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // The exception from SALink for a slope that does not meet the link is passed straight
	        // to the caller.
	        SALink link = new SALink("AL598");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL598");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL598");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL598" is always link1, so extendLink1 applies to it and extendLink2 to the link
	        // named by link2Id. Swapping the flags changes which link is extended.
	        SALink link1 = new SALink("AL598");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL599", which matches the class name and must be renamed
	/// along with it. The class holds no state.
	/// </summary>
	public static class AL599
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // An exception from SALink for a non-intersecting slope is not handled here.
	        SALink link = new SALink("AL599");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL599");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL599");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL599" is always link1, so extendLink1 is for this link and extendLink2 is for the
	        // link named by link2Id. The name is forwarded unchecked.
	        SALink link1 = new SALink("AL599");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL600", which is kept equal to the class name. Each member
	/// reads the link through a fresh SALink.
	/// </summary>
	public static class AL600
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // An exception from SALink when the line of slope dSlope misses the link reaches the
	        // caller uncaught.
	        SALink link = new SALink("AL600");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL600");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL600");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL600" is always link1, so extendLink1 applies to it and extendLink2 to the link
	        // named by link2Id.
	        SALink link1 = new SALink("AL600");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL601", which matches the class name and must stay in step
	/// with it. Nothing is cached between calls.
	/// </summary>
	public static class AL601
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // An exception from SALink for a slope that misses the link is passed through to the
	        // script.
	        SALink link = new SALink("AL601");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL601");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL601");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL601" is always link1, so extendLink1 governs this link and extendLink2 governs
	        // the link named by link2Id.
	        SALink link1 = new SALink("AL601");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL602", which is kept equal to the class name. Each member
	/// builds its own SALink.
	/// </summary>
	public static class AL602
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // Nothing here catches the exception from SALink for a non-intersecting slope.
	        SALink link = new SALink("AL602");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL602");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL602");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL602" is always link1, so extendLink1 is for it and extendLink2 is for the link
	        // named by link2Id. The order of the flags matters.
	        SALink link1 = new SALink("AL602");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
	/// <summary>
	/// Every member uses the literal "AL603", which matches the class name and must change with it.
	/// The class keeps no state between calls.
	/// </summary>
	public static class AL603
	{
	    /// <summary>The tangent angle of the link.</summary>
	    public static double Slope
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.Slope;
	        }
	    }
	    /// <summary>The horizontal distance of the link.</summary>
	    public static double Length
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.Length;
	        }
	    }
	    /// <summary>The X length of the link.</summary>
	    public static double XLength
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.XLength;
	        }
	    }
	    /// <summary>The Y length of the link.</summary>
	    public static double YLength
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.YLength;
	        }
	    }
	    /// <summary>The start point of the link.</summary>
	    public static SAPoint StartPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.StartPoint;
	        }
	    }
	    /// <summary>The end point of the link.</summary>
	    public static SAPoint EndPoint
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.EndPoint;
	        }
	    }
	    /// <summary>The minimum y coordinate of the link.</summary>
	    public static double MinY
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.MinY;
	        }
	    }
	    /// <summary>The maximum y coordinate of the link.</summary>
	    public static double MaxY
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.MaxY;
	        }
	    }
	    /// <summary>Maximum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MaxInterceptY(double dSlope)
	    {
	        // An exception from SALink when the line misses the link reaches the caller uncaught.
	        SALink link = new SALink("AL603");
	        return link.MaxInterceptY(dSlope);
	    }
	    /// <summary>Minimum y-intercept value for the link when it is intersecting with a line with slope dSlope. An error will be thrown if the line with slope dSlope isn't intersecting with the link.</summary>
	    public static double MinInterceptY(double dSlope)
	    {
	        SALink link = new SALink("AL603");
	        return link.MinInterceptY(dSlope);
	    }
	    /// <summary>Linear regression slope resulting from the points along the link.</summary>
	    public static double LinearRegressionSlope
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.LinearRegressionSlope;
	        }
	    }
	    /// <summary>Linear regression intercepty resulting from the points along the link.</summary>
	    public static double LinearRegressionInterceptY
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.LinearRegressionInterceptY;
	        }
	    }
	    /// <summary>Indicates whether the link is null or valid.</summary>
	    public static bool IsValid
	    {
	        get
	        {
	            SALink link = new SALink("AL603");
	            return link.IsValid;
	        }
	    }
	    /// <summary>Determines if link1 has intersection with link2 using specified range of link1 and link2.</summary>
	    public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
	    {
	        // "AL603" is always link1, so extendLink1 applies to it and extendLink2 to the link
	        // named by link2Id. link2Id is forwarded without any check.
	        SALink link1 = new SALink("AL603");
	        SALink link2 = new SALink(link2Id);
	        return link1.HasIntersection(link2, extendLink1, extendLink2);
	    }
	
	}
}
