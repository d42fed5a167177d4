/*
 * Gives callers a static, id-based way to read the geometry of eleven links, L537 through L547,
 * through the workflow engine's SALink type. Each class hard-codes one link id, and each of its
 * members builds a new SALink from that id on the call and returns the SALink's answer unchanged.
 * No class keeps a field, so no state is shared between calls or between classes, and members may
 * be called in any order. HasIntersection is the only member that involves a second link, which it
 * builds from an id the caller supplies.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Bound to the literal "L537" in every member. Copying this class for another link means
	/// changing the string in all fourteen members, and a missed one would quietly read a different
	/// link.
	/// </summary>
	public static class L537
	{
		public static double Slope
		{ 
			get
			{
				// No SALink is cached. Each read of this property constructs one SALink, so a
				// caller reading several values of this link pays one construction per read.
				SALink sALink537 = new SALink("L537");
				return sALink537.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				// Length, XLength and YLength, read one after another, come from three separate
				// SALink instances. Nothing in this class ties them to a single snapshot.
				SALink sALink537 = new SALink("L537");
				return sALink537.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				SALink sALink537 = new SALink("L537");
				return sALink537.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink537 = new SALink("L537");
				return sALink537.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				// The SAPoint is returned exactly as the SALink property yields it. This wrapper
				// adds no conversion and no null check.
				SALink sALink537 = new SALink("L537");
				return sALink537.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink537 = new SALink("L537");
				return sALink537.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				// MinY and MaxY are forwarded as is. No ordering between the two is checked or
				// enforced here.
				SALink sALink537 = new SALink("L537");
				return sALink537.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink537 = new SALink("L537");
				return sALink537.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			// dSlope is passed through with no range or NaN check, so any double, including zero
			// or infinity, reaches SALink.MaxInterceptY as given.
			SALink sALink537 = new SALink("L537");
			return sALink537.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink537 = new SALink("L537");
			return sALink537.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				// LinearRegressionSlope and LinearRegressionInterceptY are two reads, each from
				// its own new SALink. Pairing them into one line equation assumes the link does
				// not change between the two calls.
				SALink sALink537 = new SALink("L537");
				return sALink537.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink537 = new SALink("L537");
				return sALink537.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				// A true result here does not carry over to later calls, because each later member
				// builds its own SALink again.
				SALink sALink537 = new SALink("L537");
				return sALink537.IsValid;
			}
		}
		/// <summary>
		/// The second link is built from whatever id the caller passes, not from the next numbered
		/// class. Both links are looked up
		/// fresh on each call, so the answer reflects the engine state at that moment.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			// This link goes first, so extendLink1 acts on L537 and extendLink2 on the link named
			// by link2Id. With both flags left at their defaults, the call made is
			// HasIntersection(otherLink, false, false).
			SALink sALink537 = new SALink("L537");
			SALink otherLink = new SALink(link2Id);
			return sALink537.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Same members as L537, each fixed to the literal "L538"; the id string must match in every
	/// member.
	/// </summary>
	public static class L538
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				// XLength comes straight from the SALink. Any sign or rounding it carries is
				// passed on untouched.
				SALink sALink538 = new SALink("L538");
				return sALink538.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			// The caller's slope goes to MaxInterceptY unchanged. Calling MinInterceptY with the
			// same slope builds a second SALink rather than reusing this one.
			SALink sALink538 = new SALink("L538");
			return sALink538.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink538 = new SALink("L538");
			return sALink538.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				SALink sALink538 = new SALink("L538");
				return sALink538.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			SALink sALink538 = new SALink("L538");
			// No check on link2Id is made here, so null or an unknown id goes straight to the
			// SALink constructor, and whatever that constructor does is what the caller sees.
			SALink otherLink = new SALink(link2Id);
			return sALink538.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L539" in the same way as the other classes; only the id literal differs.
	/// </summary>
	public static class L539
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				// StartPoint and EndPoint are built from different SALink instances when read in
				// sequence, so a caller comparing the two reads two separate objects.
				SALink sALink539 = new SALink("L539");
				return sALink539.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			SALink sALink539 = new SALink("L539");
			return sALink539.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			// Unlike the property getters, this method takes an argument, but it follows the same
			// build-then-forward pattern with no extra logic.
			SALink sALink539 = new SALink("L539");
			return sALink539.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				SALink sALink539 = new SALink("L539");
				return sALink539.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			// extendLink1 applies to L539 and extendLink2 to otherLink, following the argument
			// order in the call below; swapping the flags would extend the wrong link.
			SALink sALink539 = new SALink("L539");
			SALink otherLink = new SALink(link2Id);
			// L539 is the first link. otherLink is whatever id the caller passed.
			return sALink539.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L540". No member depends on another, and none keeps state between calls.
	/// </summary>
	public static class L540
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				// XLength is forwarded with no adjustment or absolute value taken here.
				SALink sALink540 = new SALink("L540");
				return sALink540.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			SALink sALink540 = new SALink("L540");
			return sALink540.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink540 = new SALink("L540");
			return sALink540.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				// Returned as the SALink computes it. This class adds no caching, so repeated
				// reads repeat the construction.
				SALink sALink540 = new SALink("L540");
				return sALink540.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				SALink sALink540 = new SALink("L540");
				return sALink540.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			// For example, L540.HasIntersection("L541", true) builds SALink("L540") and
			// SALink("L541") and calls HasIntersection(otherLink, true, false), extending only
			// L540.
			SALink sALink540 = new SALink("L540");
			SALink otherLink = new SALink(link2Id);
			return sALink540.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L541". Every member builds its SALink from that literal afresh.
	/// </summary>
	public static class L541
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				// YLength passes through unchanged from the SALink. This class performs no unit
				// conversion.
				SALink sALink541 = new SALink("L541");
				return sALink541.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			SALink sALink541 = new SALink("L541");
			return sALink541.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink541 = new SALink("L541");
			return sALink541.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink541 = new SALink("L541");
				return sALink541.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				// Checking IsValid first does not protect a later Slope or Length read, since that
				// read builds a fresh SALink of its own.
				SALink sALink541 = new SALink("L541");
				return sALink541.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			SALink sALink541 = new SALink("L541");
			// Passing "L541" itself as link2Id builds a second, separate SALink for the same id,
			// so the link is tested against itself.
			SALink otherLink = new SALink(link2Id);
			return sALink541.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L542" with the same fourteen members as its neighbours.
	/// </summary>
	public static class L542
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				// The SAPoint comes back from the SALink as is, with no copy made in this class.
				SALink sALink542 = new SALink("L542");
				return sALink542.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			// dSlope is forwarded unvalidated. Any double the caller passes reaches the SALink
			// method as given.
			SALink sALink542 = new SALink("L542");
			return sALink542.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink542 = new SALink("L542");
			return sALink542.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				SALink sALink542 = new SALink("L542");
				return sALink542.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			// The two SALink objects are built in this order, this link first and then the
			// caller's. If building the caller's link throws, the first object is simply dropped.
			SALink sALink542 = new SALink("L542");
			SALink otherLink = new SALink(link2Id);
			// L542 is the first link. otherLink is whatever id the caller passed.
			return sALink542.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L543". Its members differ from L542's only in the id literal.
	/// </summary>
	public static class L543
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				// Length is read from a new SALink on each access. Two reads may differ if the
				// engine changes between them.
				SALink sALink543 = new SALink("L543");
				return sALink543.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			// The slope argument is the only input, and it is forwarded unchanged to
			// MaxInterceptY.
			SALink sALink543 = new SALink("L543");
			return sALink543.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink543 = new SALink("L543");
			return sALink543.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				SALink sALink543 = new SALink("L543");
				return sALink543.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			// Both defaults are false, so a caller passing only link2Id asks about the two links
			// without extending either.
			SALink sALink543 = new SALink("L543");
			SALink otherLink = new SALink(link2Id);
			return sALink543.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L544"; every member constructs its SALink from that literal.
	/// </summary>
	public static class L544
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				// A new SALink is built for this read alone; the point is not shared with an
				// EndPoint read made afterwards.
				SALink sALink544 = new SALink("L544");
				return sALink544.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			SALink sALink544 = new SALink("L544");
			return sALink544.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink544 = new SALink("L544");
			return sALink544.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				// The intercept is returned unchanged. Pair it with LinearRegressionSlope only
				// while the link is unchanged between the two calls.
				SALink sALink544 = new SALink("L544");
				return sALink544.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				SALink sALink544 = new SALink("L544");
				return sALink544.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			// This link is the first argument's owner. extendLink1 controls L544, and extendLink2
			// controls the link built from link2Id.
			SALink sALink544 = new SALink("L544");
			SALink otherLink = new SALink(link2Id);
			return sALink544.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L545" in the same build-then-forward pattern as the other classes.
	/// </summary>
	public static class L545
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				// XLength is forwarded directly. This class has no fallback when the link is not
				// valid; check IsValid separately if needed.
				SALink sALink545 = new SALink("L545");
				return sALink545.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			SALink sALink545 = new SALink("L545");
			return sALink545.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			// MinInterceptY receives the caller's slope as is. No comparison with MaxInterceptY is
			// made here.
			SALink sALink545 = new SALink("L545");
			return sALink545.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				SALink sALink545 = new SALink("L545");
				return sALink545.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			SALink sALink545 = new SALink("L545");
			// A null or unknown link2Id is not filtered here; it is handed directly to the SALink
			// constructor.
			SALink otherLink = new SALink(link2Id);
			return sALink545.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L546". Each member stands alone and needs no earlier call.
	/// </summary>
	public static class L546
	{
		public static double Slope
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				// StartPoint reads from its own SALink. A following EndPoint read builds another
				// one.
				SALink sALink546 = new SALink("L546");
				return sALink546.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			SALink sALink546 = new SALink("L546");
			return sALink546.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink546 = new SALink("L546");
			return sALink546.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				// Forwarded as computed by the SALink, with no rounding or defaulting in this
				// wrapper.
				SALink sALink546 = new SALink("L546");
				return sALink546.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				SALink sALink546 = new SALink("L546");
				return sALink546.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			// extendLink1 is applied to L546 and extendLink2 to the other link, matching the order
			// in which the two SALink objects are passed below.
			SALink sALink546 = new SALink("L546");
			SALink otherLink = new SALink(link2Id);
			// L546 is the first link. otherLink is whatever id the caller passed.
			return sALink546.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wraps the link "L547", the last of the eleven classes, with members identical in form to the
	/// rest.
	/// </summary>
	public static class L547
	{
		public static double Slope
		{ 
			get
			{
				// Slope is taken from the SALink built on this read. It is distinct from
				// LinearRegressionSlope, which is a separate SALink property.
				SALink sALink547 = new SALink("L547");
				return sALink547.Slope;
			}
		}
		public static double Length
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.Length;
			}
		}
		public static double XLength
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.XLength;
			}
		}
		public static double YLength
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.YLength;
			}
		}
		public static SAPoint StartPoint
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.StartPoint;
			}
		}
		public static SAPoint EndPoint
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.EndPoint;
			}
		}
		public static double MinY
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.MinY;
			}
		}
		public static double MaxY
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			// dSlope passes straight through, so zero, negative or non-finite values reach
			// MaxInterceptY unchanged.
			SALink sALink547 = new SALink("L547");
			return sALink547.MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			SALink sALink547 = new SALink("L547");
			return sALink547.MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{ 
			get
			{
				SALink sALink547 = new SALink("L547");
				return sALink547.LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{ 
			get
			{
				// IsValid is evaluated on a new SALink each time and is not remembered by this
				// class.
				SALink sALink547 = new SALink("L547");
				return sALink547.IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2= false)
		{
			// Both flags default to false. Setting only extendLink2 to true extends the caller's
			// link and leaves L547 as it is.
			SALink sALink547 = new SALink("L547");
			SALink otherLink = new SALink(link2Id);
			// L547 is the first link. otherLink is whatever id the caller passed.
			return sALink547.HasIntersection(otherLink, extendLink1, extendLink2);
		}
	}
}
