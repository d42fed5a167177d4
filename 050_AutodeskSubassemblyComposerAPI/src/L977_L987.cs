/*
 * Exposes the geometry of eleven fixed links, named by the strings "L977" through "L987", as
 * static classes whose members read values from the workflow engine's SALink type. No class keeps
 * any state. Every getter and method builds a new SALink from its class's hard-coded id and
 * returns that object's matching property or method result unchanged. Because nothing is cached,
 * each read reflects whatever SALink reports at the moment of the call, and members can be called
 * in any order. HasIntersection is the only member that involves a second link, which it builds
 * from an id the caller supplies.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
	#region Link set L977

	/// <summary>
	/// Static wrapper bound to the id "L977". Every member below repeats that literal, so renaming
	/// the link means changing each occurrence; otherwise some members will read a different link
	/// from the rest.
	/// </summary>
	public static class L977
	{
		public static double Slope
		{
			get
			{
				// A fresh SALink is built on every read. Two successive reads, such as Slope then
				// Length, therefore use two separate objects and are not tied to one snapshot of
				// the link.
				SALink link = new SALink("L977");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L977");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L977");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L977");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				SALink link = new SALink("L977");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L977");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L977");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L977");
				return link.MaxY;
			}
		}

		/// <summary>
		/// dSlope is forwarded unchanged to SALink.MaxInterceptY. No range check happens here, so
		/// zero, negative or very large slopes reach SALink as given.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L977");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			SALink link = new SALink("L977");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L977");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L977");
				return link.LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// IsValid is a read of its own. None of the other members check it before forwarding, so a
		/// caller that must not read geometry from an invalid link has to test it first.
		/// </summary>
		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L977");
				return link.IsValid;
			}
		}

		/// <summary>
		/// Example: L977.HasIntersection("L978") builds one SALink for "L977" and one for "L978".
		/// It then calls HasIntersection on the first with both extend flags false, since false is
		/// the default for each.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L977");
			// link2Id goes straight to the SALink constructor with no null or empty check here, so
			// how an unknown or missing id is handled rests entirely on SALink.
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L978

	/// <summary>
	/// Same fourteen-member shape as L977, but every SALink in this class is built from "L978".
	/// </summary>
	public static class L978
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L978");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L978");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				// XLength and YLength below are separate SALink reads, so combining them costs two
				// constructions and two independent reads.
				SALink link = new SALink("L978");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L978");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				SALink link = new SALink("L978");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L978");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L978");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L978");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			// Passing this link's own slope, as in L978.MaxInterceptY(L978.Slope), creates two
			// SALink objects: one for the Slope read and one here.
			SALink link = new SALink("L978");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			SALink link = new SALink("L978");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L978");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L978");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L978");
				return link.IsValid;
			}
		}

		/// <summary>
		/// The flags are forwarded by position. extendLink1 goes with the "L978" link and
		/// extendLink2 with the link named by link2Id, so swapping the arguments changes which link
		/// each flag is passed for.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L978");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L979

	/// <summary>
	/// Wrapper bound to "L979". Its members forward to SALink exactly as the L977 members do.
	/// </summary>
	public static class L979
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L979");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L979");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L979");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L979");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				// StartPoint and EndPoint come from two different SALink instances built one after
				// the other. A caller forming a segment from both therefore makes two reads.
				SALink link = new SALink("L979");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L979");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L979");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L979");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L979");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			SALink link = new SALink("L979");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				// LinearRegressionSlope and LinearRegressionInterceptY are separate calls. A
				// slope-and-intercept pair taken from them is two independent reads, not one
				// combined result.
				SALink link = new SALink("L979");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L979");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L979");
				return link.IsValid;
			}
		}

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// The "L979" link is constructed first and is always the receiver of HasIntersection.
			// The caller's link is only the argument.
			SALink link1 = new SALink("L979");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L980

	/// <summary>
	/// Wrapper bound to "L980". No member here catches exceptions, so anything SALink throws
	/// reaches the caller directly.
	/// </summary>
	public static class L980
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L980");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L980");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L980");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L980");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				SALink link = new SALink("L980");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L980");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				// MinY and MaxY are read separately, and nothing here compares them or enforces
				// their order. The values are exactly what SALink returns.
				SALink link = new SALink("L980");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L980");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L980");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			// MinInterceptY mirrors MaxInterceptY above: same forwarding, same unchecked dSlope,
			// different SALink method.
			SALink link = new SALink("L980");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L980");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L980");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L980");
				return link.IsValid;
			}
		}

		/// <summary>
		/// Calling HasIntersection("L980") on this class passes its own id as link2Id. That gives
		/// two distinct SALink objects for the same link, and the result is whatever
		/// SALink.HasIntersection returns for that pair.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L980");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L981

	/// <summary>
	/// Wrapper bound to "L981". Each of its fourteen members creates its own SALink, so no value is
	/// shared between them.
	/// </summary>
	public static class L981
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L981");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				// Length is returned as SALink reports it. The wrapper does not derive it from
				// XLength and YLength.
				SALink link = new SALink("L981");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L981");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L981");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				SALink link = new SALink("L981");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L981");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L981");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L981");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L981");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			SALink link = new SALink("L981");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L981");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L981");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L981");
				return link.IsValid;
			}
		}

		/// <summary>
		/// Default arguments mean L981.HasIntersection("L982", true) sets only extendLink1.
		/// extendLink2 stays false.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L981");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L982

	/// <summary>
	/// Wrapper bound to "L982". It forwards to SALink exactly as L977 does; only the id literal
	/// differs.
	/// </summary>
	public static class L982
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L982");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L982");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L982");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L982");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				// StartPoint is handed back as the SAPoint SALink's StartPoint yields. This getter
				// adds no processing of its own.
				SALink link = new SALink("L982");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L982");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L982");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L982");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L982");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			SALink link = new SALink("L982");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L982");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L982");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				// The validity result comes from a new SALink, so it describes the link only at
				// the moment of this call, not at any earlier or later read.
				SALink link = new SALink("L982");
				return link.IsValid;
			}
		}

		/// <summary>
		/// Both SALink objects are local to this call and are not kept after it returns.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L982");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L983

	/// <summary>
	/// Wrapper bound to "L983". All of its members take the link's values from SALink at call time.
	/// </summary>
	public static class L983
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L983");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L983");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				// XLength is forwarded as is. No sign or absolute-value handling happens in this
				// class.
				SALink link = new SALink("L983");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L983");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				SALink link = new SALink("L983");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L983");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L983");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L983");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L983");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			// dSlope passes through without conversion. If the engine expects slopes in a
			// particular form, callers must supply them that way.
			SALink link = new SALink("L983");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L983");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L983");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L983");
				return link.IsValid;
			}
		}

		/// <summary>
		/// The link2Id argument is never compared against "L983" here. Self-comparison is not
		/// filtered out, and SALink decides its outcome.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L983");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L984

	/// <summary>
	/// Wrapper bound to "L984". It is stateless like the other classes, so reads from several
	/// threads share no fields in this class.
	/// </summary>
	public static class L984
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L984");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L984");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L984");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L984");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				SALink link = new SALink("L984");
				// StartPoint here and EndPoint below each construct their own SALink for "L984".
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L984");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L984");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L984");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L984");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			SALink link = new SALink("L984");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				// LinearRegressionSlope is fetched from SALink on each access. The wrapper
				// performs no fitting of its own.
				SALink link = new SALink("L984");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L984");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L984");
				return link.IsValid;
			}
		}

		/// <summary>
		/// extendLink1 and extendLink2 default to false independently, and both are handed to
		/// SALink.HasIntersection untouched.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L984");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L985

	/// <summary>
	/// Wrapper bound to "L985". Each member builds an SALink from that literal before doing
	/// anything else.
	/// </summary>
	public static class L985
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L985");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L985");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L985");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L985");
				// YLength is returned directly from SALink with no adjustment.
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				SALink link = new SALink("L985");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L985");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L985");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L985");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			// MaxInterceptY builds the SALink first and then forwards dSlope. The slope value
			// plays no part in choosing the link.
			SALink link = new SALink("L985");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			SALink link = new SALink("L985");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L985");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L985");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L985");
				return link.IsValid;
			}
		}

		/// <summary>
		/// Example: L985.HasIntersection("L984", false, true) builds links for "L985" and "L984"
		/// and passes false for the "L985" link and true for "L984".
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L985");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L986

	/// <summary>
	/// Wrapper bound to "L986". It has the same fourteen forwarding members as the other link
	/// classes in this file.
	/// </summary>
	public static class L986
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L986");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L986");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L986");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L986");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				SALink link = new SALink("L986");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L986");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				// MinY is fetched from a newly built SALink, so it is not guaranteed to match a
				// MaxY read made at another moment.
				SALink link = new SALink("L986");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L986");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L986");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			SALink link = new SALink("L986");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L986");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L986");
				// LinearRegressionInterceptY is read on its own SALink, independent of the object
				// used for LinearRegressionSlope.
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L986");
				return link.IsValid;
			}
		}

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L986");
			SALink link2 = new SALink(link2Id);
			// The boolean result is returned unchanged from SALink.HasIntersection, with no
			// inversion or extra test.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion

	#region Link set L987

	/// <summary>
	/// Wrapper bound to "L987", the last link class in this file. It repeats the pattern of the
	/// classes before it.
	/// </summary>
	public static class L987
	{
		public static double Slope
		{
			get
			{
				SALink link = new SALink("L987");
				return link.Slope;
			}
		}
		
		public static double Length
		{
			get
			{
				SALink link = new SALink("L987");
				return link.Length;
			}
		}
		
		public static double XLength
		{
			get
			{
				SALink link = new SALink("L987");
				return link.XLength;
			}
		}
		
		public static double YLength
		{
			get
			{
				SALink link = new SALink("L987");
				return link.YLength;
			}
		}
		
		public static SAPoint StartPoint
		{
			get
			{
				// StartPoint comes from a new SALink, so the SAPoint it returns comes from that
				// single read.
				SALink link = new SALink("L987");
				return link.StartPoint;
			}
		}

		public static SAPoint EndPoint
		{
			get
			{
				SALink link = new SALink("L987");
				return link.EndPoint;
			}
		}

		public static double MinY
		{
			get
			{
				SALink link = new SALink("L987");
				return link.MinY;
			}
		}

		public static double MaxY
		{
			get
			{
				SALink link = new SALink("L987");
				return link.MaxY;
			}
		}

		public static double MaxInterceptY(double dSlope)
		{
			SALink link = new SALink("L987");
			return link.MaxInterceptY(dSlope);
		}
		
		public static double MinInterceptY(double dSlope)
		{
			// The dSlope given here is the only input. The link is always "L987", whatever slope
			// is supplied.
			SALink link = new SALink("L987");
			return link.MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope
		{
			get
			{
				SALink link = new SALink("L987");
				return link.LinearRegressionSlope;
			}
		}

		public static double LinearRegressionInterceptY
		{
			get
			{
				SALink link = new SALink("L987");
				return link.LinearRegressionInterceptY;
			}
		}

		public static bool IsValid
		{
			get
			{
				SALink link = new SALink("L987");
				return link.IsValid;
			}
		}

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L987");
			SALink link2 = new SALink(link2Id);
			// The result depends only on the two ids and the two flags passed on. Nothing in this
			// class affects the intersection test itself.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	#endregion
}
