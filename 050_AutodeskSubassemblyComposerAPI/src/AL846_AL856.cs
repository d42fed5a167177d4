/*
 * Gives static, per-link access to geometry queries for eleven fixed link ids, with one static
 * class per id and each class hard-coding its own id string. Every property getter and method
 * builds a new SALink from that string and returns the same-named member of it. Nothing is stored
 * in these classes, and no call order is needed between members. Two reads, such as Slope then
 * Length, go through two separate SALink objects, so any agreement between their values rests on
 * SALink. HasIntersection is the one member that takes another link id, pairing the class's own
 * link with a second SALink built from the caller's string.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Fixed to the id "AL846". Every member below repeats the same forward-to-a-new-SALink
	/// pattern, and the ten classes after this one differ from it only in that string.
	/// </summary>
	public static class AL846
	{
		/// <summary>
		/// Nothing is cached here: each read of this getter constructs a fresh SALink("AL846") and
		/// returns its Slope, so repeated reads pay the construction cost every time.
		/// </summary>
		public static double Slope
		{
			get
			{
				return new SALink("AL846").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL846").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL846").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL846").YLength;
			}
		}
		/// <summary>
		/// Returns the SAPoint exactly as the new SALink gives it; this class adds no conversion of
		/// its own before handing it back.
		/// </summary>
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL846").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL846").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL846").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL846").MaxY;
			}
		}
		/// <summary>
		/// dSlope is handed on unchanged to SALink.MaxInterceptY. This wrapper does no range check,
		/// so any value, zero or negative included, reaches SALink as given.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL846").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL846").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL846").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL846").LinearRegressionInterceptY;
			}
		}
		/// <summary>
		/// Reports IsValid from its own SALink. A later Slope or Length call builds another SALink,
		/// so that read happens on a separate object from the one this check used.
		/// </summary>
		public static bool IsValid
		{
			get
			{
				return new SALink("AL846").IsValid;
			}
		}
		/// <summary>
		/// Builds link one from this class's id and link two from link2Id, then asks link one about
		/// link two. With both flags left at their default false, AL846.HasIntersection("AL847")
		/// becomes new SALink("AL846").HasIntersection(new SALink("AL847"), false, false).
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL846");
			// link2Id goes to the SALink constructor as given, with no check here for null, for
			// empty, or for being the same id as this class.
			SALink pSALink2 = new SALink(link2Id);
			// The two flags are forwarded in the order received, right after the second link, so
			// extendLink1 sits beside this class's link and extendLink2 beside the link named by
			// link2Id.
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Same shape as AL846, with the id "AL847". A change to the member list of one class has to be
	/// repeated in every class to keep them alike.
	/// </summary>
	public static class AL847
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL847").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL847").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL847").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL847").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL847").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL847").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL847").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL847").MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL847").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL847").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL847").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL847").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL847").IsValid;
			}
		}
		/// <summary>
		/// For example, AL847.HasIntersection("AL846", true) compares new SALink("AL847") with new
		/// SALink("AL846"), passing true and then the default false as the two flags.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL847");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Bound to "AL848". As elsewhere, each member call creates its own SALink, so code that reads
	/// several members in a loop constructs one link per read.
	/// </summary>
	public static class AL848
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL848").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL848").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL848").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL848").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL848").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL848").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL848").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL848").MaxY;
			}
		}
		/// <summary>
		/// The intercept queries take the slope as an argument but, like the getters, open a new
		/// SALink per call. Asking both the max and the min for one slope therefore makes two
		/// links.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL848").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL848").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL848").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL848").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL848").IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL848");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Bound to "AL849". Its members and their forwarding match the classes above, with only the id
	/// literal changed in each.
	/// </summary>
	public static class AL849
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL849").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL849").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL849").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL849").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL849").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL849").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL849").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL849").MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL849").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL849").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL849").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL849").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL849").IsValid;
			}
		}
		/// <summary>
		/// Both links are built fresh for each call. Passing "AL849" itself as link2Id gives SALink
		/// two distinct objects made from the same id.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL849");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Bound to "AL850". Callers pick the link by naming this class, so the id is fixed at compile
	/// time rather than passed in, except for the second link of HasIntersection.
	/// </summary>
	public static class AL850
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL850").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL850").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL850").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL850").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL850").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL850").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL850").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL850").MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL850").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL850").MinInterceptY(dSlope);
		}
		/// <summary>
		/// Forwards with no arguments. LinearRegressionInterceptY below reads from a different
		/// SALink instance, so the slope and intercept of one fit come from two separate links.
		/// </summary>
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL850").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL850").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL850").IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL850");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Bound to "AL851". The members mirror the classes above one for one, and each returns
	/// SALink's value without adjusting it.
	/// </summary>
	public static class AL851
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL851").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL851").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL851").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL851").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL851").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL851").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL851").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL851").MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL851").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL851").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL851").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL851").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL851").IsValid;
			}
		}
		/// <summary>
		/// Only link2Id changes between calls; the first link is always rebuilt from "AL851" inside
		/// the method.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL851");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Bound to "AL852". Like the other classes, it holds no fields, so it has no state to reset
	/// and no setup call to make before use.
	/// </summary>
	public static class AL852
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL852").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL852").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL852").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL852").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL852").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL852").EndPoint;
			}
		}
		/// <summary>
		/// MinY and MaxY are read from separate SALink objects, so taking MaxY minus MinY
		/// constructs two links.
		/// </summary>
		public static double MinY
		{
			get
			{
				return new SALink("AL852").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL852").MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL852").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL852").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL852").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL852").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL852").IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL852");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Bound to "AL853". As in every class here, the id literal is repeated in each member rather
	/// than kept in a single constant.
	/// </summary>
	public static class AL853
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL853").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL853").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL853").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL853").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL853").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL853").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL853").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL853").MaxY;
			}
		}
		/// <summary>
		/// The slope argument and the result pass through untouched, so any unit or sign convention
		/// is SALink's, not this wrapper's.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL853").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL853").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL853").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL853").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL853").IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL853");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Bound to "AL854". The same fourteen members appear here as in each other class, in the same
	/// order.
	/// </summary>
	public static class AL854
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL854").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL854").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL854").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL854").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL854").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL854").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL854").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL854").MaxY;
			}
		}
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL854").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL854").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL854").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL854").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL854").IsValid;
			}
		}
		/// <summary>
		/// Defaults of false for both flags mean a caller who passes only link2Id gets SALink's
		/// answer for the two links as they stand.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL854");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Bound to "AL855". Reading StartPoint and EndPoint builds two SALink objects, one for each
	/// point.
	/// </summary>
	public static class AL855
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL855").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL855").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL855").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL855").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL855").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL855").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL855").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL855").MaxY;
			}
		}
		/// <summary>
		/// dSlope is forwarded unchanged, as in every intercept query here.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL855").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL855").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL855").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL855").LinearRegressionInterceptY;
			}
		}
		public static bool IsValid
		{
			get
			{
				return new SALink("AL855").IsValid;
			}
		}
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL855");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Last class in the run, bound to "AL856". Adding another id means copying a class whole and
	/// changing every string literal in it, because the id is written into each member.
	/// </summary>
	public static class AL856
	{
		public static double Slope
		{
			get
			{
				return new SALink("AL856").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL856").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL856").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL856").YLength;
			}
		}
		public static SAPoint StartPoint
		{
			get
			{
				return new SALink("AL856").StartPoint;
			}
		}
		public static SAPoint EndPoint
		{
			get
			{
				return new SALink("AL856").EndPoint;
			}
		}
		public static double MinY
		{
			get
			{
				return new SALink("AL856").MinY;
			}
		}
		public static double MaxY
		{
			get
			{
				return new SALink("AL856").MaxY;
			}
		}
		/// <summary>
		/// As in every intercept query here, dSlope passes straight through to a new
		/// SALink("AL856") without any check.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL856").MaxInterceptY(dSlope);
		}
		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL856").MinInterceptY(dSlope);
		}
		public static double LinearRegressionSlope
		{
			get
			{
				return new SALink("AL856").LinearRegressionSlope;
			}
		}
		public static double LinearRegressionInterceptY
		{
			get
			{
				return new SALink("AL856").LinearRegressionInterceptY;
			}
		}
		/// <summary>
		/// Gives SALink's IsValid for "AL856". Guarding other calls with it still leaves each of
		/// those calls building its own link.
		/// </summary>
		public static bool IsValid
		{
			get
			{
				return new SALink("AL856").IsValid;
			}
		}
		/// <summary>
		/// Same pairing as in the other classes: a new SALink("AL856") as link one, a new SALink
		/// built from link2Id as link two, and the flags passed on in order.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink pSALink = new SALink("AL856");
			SALink pSALink2 = new SALink(link2Id);
			return pSALink.HasIntersection(pSALink2, extendLink1, extendLink2);
		}
	}
}
