/*
 * Exposes eleven links, keyed by the identifiers AL197 through AL207, as static classes, so
 * calling code can read a link's geometry by class name without holding an object. Every member
 * builds a new SALink from the class's fixed identifier string and returns the matching member of
 * that instance unchanged. No field holds a link, so nothing is cached or shared between calls,
 * and each read works on a link object made just for that call. HasIntersection is the one member
 * that takes a second identifier. It pairs this class's link with another link named by the
 * caller.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Static wrapper for the link identified by "AL197". Its members are computed on every access
	/// rather than stored, so a caller that reads several properties creates one SALink per read.
	/// </summary>
	public static class AL197
	{
		/// <summary>
		/// Reading Slope and then Length makes two separate SALink instances, so the two values
		/// come from two independent constructions with the same identifier.
		/// </summary>
		public static double Slope => new SALink("AL197").Slope;

		public static double Length => new SALink("AL197").Length;

		public static double XLength => new SALink("AL197").XLength;

		public static double YLength => new SALink("AL197").YLength;

		public static SAPoint StartPoint => new SALink("AL197").StartPoint;

		public static SAPoint EndPoint => new SALink("AL197").EndPoint;

		public static double MinY => new SALink("AL197").MinY;

		public static double MaxY => new SALink("AL197").MaxY;

		/// <summary>
		/// dSlope is handed to SALink.MaxInterceptY as is; this wrapper applies no range check or
		/// conversion of its own.
		/// </summary>
		public static double MaxInterceptY(double dSlope) => new SALink("AL197").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL197").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL197").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL197").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL197").IsValid;

		/// <summary>
		/// Builds this class's link first and the caller's link second, then asks the first to test
		/// against the second. extendLink1 always goes with the AL197 link and extendLink2 with the
		/// one named by link2Id. For example, HasIntersection("AL198", true) becomes
		/// link1.HasIntersection(link2, true, false).
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL197");
			// link2Id goes straight into the SALink constructor, so an empty, null or unknown
			// identifier is dealt with by SALink and not by this method.
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL197 but bound to "AL198". Callers can switch between these classes only
	/// while all eleven keep the same member set, so any member added here belongs in each of them.
	/// </summary>
	public static class AL198
	{
		public static double Slope => new SALink("AL198").Slope;

		public static double Length => new SALink("AL198").Length;

		public static double XLength => new SALink("AL198").XLength;

		public static double YLength => new SALink("AL198").YLength;

		public static SAPoint StartPoint => new SALink("AL198").StartPoint;

		public static SAPoint EndPoint => new SALink("AL198").EndPoint;

		public static double MinY => new SALink("AL198").MinY;

		public static double MaxY => new SALink("AL198").MaxY;

		/// <summary>
		/// MaxInterceptY and MinInterceptY each build their own SALink, so asking for both with one
		/// dSlope makes two link objects.
		/// </summary>
		public static double MaxInterceptY(double dSlope) => new SALink("AL198").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL198").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL198").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL198").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL198").IsValid;

		/// <summary>
		/// With both flags left at their defaults, AL198.HasIntersection("AL199") is the same call
		/// as AL198.HasIntersection("AL199", false, false).
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL198");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper bound to "AL199". Reads go through SALink exactly as in the other classes here, with
	/// the identifier string as the only difference.
	/// </summary>
	public static class AL199
	{
		public static double Slope => new SALink("AL199").Slope;

		public static double Length => new SALink("AL199").Length;

		public static double XLength => new SALink("AL199").XLength;

		public static double YLength => new SALink("AL199").YLength;

		/// <summary>
		/// StartPoint and EndPoint come from two different SALink instances, so code that needs
		/// both ends reads two links built from "AL199".
		/// </summary>
		public static SAPoint StartPoint => new SALink("AL199").StartPoint;

		public static SAPoint EndPoint => new SALink("AL199").EndPoint;

		public static double MinY => new SALink("AL199").MinY;

		public static double MaxY => new SALink("AL199").MaxY;

		public static double MaxInterceptY(double dSlope) => new SALink("AL199").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL199").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL199").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL199").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL199").IsValid;

		/// <summary>
		/// Passing "AL199" as link2Id builds two SALink objects with the same identifier, one per
		/// variable, and tests them against each other. This class adds no special case for a link
		/// tested against itself.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL199");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper bound to "AL200". It holds no state, so it can be called from anywhere without setup
	/// or call order.
	/// </summary>
	public static class AL200
	{
		public static double Slope => new SALink("AL200").Slope;

		public static double Length => new SALink("AL200").Length;

		public static double XLength => new SALink("AL200").XLength;

		public static double YLength => new SALink("AL200").YLength;

		public static SAPoint StartPoint => new SALink("AL200").StartPoint;

		public static SAPoint EndPoint => new SALink("AL200").EndPoint;

		public static double MinY => new SALink("AL200").MinY;

		public static double MaxY => new SALink("AL200").MaxY;

		public static double MaxInterceptY(double dSlope) => new SALink("AL200").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL200").MinInterceptY(dSlope);

		/// <summary>
		/// LinearRegressionSlope and LinearRegressionInterceptY are read from separate SALink
		/// instances, so using both costs two constructions.
		/// </summary>
		public static double LinearRegressionSlope => new SALink("AL200").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL200").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL200").IsValid;

		/// <summary>
		/// The caller chooses the partner link only by its identifier string, so this method never
		/// receives an SALink object and cannot reuse one.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL200");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper bound to "AL201", mirroring AL197 member for member.
	/// </summary>
	public static class AL201
	{
		public static double Slope => new SALink("AL201").Slope;

		public static double Length => new SALink("AL201").Length;

		/// <summary>
		/// XLength and YLength are separate reads, and each builds a fresh link from "AL201".
		/// </summary>
		public static double XLength => new SALink("AL201").XLength;

		public static double YLength => new SALink("AL201").YLength;

		public static SAPoint StartPoint => new SALink("AL201").StartPoint;

		public static SAPoint EndPoint => new SALink("AL201").EndPoint;

		public static double MinY => new SALink("AL201").MinY;

		public static double MaxY => new SALink("AL201").MaxY;

		public static double MaxInterceptY(double dSlope) => new SALink("AL201").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL201").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL201").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL201").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL201").IsValid;

		/// <summary>
		/// Reversing the roles, as AL202.HasIntersection("AL201"), makes "AL202" the receiver. The
		/// first flag then applies to that link instead, so swapping classes also swaps which link
		/// each flag extends.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL201");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper bound to "AL202". Its identifier string appears once per member, so renaming the
	/// link means editing every one of those strings.
	/// </summary>
	public static class AL202
	{
		public static double Slope => new SALink("AL202").Slope;

		public static double Length => new SALink("AL202").Length;

		public static double XLength => new SALink("AL202").XLength;

		public static double YLength => new SALink("AL202").YLength;

		public static SAPoint StartPoint => new SALink("AL202").StartPoint;

		public static SAPoint EndPoint => new SALink("AL202").EndPoint;

		public static double MinY => new SALink("AL202").MinY;

		public static double MaxY => new SALink("AL202").MaxY;

		public static double MaxInterceptY(double dSlope) => new SALink("AL202").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL202").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL202").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL202").LinearRegressionInterceptY;

		/// <summary>
		/// IsValid is itself read from a new SALink. Checking it before another property does not
		/// keep that instance for the next read, because each later member builds its own.
		/// </summary>
		public static bool IsValid => new SALink("AL202").IsValid;

		/// <summary>
		/// Both link objects live only for this call, and the bool from SALink.HasIntersection is
		/// returned unchanged.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL202");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper bound to "AL203", with the same per-call construction as its neighbours.
	/// </summary>
	public static class AL203
	{
		public static double Slope => new SALink("AL203").Slope;

		public static double Length => new SALink("AL203").Length;

		public static double XLength => new SALink("AL203").XLength;

		public static double YLength => new SALink("AL203").YLength;

		public static SAPoint StartPoint => new SALink("AL203").StartPoint;

		public static SAPoint EndPoint => new SALink("AL203").EndPoint;

		public static double MinY => new SALink("AL203").MinY;

		public static double MaxY => new SALink("AL203").MaxY;

		/// <summary>
		/// dSlope is forwarded without change, so passing 0 or a negative value reaches
		/// SALink.MinInterceptY exactly as given.
		/// </summary>
		public static double MaxInterceptY(double dSlope) => new SALink("AL203").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL203").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL203").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL203").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL203").IsValid;

		/// <summary>
		/// Omitting both optional arguments tests the two links with neither extended.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL203");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper bound to "AL204".
	/// </summary>
	public static class AL204
	{
		public static double Slope => new SALink("AL204").Slope;

		public static double Length => new SALink("AL204").Length;

		public static double XLength => new SALink("AL204").XLength;

		public static double YLength => new SALink("AL204").YLength;

		public static SAPoint StartPoint => new SALink("AL204").StartPoint;

		public static SAPoint EndPoint => new SALink("AL204").EndPoint;

		/// <summary>
		/// MinY and MaxY are independent reads. A caller wanting the vertical span computes MaxY
		/// minus MinY from two separate link constructions.
		/// </summary>
		public static double MinY => new SALink("AL204").MinY;

		public static double MaxY => new SALink("AL204").MaxY;

		public static double MaxInterceptY(double dSlope) => new SALink("AL204").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL204").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL204").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL204").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL204").IsValid;

		/// <summary>
		/// link1 is always the "AL204" link, whatever link2Id holds.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL204");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper bound to "AL205", identical in shape to the other classes in this namespace.
	/// </summary>
	public static class AL205
	{
		public static double Slope => new SALink("AL205").Slope;

		public static double Length => new SALink("AL205").Length;

		public static double XLength => new SALink("AL205").XLength;

		public static double YLength => new SALink("AL205").YLength;

		public static SAPoint StartPoint => new SALink("AL205").StartPoint;

		public static SAPoint EndPoint => new SALink("AL205").EndPoint;

		public static double MinY => new SALink("AL205").MinY;

		public static double MaxY => new SALink("AL205").MaxY;

		public static double MaxInterceptY(double dSlope) => new SALink("AL205").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL205").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL205").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL205").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL205").IsValid;

		/// <summary>
		/// Named arguments let a caller extend only the partner link, as in
		/// HasIntersection("AL206", extendLink2: true), which becomes link1.HasIntersection(link2,
		/// false, true).
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL205");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper bound to "AL206".
	/// </summary>
	public static class AL206
	{
		public static double Slope => new SALink("AL206").Slope;

		public static double Length => new SALink("AL206").Length;

		public static double XLength => new SALink("AL206").XLength;

		public static double YLength => new SALink("AL206").YLength;

		public static SAPoint StartPoint => new SALink("AL206").StartPoint;

		public static SAPoint EndPoint => new SALink("AL206").EndPoint;

		public static double MinY => new SALink("AL206").MinY;

		public static double MaxY => new SALink("AL206").MaxY;

		public static double MaxInterceptY(double dSlope) => new SALink("AL206").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL206").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL206").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL206").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL206").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			var link1 = new SALink("AL206");
			// The second link is built after the first, so any exception from building link1
			// happens before link2Id is used at all.
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Last wrapper in the sequence, bound to "AL207".
	/// </summary>
	public static class AL207
	{
		public static double Slope => new SALink("AL207").Slope;

		public static double Length => new SALink("AL207").Length;

		public static double XLength => new SALink("AL207").XLength;

		public static double YLength => new SALink("AL207").YLength;

		public static SAPoint StartPoint => new SALink("AL207").StartPoint;

		public static SAPoint EndPoint => new SALink("AL207").EndPoint;

		public static double MinY => new SALink("AL207").MinY;

		public static double MaxY => new SALink("AL207").MaxY;

		public static double MaxInterceptY(double dSlope) => new SALink("AL207").MaxInterceptY(dSlope);

		public static double MinInterceptY(double dSlope) => new SALink("AL207").MinInterceptY(dSlope);

		public static double LinearRegressionSlope => new SALink("AL207").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL207").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL207").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// As in every class here, the receiver is fixed by the class and only the partner link
			// and the two flags come from the caller.
			var link1 = new SALink("AL207");
			var link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
