/*
 * Eleven static classes, AL164 through AL174, give read-only geometry and validity queries for the
 * link whose id string matches the class name. No class keeps any state. Every property getter and
 * method builds a fresh SALink from its fixed id literal and returns the matching member of that
 * object, so each call is an independent lookup and no call order is needed. HasIntersection is
 * the only member that involves a second link, which the caller names by id string. The eleven
 * classes have the same fourteen members and differ only in the id literal.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Has no fields, so nothing is cached between calls. Each member below constructs its own
    /// SALink("AL164"). Two reads in a row therefore go through two separate objects and never
    /// share one.
    /// </summary>
    public static class AL164
    {			
		/// <summary>
		/// SALink computes the slope. This getter only forwards SALink.Slope, so any change to how
		/// slope is measured belongs in SALink, not here.
		/// </summary>
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.MaxY;
			}
		}

		/// <summary>
		/// dSlope goes to SALink unchanged, with no range, NaN or infinity check at this level.
		/// Whatever SALink does with an unusual slope is what the caller gets.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL164");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL164");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL164");
				return sALinkBase.IsValid;
			}
		}
		
		/// <summary>
		/// Argument order matters. The first SALink is always this class's own link, so extendLink1
		/// applies to "AL164" and extendLink2 applies to the link named by link2Id. Both flags
		/// default to false, so a call with only an id tests the two links without extending
		/// either.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL164");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Every member depends on the same literal, "AL165". If a copied member keeps another class's
	/// id, that member silently reports a different link while the rest of the class looks correct.
	/// </summary>
	public static class AL165
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.YLength;
			}
		}

		/// <summary>
		/// StartPoint and EndPoint are separate getters, each with its own SALink. Reading both
		/// means two constructions, not one shared link snapshot.
		/// </summary>
		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.StartPoint;
			}
		}

		/// <summary>
		/// This is the counterpart of StartPoint above and is read through a separate SALink
		/// instance.
		/// </summary>
		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.MaxY;
			}
		}

		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL165");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL165");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL165");
				return sALinkBase.IsValid;
			}
		}
		
		/// <summary>
		/// link2Id is passed to the SALink constructor with no null or empty check here. The
		/// outcome for a missing or unknown id is left entirely to SALink.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL165");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Same fourteen forwarding members, bound to the id "AL166".
	/// </summary>
	public static class AL166
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.Slope;
			}
		}

		/// <summary>
		/// Length, XLength and YLength each come straight from SALink. No relation among them is
		/// computed or enforced in this class.
		/// </summary>
		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.MaxY;
			}
		}

		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL166");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL166");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		/// <summary>
		/// None of the other members in this class read IsValid before forwarding. Callers that
		/// need a validity guard must read this property themselves, and the other members will
		/// still build their own SALink afterwards.
		/// </summary>
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL166");
				return sALinkBase.IsValid;
			}
		}
		
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL166");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Static wrapper bound to "AL167". Like its siblings, it has no constructor or shared state to
	/// set up before use.
	/// </summary>
	public static class AL167
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.MaxY;
			}
		}

		/// <summary>
		/// MaxInterceptY and MinInterceptY take the same slope argument but each builds its own
		/// SALink. Calling both with one slope value gives two independent evaluations.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL167");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL167");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		/// <summary>
		/// The regression slope comes from SALink.LinearRegressionSlope. It is a separate value
		/// from Slope above and is read through a different instance.
		/// </summary>
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Paired with LinearRegressionSlope, but fetched in its own call. Nothing here guarantees
		/// that the two values come from one SALink object.
		/// </summary>
		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL167");
				return sALinkBase.IsValid;
			}
		}
		
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL167");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Static forwarding class for the id "AL168".
	/// </summary>
	public static class AL168
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.EndPoint;
			}
		}

		/// <summary>
		/// MinY and MaxY are read independently from SALink. This class does not check that MinY is
		/// at most MaxY.
		/// </summary>
		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.MinY;
			}
		}

		/// <summary>
		/// This is the upper bound counterpart of MinY above and comes from a separate SALink.
		/// </summary>
		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.MaxY;
			}
		}

		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL168");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL168");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL168");
				return sALinkBase.IsValid;
			}
		}
		
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL168");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Static forwarding class for the id "AL169". Its members follow the pattern of the preceding
	/// classes with only the literal changed.
	/// </summary>
	public static class AL169
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.MaxY;
			}
		}

		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL169");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL169");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL169");
				return sALinkBase.IsValid;
			}
		}
		
		/// <summary>
		/// Example: AL169.HasIntersection("AL170", true) builds SALink("AL169") and
		/// SALink("AL170"), then calls HasIntersection on the first with extendLink1 true and
		/// extendLink2 false. So only the AL169 link is extended.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL169");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Static forwarding class for the id "AL170".
	/// </summary>
	public static class AL170
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.MaxY;
			}
		}

		/// <summary>
		/// The slope parameter flows through untouched. The intercept result is whatever
		/// SALink.MaxInterceptY returns for "AL170" at the time of this call.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL170");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL170");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL170");
				return sALinkBase.IsValid;
			}
		}
		
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL170");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Static forwarding class for the id "AL171". It has no fields, so the class is usable as soon
	/// as it is referenced.
	/// </summary>
	public static class AL171
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.MaxY;
			}
		}

		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL171");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL171");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		/// <summary>
		/// Forwards SALink.LinearRegressionSlope for "AL171" and builds a new SALink on every read.
		/// Repeated reads in a loop repeat the construction each time.
		/// </summary>
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL171");
				return sALinkBase.IsValid;
			}
		}
		
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL171");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Static forwarding class for the id "AL172".
	/// </summary>
	public static class AL172
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.MaxY;
			}
		}

		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL172");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL172");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL172");
				return sALinkBase.IsValid;
			}
		}
		
		/// <summary>
		/// Both extension flags are optional. Naming only extendLink2 lets a caller extend just the
		/// other link while this class's link "AL172" stays unextended.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL172");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Static forwarding class for the id "AL173".
	/// </summary>
	public static class AL173
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.YLength;
			}
		}

		/// <summary>
		/// SAPoint is returned exactly as SALink gives it. This getter adds no conversion or
		/// offset.
		/// </summary>
		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.MaxY;
			}
		}

		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL173");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL173");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL173");
				return sALinkBase.IsValid;
			}
		}
		
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL173");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
	
	/// <summary>
	/// Static forwarding class for the id "AL174", the last in this sequence.
	/// </summary>
	public static class AL174
    {			
		public static Double Slope
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.Slope;
			}
		}

		public static Double Length
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.Length;
			}
		}

		public static Double XLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.XLength;
			}
		}

		public static Double YLength
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.YLength;
			}
		}

		public static SAPoint StartPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.EndPoint;
			}
		}

		public static Double MinY
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.MinY;
			}
		}

		public static Double MaxY
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.MaxY;
			}
		}

		public static Double MaxInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL174");
			return sALinkBase.MaxInterceptY(dSlope);
		}

		public static Double MinInterceptY(Double dSlope)
		{
			SALink sALinkBase = new SALink("AL174");
			return sALinkBase.MinInterceptY(dSlope);
		}
		
		public static Double LinearRegressionSlope
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.LinearRegressionSlope;
			}
		}

		public static Double LinearRegressionInterceptY
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.LinearRegressionInterceptY;
			}
		}
		
		/// <summary>
		/// IsValid is forwarded from a fresh SALink("AL174"). A true result here says nothing about
		/// a later call, since that call constructs a new instance.
		/// </summary>
		public static Boolean IsValid
		{
			get
			{
				SALink sALinkBase = new SALink("AL174");
				return sALinkBase.IsValid;
			}
		}
		
		/// <summary>
		/// The receiver of HasIntersection is always the "AL174" link. Swapping which link is
		/// extended requires swapping the two flags, not the id.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var sALinkBase = new SALink("AL174");
			var sALink = new SALink(link2Id);
			return sALinkBase.HasIntersection(sALink, extendLink1, extendLink2);
		}
		
    }
}
