/*
 * Eleven static classes, AL21 through AL31, expose the same read-only members and forward each one
 * to an SALink built from a fixed identifier string that matches the class name. None of them
 * holds state: every property read and method call constructs a new SALink, reads one member from
 * it and returns that result unchanged. The classes differ only in that identifier literal, so a
 * change to any member's signature has to be repeated in all eleven to keep them aligned.
 * HasIntersection is the only member that builds a second SALink, from an identifier the caller
 * supplies.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Wraps the link named by the literal "AL21". Each member below builds its own SALink, so
	/// nothing is cached between calls.
	/// </summary>
	public static class AL21
	{
		/// <summary>
		/// Reading Slope and then Length builds two separate SALink objects for the same
		/// identifier, one per property access.
		/// </summary>
		public static double Slope => new SALink("AL21").Slope;

		public static double Length => new SALink("AL21").Length;

		public static double XLength => new SALink("AL21").XLength;

		public static double YLength => new SALink("AL21").YLength;

		/// <summary>
		/// Returns the SAPoint exactly as the newly built link supplies it; this class does no
		/// conversion.
		/// </summary>
		public static SAPoint StartPoint => new SALink("AL21").StartPoint;

		public static SAPoint EndPoint => new SALink("AL21").EndPoint;

		public static double MinY => new SALink("AL21").MinY;

		public static double MaxY => new SALink("AL21").MaxY;

		/// <summary>
		/// dSlope is passed through with no check here, so zero, negative or NaN slopes reach
		/// SALink.MaxInterceptY as given.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL21").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL21").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL21").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL21").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL21").IsValid;

		/// <summary>
		/// "AL21" is always the first link and link2Id names the second; extendLink1 applies to
		/// AL21 and extendLink2 to the link built from link2Id. Omitted flags are passed as false.
		/// A null or unknown link2Id goes straight to the SALink constructor, and passing "AL21"
		/// itself builds two distinct objects for one identifier.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL21").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL22". If one literal in this class is edited
	/// and the others are not, its members would read different links despite sharing one class
	/// name.
	/// </summary>
	public static class AL22
	{
		public static double Slope => new SALink("AL22").Slope;

		public static double Length => new SALink("AL22").Length;

		public static double XLength => new SALink("AL22").XLength;

		public static double YLength => new SALink("AL22").YLength;

		public static SAPoint StartPoint => new SALink("AL22").StartPoint;

		public static SAPoint EndPoint => new SALink("AL22").EndPoint;

		public static double MinY => new SALink("AL22").MinY;

		public static double MaxY => new SALink("AL22").MaxY;

		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL22").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL22").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL22").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL22").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL22").IsValid;

		/// <summary>
		/// Example: AL22.HasIntersection("AL30", true) becomes new
		/// SALink("AL22").HasIntersection(new SALink("AL30"), true, false), extending only AL22.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL22").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL23".
	/// </summary>
	public static class AL23
	{
		public static double Slope => new SALink("AL23").Slope;

		public static double Length => new SALink("AL23").Length;

		public static double XLength => new SALink("AL23").XLength;

		public static double YLength => new SALink("AL23").YLength;

		public static SAPoint StartPoint => new SALink("AL23").StartPoint;

		public static SAPoint EndPoint => new SALink("AL23").EndPoint;

		public static double MinY => new SALink("AL23").MinY;

		public static double MaxY => new SALink("AL23").MaxY;

		/// <summary>
		/// MaxInterceptY and MinInterceptY each construct their own link, so computing both bounds
		/// for one slope builds two SALink objects.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL23").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL23").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL23").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL23").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL23").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL23").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL24".
	/// </summary>
	public static class AL24
	{
		public static double Slope => new SALink("AL24").Slope;

		public static double Length => new SALink("AL24").Length;

		public static double XLength => new SALink("AL24").XLength;

		/// <summary>
		/// XLength and YLength come from separate links, so combining them costs two constructions.
		/// They are read from SALink rather than derived from Length and Slope here.
		/// </summary>
		public static double YLength => new SALink("AL24").YLength;

		public static SAPoint StartPoint => new SALink("AL24").StartPoint;

		public static SAPoint EndPoint => new SALink("AL24").EndPoint;

		public static double MinY => new SALink("AL24").MinY;

		public static double MaxY => new SALink("AL24").MaxY;

		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL24").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL24").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL24").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL24").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL24").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL24").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL25".
	/// </summary>
	public static class AL25
	{
		public static double Slope => new SALink("AL25").Slope;

		public static double Length => new SALink("AL25").Length;

		public static double XLength => new SALink("AL25").XLength;

		public static double YLength => new SALink("AL25").YLength;

		public static SAPoint StartPoint => new SALink("AL25").StartPoint;

		public static SAPoint EndPoint => new SALink("AL25").EndPoint;

		public static double MinY => new SALink("AL25").MinY;

		public static double MaxY => new SALink("AL25").MaxY;

		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL25").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL25").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL25").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL25").LinearRegressionInterceptY;

		/// <summary>
		/// The validity check runs on its own fresh link. Testing IsValid and then reading another
		/// property means two independent SALink constructions, not one checked object.
		/// </summary>
		public static bool IsValid => new SALink("AL25").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL25").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL26".
	/// </summary>
	public static class AL26
	{
		public static double Slope => new SALink("AL26").Slope;

		public static double Length => new SALink("AL26").Length;

		public static double XLength => new SALink("AL26").XLength;

		public static double YLength => new SALink("AL26").YLength;

		public static SAPoint StartPoint => new SALink("AL26").StartPoint;

		public static SAPoint EndPoint => new SALink("AL26").EndPoint;

		public static double MinY => new SALink("AL26").MinY;

		public static double MaxY => new SALink("AL26").MaxY;

		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL26").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL26").MinInterceptY(dSlope);
		}

		/// <summary>
		/// The regression slope and intercept are fetched through two different link instances. The
		/// pair is not computed together in this class.
		/// </summary>
		public static double LinearRegressionSlope => new SALink("AL26").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL26").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL26").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL26").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL27".
	/// </summary>
	public static class AL27
	{
		public static double Slope => new SALink("AL27").Slope;

		public static double Length => new SALink("AL27").Length;

		public static double XLength => new SALink("AL27").XLength;

		public static double YLength => new SALink("AL27").YLength;

		public static SAPoint StartPoint => new SALink("AL27").StartPoint;

		public static SAPoint EndPoint => new SALink("AL27").EndPoint;

		/// <summary>
		/// MinY and MaxY are separate reads on separate links. Any ordering between them is
		/// whatever SALink reports; nothing here compares or swaps them.
		/// </summary>
		public static double MinY => new SALink("AL27").MinY;

		public static double MaxY => new SALink("AL27").MaxY;

		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL27").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL27").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL27").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL27").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL27").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL27").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL28".
	/// </summary>
	public static class AL28
	{
		public static double Slope => new SALink("AL28").Slope;

		public static double Length => new SALink("AL28").Length;

		public static double XLength => new SALink("AL28").XLength;

		public static double YLength => new SALink("AL28").YLength;

		public static SAPoint StartPoint => new SALink("AL28").StartPoint;

		public static SAPoint EndPoint => new SALink("AL28").EndPoint;

		public static double MinY => new SALink("AL28").MinY;

		public static double MaxY => new SALink("AL28").MaxY;

		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL28").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL28").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL28").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL28").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL28").IsValid;

		/// <summary>
		/// The flag order matches the call order: the first flag extends AL28, the second extends
		/// the link built from link2Id.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL28").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL29".
	/// </summary>
	public static class AL29
	{
		public static double Slope => new SALink("AL29").Slope;

		public static double Length => new SALink("AL29").Length;

		public static double XLength => new SALink("AL29").XLength;

		public static double YLength => new SALink("AL29").YLength;

		public static SAPoint StartPoint => new SALink("AL29").StartPoint;

		public static SAPoint EndPoint => new SALink("AL29").EndPoint;

		public static double MinY => new SALink("AL29").MinY;

		public static double MaxY => new SALink("AL29").MaxY;

		/// <summary>
		/// The slope argument is forwarded unchanged to the AL29 link.
		/// </summary>
		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL29").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL29").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL29").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL29").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL29").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			return new SALink("AL29").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL30".
	/// </summary>
	public static class AL30
	{
		public static double Slope => new SALink("AL30").Slope;

		public static double Length => new SALink("AL30").Length;

		public static double XLength => new SALink("AL30").XLength;

		public static double YLength => new SALink("AL30").YLength;

		public static SAPoint StartPoint => new SALink("AL30").StartPoint;

		public static SAPoint EndPoint => new SALink("AL30").EndPoint;

		public static double MinY => new SALink("AL30").MinY;

		public static double MaxY => new SALink("AL30").MaxY;

		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL30").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL30").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL30").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL30").LinearRegressionInterceptY;

		public static bool IsValid => new SALink("AL30").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// Calling AL30.HasIntersection("AL22") puts AL30 first, the reverse of
			// AL22.HasIntersection("AL30"). The extension flags then apply to the opposite links.
			return new SALink("AL30").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same members as AL21, bound to the literal "AL31", the last class in the set.
	/// </summary>
	public static class AL31
	{
		public static double Slope => new SALink("AL31").Slope;

		public static double Length => new SALink("AL31").Length;

		public static double XLength => new SALink("AL31").XLength;

		public static double YLength => new SALink("AL31").YLength;

		public static SAPoint StartPoint => new SALink("AL31").StartPoint;

		public static SAPoint EndPoint => new SALink("AL31").EndPoint;

		public static double MinY => new SALink("AL31").MinY;

		public static double MaxY => new SALink("AL31").MaxY;

		public static double MaxInterceptY(double dSlope)
		{
			return new SALink("AL31").MaxInterceptY(dSlope);
		}

		public static double MinInterceptY(double dSlope)
		{
			return new SALink("AL31").MinInterceptY(dSlope);
		}

		public static double LinearRegressionSlope => new SALink("AL31").LinearRegressionSlope;

		public static double LinearRegressionInterceptY => new SALink("AL31").LinearRegressionInterceptY;

		/// <summary>
		/// Like every other member, IsValid constructs a new SALink("AL31") on each read.
		/// </summary>
		public static bool IsValid => new SALink("AL31").IsValid;

		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// Both links are new objects on every call, with defaults of false for both extension
			// flags.
			return new SALink("AL31").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
		}
	}
}
