/*
 * Lets the members of SALink for each of the eleven fixed ids "L394" through "L404" be read
 * through a static class named after that id. Every member creates a new SALink from its class's
 * id string and returns the matching member of that object. No state is kept or shared between
 * calls, so members can be called in any order. HasIntersection is the only member that takes an
 * id from the caller: it pairs the class's own link with a second SALink built from that id.
 */
namespace Autodesk.SubassemblyComposer.API
{
	using WorkflowEngine;

	/// <summary>
	/// Holds no fields. The literal "L394", repeated in each member, is the only tie between this
	/// class and its link, so changing the id means editing every member.
	/// </summary>
	public static class L394
	{
		/// <summary>
		/// Each getter call constructs a new SALink, so reading Slope and then Length makes two
		/// separate objects. To read several values from one object, construct SALink("L394")
		/// directly, as HasIntersection does.
		/// </summary>
		public static double Slope => new SALink("L394").Slope;
		public static double Length => new SALink("L394").Length;
		public static double XLength => new SALink("L394").XLength;
		public static double YLength => new SALink("L394").YLength;
		public static SAPoint StartPoint => new SALink("L394").StartPoint;
		public static SAPoint EndPoint => new SALink("L394").EndPoint;
		public static double MinY => new SALink("L394").MinY;
		public static double MaxY => new SALink("L394").MaxY;
		/// <summary>
		/// dSlope is passed on unchanged, with no range or NaN check here. MinInterceptY below
		/// takes the same path.
		/// </summary>
		public static double MaxInterceptY(double dSlope) => new SALink("L394").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L394").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L394").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L394").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L394").IsValid;

		/// <summary>
		/// Example: L394.HasIntersection("L395", true) builds SALink("L394") and SALink("L395"),
		/// then calls HasIntersection(link2, true, false) on the first. The first flag always
		/// applies to this class's own link and the second to the link named by link2Id.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink thisLink = new SALink("L394");
			// link2Id is not checked for null, for empty, or for being equal to "L394"; it goes
			// unchanged to the SALink constructor. Passing "L394" gives two separate objects with
			// the same id and no special handling here.
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as L394 with the literal "L395". A member copied from another class keeps its old
	/// id unless every literal in it is changed, since nothing here checks that the class name and
	/// the string match.
	/// </summary>
	public static class L395
	{
		public static double Slope => new SALink("L395").Slope;
		public static double Length => new SALink("L395").Length;
		public static double XLength => new SALink("L395").XLength;
		public static double YLength => new SALink("L395").YLength;
		public static SAPoint StartPoint => new SALink("L395").StartPoint;
		public static SAPoint EndPoint => new SALink("L395").EndPoint;
		public static double MinY => new SALink("L395").MinY;
		public static double MaxY => new SALink("L395").MaxY;
		public static double MaxInterceptY(double dSlope) => new SALink("L395").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L395").MinInterceptY(dSlope);
		/// <summary>
		/// The two regression members are separate calls, so reading the slope and then the
		/// intercept builds two SALink objects from "L395".
		/// </summary>
		public static double LinearRegressionSlope => new SALink("L395").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L395").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L395").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// thisLink is built before link2. The result is whatever SALink.HasIntersection
			// returns for the pair; no logic is added here.
			SALink thisLink = new SALink("L395");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Mirrors L394 for the id "L396". No member caches its value, so each read repeats the SALink
	/// construction.
	/// </summary>
	public static class L396
	{
		public static double Slope => new SALink("L396").Slope;
		public static double Length => new SALink("L396").Length;
		public static double XLength => new SALink("L396").XLength;
		public static double YLength => new SALink("L396").YLength;
		public static SAPoint StartPoint => new SALink("L396").StartPoint;
		public static SAPoint EndPoint => new SALink("L396").EndPoint;
		public static double MinY => new SALink("L396").MinY;
		public static double MaxY => new SALink("L396").MaxY;
		/// <summary>
		/// Example: L396.MaxInterceptY(0.02) becomes new SALink("L396").MaxInterceptY(0.02), with
		/// the argument passed through as given.
		/// </summary>
		public static double MaxInterceptY(double dSlope) => new SALink("L396").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L396").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L396").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L396").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L396").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink thisLink = new SALink("L396");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper for "L397", with the same members in the same order as the other classes, so a
	/// change to one class's member list must be repeated in all eleven to keep them matching.
	/// </summary>
	public static class L397
	{
		public static double Slope => new SALink("L397").Slope;
		public static double Length => new SALink("L397").Length;
		public static double XLength => new SALink("L397").XLength;
		public static double YLength => new SALink("L397").YLength;
		public static SAPoint StartPoint => new SALink("L397").StartPoint;
		public static SAPoint EndPoint => new SALink("L397").EndPoint;
		public static double MinY => new SALink("L397").MinY;
		public static double MaxY => new SALink("L397").MaxY;
		public static double MaxInterceptY(double dSlope) => new SALink("L397").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L397").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L397").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L397").LinearRegressionInterceptY;
		/// <summary>
		/// IsValid is read from a fresh SALink like every other member. Checking it first does not
		/// carry over to a later call such as Slope, which builds its own object.
		/// </summary>
		public static bool IsValid => new SALink("L397").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink thisLink = new SALink("L397");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper for "L398". Every member, including the two methods, reaches SALink through the
	/// literal "L398".
	/// </summary>
	public static class L398
	{
		public static double Slope => new SALink("L398").Slope;
		public static double Length => new SALink("L398").Length;
		public static double XLength => new SALink("L398").XLength;
		public static double YLength => new SALink("L398").YLength;
		public static SAPoint StartPoint => new SALink("L398").StartPoint;
		public static SAPoint EndPoint => new SALink("L398").EndPoint;
		public static double MinY => new SALink("L398").MinY;
		public static double MaxY => new SALink("L398").MaxY;
		public static double MaxInterceptY(double dSlope) => new SALink("L398").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L398").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L398").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L398").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L398").IsValid;

		/// <summary>
		/// With both flags left at their default of false, L398.HasIntersection("L399") calls
		/// HasIntersection(link2, false, false) on SALink("L398").
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink thisLink = new SALink("L398");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper for "L399". As in the other classes, no member here throws or returns anything of
	/// its own; each result comes from the SALink call it forwards to.
	/// </summary>
	public static class L399
	{
		public static double Slope => new SALink("L399").Slope;
		public static double Length => new SALink("L399").Length;
		public static double XLength => new SALink("L399").XLength;
		public static double YLength => new SALink("L399").YLength;
		/// <summary>
		/// StartPoint and EndPoint are separate reads, each on its own new SALink("L399"), so a
		/// caller needing both gets them from two objects.
		/// </summary>
		public static SAPoint StartPoint => new SALink("L399").StartPoint;
		public static SAPoint EndPoint => new SALink("L399").EndPoint;
		public static double MinY => new SALink("L399").MinY;
		public static double MaxY => new SALink("L399").MaxY;
		public static double MaxInterceptY(double dSlope) => new SALink("L399").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L399").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L399").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L399").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L399").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink thisLink = new SALink("L399");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper for "L400". Like every class here it is static and has no constructor logic, so
	/// nothing needs to be set up before its first member is read.
	/// </summary>
	public static class L400
	{
		public static double Slope => new SALink("L400").Slope;
		public static double Length => new SALink("L400").Length;
		public static double XLength => new SALink("L400").XLength;
		public static double YLength => new SALink("L400").YLength;
		public static SAPoint StartPoint => new SALink("L400").StartPoint;
		public static SAPoint EndPoint => new SALink("L400").EndPoint;
		public static double MinY => new SALink("L400").MinY;
		public static double MaxY => new SALink("L400").MaxY;
		public static double MaxInterceptY(double dSlope) => new SALink("L400").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L400").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L400").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L400").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L400").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// The argument order matters: swapping thisLink and link2 would also swap which link
			// each extend flag applies to.
			SALink thisLink = new SALink("L400");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper for "L401". The members mirror SALink one for one, and only MaxInterceptY,
	/// MinInterceptY and HasIntersection take arguments.
	/// </summary>
	public static class L401
	{
		public static double Slope => new SALink("L401").Slope;
		public static double Length => new SALink("L401").Length;
		public static double XLength => new SALink("L401").XLength;
		public static double YLength => new SALink("L401").YLength;
		public static SAPoint StartPoint => new SALink("L401").StartPoint;
		public static SAPoint EndPoint => new SALink("L401").EndPoint;
		public static double MinY => new SALink("L401").MinY;
		public static double MaxY => new SALink("L401").MaxY;
		/// <summary>
		/// Example: L401.MinInterceptY(-0.5) forwards -0.5 unchanged to new
		/// SALink("L401").MinInterceptY.
		/// </summary>
		public static double MaxInterceptY(double dSlope) => new SALink("L401").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L401").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L401").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L401").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L401").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink thisLink = new SALink("L401");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper for "L402", built the same way as L394, with the literal "L402" in every member.
	/// </summary>
	public static class L402
	{
		public static double Slope => new SALink("L402").Slope;
		public static double Length => new SALink("L402").Length;
		public static double XLength => new SALink("L402").XLength;
		public static double YLength => new SALink("L402").YLength;
		public static SAPoint StartPoint => new SALink("L402").StartPoint;
		public static SAPoint EndPoint => new SALink("L402").EndPoint;
		public static double MinY => new SALink("L402").MinY;
		public static double MaxY => new SALink("L402").MaxY;
		public static double MaxInterceptY(double dSlope) => new SALink("L402").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L402").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L402").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L402").LinearRegressionInterceptY;
		/// <summary>
		/// Each IsValid read builds a new SALink("L402"), so the result reflects that new object
		/// rather than any earlier read.
		/// </summary>
		public static bool IsValid => new SALink("L402").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink thisLink = new SALink("L402");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper for "L403". Any number of calls may be made, and each makes its own SALink from the
	/// literal "L403".
	/// </summary>
	public static class L403
	{
		public static double Slope => new SALink("L403").Slope;
		public static double Length => new SALink("L403").Length;
		public static double XLength => new SALink("L403").XLength;
		public static double YLength => new SALink("L403").YLength;
		public static SAPoint StartPoint => new SALink("L403").StartPoint;
		public static SAPoint EndPoint => new SALink("L403").EndPoint;
		public static double MinY => new SALink("L403").MinY;
		public static double MaxY => new SALink("L403").MaxY;
		public static double MaxInterceptY(double dSlope) => new SALink("L403").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L403").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L403").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L403").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L403").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// Building thisLink first and link2 second matches every other class. Example:
			// L403.HasIntersection("L404", false, true) sends the true flag to the "L404" link.
			SALink thisLink = new SALink("L403");
			SALink link2 = new SALink(link2Id);
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Wrapper for "L404", the last of the eleven classes. It follows the same pattern, so a new
	/// member added to SALink that should be reachable by id has to be added here as well.
	/// </summary>
	public static class L404
	{
		public static double Slope => new SALink("L404").Slope;
		public static double Length => new SALink("L404").Length;
		public static double XLength => new SALink("L404").XLength;
		public static double YLength => new SALink("L404").YLength;
		public static SAPoint StartPoint => new SALink("L404").StartPoint;
		public static SAPoint EndPoint => new SALink("L404").EndPoint;
		public static double MinY => new SALink("L404").MinY;
		public static double MaxY => new SALink("L404").MaxY;
		public static double MaxInterceptY(double dSlope) => new SALink("L404").MaxInterceptY(dSlope);
		public static double MinInterceptY(double dSlope) => new SALink("L404").MinInterceptY(dSlope);
		public static double LinearRegressionSlope => new SALink("L404").LinearRegressionSlope;
		public static double LinearRegressionInterceptY => new SALink("L404").LinearRegressionInterceptY;
		public static bool IsValid => new SALink("L404").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink thisLink = new SALink("L404");
			SALink link2 = new SALink(link2Id);
			// The bool from SALink.HasIntersection is returned as is, with no conversion or
			// fallback when link2Id names an id outside this set.
			return thisLink.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
