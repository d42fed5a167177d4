/*
 * Gives each of eleven fixed link ids, AL769 through AL779, a static class whose members read that
 * link's geometry through SALink. Each member builds a new SALink from its class's string literal
 * and returns one property or method result from it. The classes hold no fields and share no
 * state, so calls need no particular order and any member can be read on its own. HasIntersection
 * is the only member that involves a second link, which it builds the same way from an id the
 * caller supplies.
 */
namespace Autodesk.SubassemblyComposer.API{
using Autodesk.SubassemblyComposer.API;
using Autodesk.SubassemblyComposer.WorkflowEngine;

/// <summary>
/// Every one of the fourteen members here passes the literal "AL769". A copy of this class must
/// change each literal, or some of its members will build SALink objects for the wrong id.
/// </summary>
public static class AL769{
	public static double Slope{get{
		// Each access constructs a fresh SALink and reads one property from it. Nothing is cached,
		// so reading Slope twice builds two objects.
		return new SALink("AL769").Slope;
	}}

	public static double Length{get{
		return new SALink("AL769").Length;
	}}

	public static double XLength{get{
		return new SALink("AL769").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL769").YLength;
	}}

	/// <summary>
	/// StartPoint and EndPoint are separate accesses, so reading both builds two SALink objects,
	/// one per property.
	/// </summary>
	public static SAPoint StartPoint{get{
		return new SALink("AL769").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL769").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL769").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL769").MaxY;
	}}

	/// <summary>
	/// dSlope is forwarded as the named argument slope. MaxInterceptY and MinInterceptY differ only
	/// in which SALink method they call.
	/// </summary>
	public static double MaxInterceptY(double dSlope){
		return new SALink("AL769").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL769").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL769").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL769").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL769").IsValid;
	}}

	/// <summary>
	/// extendLink1 goes with the AL769 link and extendLink2 with the link built from link2Id. They
	/// are passed in the same positional order SALink.HasIntersection receives them, and both
	/// default to false.
	/// </summary>
	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL769").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Same fourteen members as AL769, bound to "AL770". The literal is the only difference between the
/// two classes.
/// </summary>
public static class AL770{
	public static double Slope{get{
		return new SALink("AL770").Slope;
	}}

	public static double Length{get{
		return new SALink("AL770").Length;
	}}

	public static double XLength{get{
		return new SALink("AL770").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL770").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL770").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL770").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL770").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL770").MaxY;
	}}

	/// <summary>
	/// The caller's dSlope reaches SALink unchanged; this class applies no range check or
	/// conversion to it.
	/// </summary>
	public static double MaxInterceptY(double dSlope){
		return new SALink("AL770").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL770").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL770").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL770").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL770").IsValid;
	}}

	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL770").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Static with no fields, so the class needs no setup before use. Each member depends only on being
/// able to construct SALink("AL771").
/// </summary>
public static class AL771{
	public static double Slope{get{
		return new SALink("AL771").Slope;
	}}

	/// <summary>
	/// Length, XLength and YLength are three independent reads. Code that needs all three builds
	/// three SALink objects.
	/// </summary>
	public static double Length{get{
		return new SALink("AL771").Length;
	}}

	public static double XLength{get{
		return new SALink("AL771").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL771").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL771").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL771").EndPoint;
	}}

	/// <summary>
	/// MinY and MaxY come from different SALink instances, as every property in these classes does.
	/// </summary>
	public static double MinY{get{
		return new SALink("AL771").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL771").MaxY;
	}}

	public static double MaxInterceptY(double dSlope){
		return new SALink("AL771").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL771").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL771").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL771").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL771").IsValid;
	}}

	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL771").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Bound to "AL772". Any string can be passed to HasIntersection as link2Id, including the name of
/// another class here such as "AL773". The string is handed straight to the SALink constructor.
/// </summary>
public static class AL772{
	public static double Slope{get{
		return new SALink("AL772").Slope;
	}}

	public static double Length{get{
		return new SALink("AL772").Length;
	}}

	public static double XLength{get{
		return new SALink("AL772").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL772").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL772").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL772").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL772").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL772").MaxY;
	}}

	public static double MaxInterceptY(double dSlope){
		return new SALink("AL772").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL772").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL772").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL772").LinearRegressionInterceptY;
	}}

	/// <summary>
	/// IsValid is read like the other properties, from a new SALink. The other members in this
	/// class do not consult it; they read their values whether it is true or false.
	/// </summary>
	public static bool IsValid{get{
		return new SALink("AL772").IsValid;
	}}

	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL772").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Same shape as its neighbours. The id "AL773" is all that sets it apart, so edits to a member's
/// signature here leave the other ten classes unchanged.
/// </summary>
public static class AL773{
	public static double Slope{get{
		return new SALink("AL773").Slope;
	}}

	public static double Length{get{
		return new SALink("AL773").Length;
	}}

	public static double XLength{get{
		return new SALink("AL773").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL773").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL773").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL773").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL773").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL773").MaxY;
	}}

	public static double MaxInterceptY(double dSlope){
		return new SALink("AL773").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL773").MinInterceptY(slope: dSlope);
	}

	/// <summary>
	/// LinearRegressionSlope and LinearRegressionInterceptY are read from two SALink objects built
	/// one after the other, not from a single shared instance.
	/// </summary>
	public static double LinearRegressionSlope{get{
		return new SALink("AL773").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL773").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL773").IsValid;
	}}

	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL773").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Bound to "AL774". Every getter runs the SALink constructor, so reading a property inside a loop
/// repeats that construction once per iteration.
/// </summary>
public static class AL774{
	public static double Slope{get{
		return new SALink("AL774").Slope;
	}}

	public static double Length{get{
		return new SALink("AL774").Length;
	}}

	public static double XLength{get{
		return new SALink("AL774").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL774").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL774").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL774").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL774").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL774").MaxY;
	}}

	public static double MaxInterceptY(double dSlope){
		return new SALink("AL774").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL774").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL774").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL774").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL774").IsValid;
	}}

	/// <summary>
	/// Each call builds two SALink objects: one for "AL774" and one for link2Id.
	/// </summary>
	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL774").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Bound to "AL775". Both intercept methods accept any double for dSlope and pass it through as
/// given.
/// </summary>
public static class AL775{
	public static double Slope{get{
		return new SALink("AL775").Slope;
	}}

	public static double Length{get{
		return new SALink("AL775").Length;
	}}

	public static double XLength{get{
		return new SALink("AL775").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL775").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL775").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL775").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL775").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL775").MaxY;
	}}

	/// <summary>
	/// The named argument slope ties this call to SALink's parameter name. A rename there would
	/// need matching edits in all eleven classes.
	/// </summary>
	public static double MaxInterceptY(double dSlope){
		return new SALink("AL775").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL775").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL775").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL775").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL775").IsValid;
	}}

	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL775").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Bound to "AL776". No member here accepts an id of its own except HasIntersection, whose link2Id
/// picks the second link.
/// </summary>
public static class AL776{
	public static double Slope{get{
		return new SALink("AL776").Slope;
	}}

	public static double Length{get{
		return new SALink("AL776").Length;
	}}

	public static double XLength{get{
		return new SALink("AL776").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL776").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL776").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL776").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL776").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL776").MaxY;
	}}

	public static double MaxInterceptY(double dSlope){
		return new SALink("AL776").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL776").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL776").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL776").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL776").IsValid;
	}}

	/// <summary>
	/// With both flags omitted, the call passes false and false, in that order, to
	/// SALink.HasIntersection.
	/// </summary>
	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL776").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Bound to "AL777". The double-returning members return exactly what SALink yields, with no
/// rounding or unit change in this class.
/// </summary>
public static class AL777{
	public static double Slope{get{
		return new SALink("AL777").Slope;
	}}

	public static double Length{get{
		return new SALink("AL777").Length;
	}}

	public static double XLength{get{
		return new SALink("AL777").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL777").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL777").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL777").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL777").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL777").MaxY;
	}}

	/// <summary>
	/// Result comes straight from SALink.MaxInterceptY for the AL777 link at the slope given.
	/// </summary>
	public static double MaxInterceptY(double dSlope){
		return new SALink("AL777").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL777").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL777").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL777").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL777").IsValid;
	}}

	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL777").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Bound to "AL778". Because no state is held, two callers reading this class at once each get
/// their own SALink objects.
/// </summary>
public static class AL778{
	public static double Slope{get{
		return new SALink("AL778").Slope;
	}}

	public static double Length{get{
		return new SALink("AL778").Length;
	}}

	public static double XLength{get{
		return new SALink("AL778").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL778").YLength;
	}}

	/// <summary>
	/// The SAPoint returned is whatever SALink.StartPoint yields for "AL778"; this class neither
	/// copies nor alters it.
	/// </summary>
	public static SAPoint StartPoint{get{
		return new SALink("AL778").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL778").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL778").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL778").MaxY;
	}}

	public static double MaxInterceptY(double dSlope){
		return new SALink("AL778").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL778").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL778").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL778").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL778").IsValid;
	}}

	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL778").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

/// <summary>
/// Last of the eleven classes. Like the others, it relies only on SALink and on the SAPoint type
/// that StartPoint and EndPoint return.
/// </summary>
public static class AL779{
	public static double Slope{get{
		return new SALink("AL779").Slope;
	}}

	public static double Length{get{
		return new SALink("AL779").Length;
	}}

	public static double XLength{get{
		return new SALink("AL779").XLength;
	}}

	public static double YLength{get{
		return new SALink("AL779").YLength;
	}}

	public static SAPoint StartPoint{get{
		return new SALink("AL779").StartPoint;
	}}

	public static SAPoint EndPoint{get{
		return new SALink("AL779").EndPoint;
	}}

	public static double MinY{get{
		return new SALink("AL779").MinY;
	}}

	public static double MaxY{get{
		return new SALink("AL779").MaxY;
	}}

	/// <summary>
	/// Same forwarding as in the other classes: dSlope becomes slope and goes to a new SALink for
	/// "AL779".
	/// </summary>
	public static double MaxInterceptY(double dSlope){
		return new SALink("AL779").MaxInterceptY(slope: dSlope);
	}

	public static double MinInterceptY(double dSlope){
		return new SALink("AL779").MinInterceptY(slope: dSlope);
	}

	public static double LinearRegressionSlope{get{
		return new SALink("AL779").LinearRegressionSlope;
	}}

	public static double LinearRegressionInterceptY{get{
		return new SALink("AL779").LinearRegressionInterceptY;
	}}

	public static bool IsValid{get{
		return new SALink("AL779").IsValid;
	}}

	/// <summary>
	/// The AL779 link is the first argument's owner and link2Id names the second. Swapping
	/// extendLink1 and extendLink2 changes which link each flag is applied to.
	/// </summary>
	public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false){
		return new SALink("AL779").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
	}
}

}
