/*
 * Exposes the eleven links with ids L328 through L338 as static classes, so calling code can write
 * L330.Slope instead of building a WorkflowEngine.SALink itself. Every member constructs a new
 * SALink from a fixed id string and returns the matching member of that object unchanged. The
 * classes hold no fields and no cache, so any state sits behind SALink and none of these members
 * needs to be called before another. HasIntersection is the only member that also takes a second
 * link id from the caller and builds a second SALink for it.
 */
using System;

namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Each member below repeats the literal "L328", and all of them must agree with each other and
	/// with the class name. If one literal differed, that single member would report on another
	/// link while its siblings kept reporting on L328.
	/// </summary>
	public static class L328
	{
		/// <summary>
		/// Every read runs the getter again, so each access constructs its own SALink instance. A
		/// getter that is used twice, or several getters joined in one expression, build one
		/// instance per access.
		/// </summary>
		public static Double Slope { get { return new WorkflowEngine.SALink("L328").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L328").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L328").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L328").YLength; } }
		/// <summary>
		/// The SAPoint comes back exactly as SALink's StartPoint returns it, with no conversion or
		/// copy made in this wrapper.
		/// </summary>
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L328").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L328").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L328").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L328").MaxY; } }
		/// <summary>
		/// dSlope is passed straight through with no range or sign check here. MaxInterceptY(0.02)
		/// becomes SALink("L328").MaxInterceptY(0.02).
		/// </summary>
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L328").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L328").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L328").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L328").LinearRegressionInterceptY; } }
		/// <summary>
		/// None of the other members check IsValid before they forward a call. A caller that needs
		/// a valid link has to read this first and branch on the result.
		/// </summary>
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L328").IsValid; } }
		/// <summary>
		/// Both extension flags default to false, so HasIntersection("L329") forwards the arguments
		/// ("L329" link, false, false).
		/// </summary>
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L328");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// Argument order matters here: extendLink1 applies to this class's link and
			// extendLink2 to the link named by link2Id. Any exception thrown by SALink's
			// constructor or its HasIntersection propagates unchanged, because there is no
			// try/catch.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Same wrapper shape as L328, with the fixed id "L329" in every member.
	/// </summary>
	public static class L329
	{
		/// <summary>
		/// No caching: reading Slope and then Length constructs two separate SALink("L329")
		/// instances.
		/// </summary>
		public static Double Slope { get { return new WorkflowEngine.SALink("L329").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L329").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L329").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L329").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L329").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L329").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L329").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L329").MaxY; } }
		/// <summary>
		/// The caller's slope goes to SALink.MaxInterceptY as is. The result is whatever that
		/// method returns for link L329.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L329").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L329").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L329").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L329").LinearRegressionInterceptY; } }
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L329").IsValid; } }
		/// <summary>
		/// link2Id can name any link, including "L329" itself. In that case both SALink instances
		/// are built from the same id.
		/// </summary>
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L329");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// HasIntersection("L330", true) forwards (L330 link, true, false), so only this
			// class's link has its extension flag set.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L330". Its members forward one-to-one to a new SALink built from that
	/// literal.
	/// </summary>
	public static class L330
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L330").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L330").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L330").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L330").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L330").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L330").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L330").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L330").MaxY; } }
		/// <summary>
		/// Like every forwarder here, this constructs the SALink first and then calls the method
		/// with dSlope. Any argument handling happens inside SALink.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L330").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L330").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L330").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L330").LinearRegressionInterceptY; } }
		/// <summary>
		/// IsValid is read from its own new SALink instance, separate from the instances built by
		/// any other property read.
		/// </summary>
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L330").IsValid; } }
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L330");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// The boolean result of SALink.HasIntersection is returned as is, with no extra
			// validity test in this wrapper.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L331". The member list and the forwarding pattern match the other
	/// classes exactly.
	/// </summary>
	public static class L331
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L331").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L331").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L331").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L331").YLength; } }
		/// <summary>
		/// StartPoint and EndPoint each build their own SALink("L331"), so reading both constructs
		/// two instances.
		/// </summary>
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L331").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L331").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L331").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L331").MaxY; } }
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L331").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L331").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L331").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L331").LinearRegressionInterceptY; } }
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L331").IsValid; } }
		/// <summary>
		/// With link2Id "L332" and both flags true, the call becomes
		/// SALink("L331").HasIntersection(SALink("L332"), true, true).
		/// </summary>
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L331");
			var link2 = new WorkflowEngine.SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L332", with every member forwarding to a new SALink("L332").
	/// </summary>
	public static class L332
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L332").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L332").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L332").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L332").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L332").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L332").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L332").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L332").MaxY; } }
		/// <summary>
		/// MaxInterceptY and MinInterceptY take the same dSlope parameter and differ only in which
		/// SALink method they forward to.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L332").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L332").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L332").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L332").LinearRegressionInterceptY; } }
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L332").IsValid; } }
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L332");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// Because link1 always comes from this class, L332.HasIntersection("L333") and
			// L333.HasIntersection("L332") pass the two links in opposite order.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L333". As with the other classes, it has no fields and no static
	/// constructor.
	/// </summary>
	public static class L333
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L333").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L333").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L333").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L333").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L333").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L333").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L333").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L333").MaxY; } }
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L333").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L333").MinInterceptY(dSlope); }
		/// <summary>
		/// The two regression members forward separately, so each one constructs its own
		/// SALink("L333").
		/// </summary>
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L333").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L333").LinearRegressionInterceptY; } }
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L333").IsValid; } }
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L333");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// The flag values pass through in declaration order, and this wrapper neither swaps
			// nor combines them.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L334", forwarding each member to a new SALink("L334").
	/// </summary>
	public static class L334
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L334").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L334").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L334").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L334").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L334").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L334").EndPoint; } }
		/// <summary>
		/// MinY and MaxY forward to the matching SALink properties, and this wrapper does not
		/// compare or reorder the two values.
		/// </summary>
		public static Double MinY { get { return new WorkflowEngine.SALink("L334").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L334").MaxY; } }
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L334").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L334").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L334").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L334").LinearRegressionInterceptY; } }
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L334").IsValid; } }
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L334");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// Any exception raised while building either SALink reaches the caller, since neither
			// construction is guarded.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L335". The thirteen properties and methods before HasIntersection each
	/// forward a single call.
	/// </summary>
	public static class L335
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L335").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L335").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L335").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L335").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L335").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L335").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L335").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L335").MaxY; } }
		/// <summary>
		/// dSlope has no default value here, so the caller must always supply it.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L335").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L335").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L335").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L335").LinearRegressionInterceptY; } }
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L335").IsValid; } }
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L335");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// With the defaults, HasIntersection("L336") forwards (L335 link, L336 link, false,
			// false).
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L336", following the same forwarding pattern as the classes before it.
	/// </summary>
	public static class L336
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L336").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L336").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L336").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L336").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L336").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L336").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L336").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L336").MaxY; } }
		/// <summary>
		/// The result of SALink.MaxInterceptY is returned directly, with no rounding or clamping in
		/// this wrapper.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L336").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L336").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L336").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L336").LinearRegressionInterceptY; } }
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L336").IsValid; } }
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L336");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// Only the first flag refers to L336. The second refers to whatever link link2Id
			// names.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L337". Every member constructs SALink("L337") on each call.
	/// </summary>
	public static class L337
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L337").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L337").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L337").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L337").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L337").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L337").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L337").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L337").MaxY; } }
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L337").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L337").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L337").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L337").LinearRegressionInterceptY; } }
		/// <summary>
		/// No member in this class reads IsValid itself, so an invalid link still goes through the
		/// other forwarders.
		/// </summary>
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L337").IsValid; } }
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L337");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// The two SALink instances are local to this call and are not kept after it returns.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
	/// <summary>
	/// Wrapper for the id "L338", the last class in the L328–L338 run, with the same members as the
	/// others.
	/// </summary>
	public static class L338
	{
		public static Double Slope { get { return new WorkflowEngine.SALink("L338").Slope; } }
		public static Double Length { get { return new WorkflowEngine.SALink("L338").Length; } }
		public static Double XLength { get { return new WorkflowEngine.SALink("L338").XLength; } }
		public static Double YLength { get { return new WorkflowEngine.SALink("L338").YLength; } }
		public static WorkflowEngine.SAPoint StartPoint { get { return new WorkflowEngine.SALink("L338").StartPoint; } }
		public static WorkflowEngine.SAPoint EndPoint { get { return new WorkflowEngine.SALink("L338").EndPoint; } }
		public static Double MinY { get { return new WorkflowEngine.SALink("L338").MinY; } }
		public static Double MaxY { get { return new WorkflowEngine.SALink("L338").MaxY; } }
		/// <summary>
		/// The caller's slope reaches SALink("L338").MaxInterceptY unchanged.
		/// </summary>
		public static Double MaxInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L338").MaxInterceptY(dSlope); }
		public static Double MinInterceptY(Double dSlope) { return new WorkflowEngine.SALink("L338").MinInterceptY(dSlope); }
		public static Double LinearRegressionSlope { get { return new WorkflowEngine.SALink("L338").LinearRegressionSlope; } }
		public static Double LinearRegressionInterceptY { get { return new WorkflowEngine.SALink("L338").LinearRegressionInterceptY; } }
		/// <summary>
		/// Like the other getters, this constructs a new SALink on every read rather than reusing
		/// one.
		/// </summary>
		public static Boolean IsValid { get { return new WorkflowEngine.SALink("L338").IsValid; } }
		public static Boolean HasIntersection(string link2Id, Boolean extendLink1 = false, Boolean extendLink2 = false)
		{
			var link1 = new WorkflowEngine.SALink("L338");
			var link2 = new WorkflowEngine.SALink(link2Id);
			// HasIntersection("L328", false, true) forwards (L338 link, L328 link, false, true),
			// so only the L328 link has its extension flag set.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
