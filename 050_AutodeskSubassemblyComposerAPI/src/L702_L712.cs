/*
 * Provides eleven static facades, L702 through L712, each tied to one fixed identifier string that
 * it hands to the SALink constructor. Every property and method builds a new SALink from that
 * string on each call and returns the matching SALink member unchanged. As a result, the classes
 * hold no fields, share no state and need no call order. HasIntersection is the only member that
 * takes a second identifier: it builds a second SALink from that identifier, and the link with the
 * fixed identifier decides the answer.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Each literal in this class is the same text as the class name. If the class is copied or
    /// renamed, every literal must change with it, or the facade will pass a different identifier
    /// than its name suggests.
    /// </summary>
    public static class L702
    {
        /// <summary>
        /// Each member is expression-bodied, so the getter runs on every read: reading Slope twice
        /// constructs two SALink objects. A caller needing several values pays for one construction
        /// per value read.
        /// </summary>
        public static double Slope => new SALink("L702").Slope;
        public static double Length => new SALink("L702").Length;
        public static double XLength => new SALink("L702").XLength;
        public static double YLength => new SALink("L702").YLength;
        /// <summary>
        /// The SAPoint comes straight from the new SALink. This class adds no copy, conversion or
        /// null check, so any such rules belong to SALink.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L702").StartPoint;
        public static SAPoint EndPoint => new SALink("L702").EndPoint;
        public static double MinY => new SALink("L702").MinY;
        public static double MaxY => new SALink("L702").MaxY;
        /// <summary>
        /// dSlope is forwarded as is, with no range or NaN check here. Any limits on it are
        /// enforced, if at all, by SALink.MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY (double dSlope) =>  new SALink("L702").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L702").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L702").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L702").LinearRegressionInterceptY;
        /// <summary>
        /// Checking IsValid builds its own SALink, separate from the one built by any later
        /// property read. The check therefore does not hold an object for the reads that follow it.
        /// </summary>
        public static bool IsValid => new SALink("L702").IsValid;
        
		/// <summary>
		/// extendLink1 applies to the link with the fixed identifier, and extendLink2 to the one
		/// named by link2Id. Both default to false, so HasIntersection("L703") passes (false,
		/// false).
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// The receiver is always built from the fixed string, so this class's link is the one
			// whose HasIntersection runs.
			SALink link1 = new SALink("L702");
			// link2Id reaches the SALink constructor unchecked, so a null or unknown identifier is
			// handled however SALink handles it. Passing "L702" here builds a second object from
			// the same identifier as link1.
			SALink link2 = new SALink(link2Id);
			// Both flags keep their positions when forwarded. L702.HasIntersection("L703", true,
			// false) extends L702's link only.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Same shape as L702 but bound to the "L703" literal. The receiver and extension flags here
    /// refer to that identifier.
    /// </summary>
    public static class L703
    {
        public static double Slope => new SALink("L703").Slope;
        public static double Length => new SALink("L703").Length;
        public static double XLength => new SALink("L703").XLength;
        public static double YLength => new SALink("L703").YLength;
        public static SAPoint StartPoint => new SALink("L703").StartPoint;
        public static SAPoint EndPoint => new SALink("L703").EndPoint;
        public static double MinY => new SALink("L703").MinY;
        public static double MaxY => new SALink("L703").MaxY;
        /// <summary>
        /// MaxInterceptY and MinInterceptY each build their own SALink. Calling both for one slope
        /// constructs two objects from "L703".
        /// </summary>
        public static double MaxInterceptY (double dSlope) =>  new SALink("L703").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L703").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L703").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L703").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L703").IsValid;
        
		/// <summary>
		/// L703.HasIntersection("L702", false, true) gives each link the same extension flags as
		/// L702.HasIntersection("L703", true, false), but swaps which link is the receiver. Whether
		/// the two calls agree depends on SALink.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L703");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade for the "L704" identifier, with the same members and forwarding as the classes around
    /// it.
    /// </summary>
    public static class L704
    {
        public static double Slope => new SALink("L704").Slope;
        public static double Length => new SALink("L704").Length;
        public static double XLength => new SALink("L704").XLength;
        public static double YLength => new SALink("L704").YLength;
        public static SAPoint StartPoint => new SALink("L704").StartPoint;
        public static SAPoint EndPoint => new SALink("L704").EndPoint;
        public static double MinY => new SALink("L704").MinY;
        public static double MaxY => new SALink("L704").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L704").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L704").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L704").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L704").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L704").IsValid;
        
		/// <summary>
		/// Every argument except link2Id is optional. HasIntersection("L705", true) extends only
		/// L704's link and passes false for the other.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L704");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade bound to "L705". Each member constructs SALink("L705") anew, so no value is cached
    /// between reads.
    /// </summary>
    public static class L705
    {
        public static double Slope => new SALink("L705").Slope;
        public static double Length => new SALink("L705").Length;
        public static double XLength => new SALink("L705").XLength;
        public static double YLength => new SALink("L705").YLength;
        public static SAPoint StartPoint => new SALink("L705").StartPoint;
        public static SAPoint EndPoint => new SALink("L705").EndPoint;
        public static double MinY => new SALink("L705").MinY;
        public static double MaxY => new SALink("L705").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L705").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L705").MinInterceptY(dSlope);
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are two separate reads, each
        /// building its own SALink from "L705".
        /// </summary>
        public static double LinearRegressionSlope => new SALink("L705").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L705").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L705").IsValid;
        
		/// <summary>
		/// link1 is always built from "L705". The caller's string only selects the link passed as
		/// the argument.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L705");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade bound to "L706", matching the member list of every other class in this group.
    /// </summary>
    public static class L706
    {
        public static double Slope => new SALink("L706").Slope;
        public static double Length => new SALink("L706").Length;
        public static double XLength => new SALink("L706").XLength;
        public static double YLength => new SALink("L706").YLength;
        public static SAPoint StartPoint => new SALink("L706").StartPoint;
        public static SAPoint EndPoint => new SALink("L706").EndPoint;
        public static double MinY => new SALink("L706").MinY;
        public static double MaxY => new SALink("L706").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L706").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L706").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L706").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L706").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L706").IsValid;
        
		/// <summary>
		/// The fixed link is built before the one named by link2Id. If both constructors have side
		/// effects, "L706" is always first.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L706");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade bound to "L707". Its members differ from the neighbouring classes only in that
    /// literal.
    /// </summary>
    public static class L707
    {
        public static double Slope => new SALink("L707").Slope;
        public static double Length => new SALink("L707").Length;
        public static double XLength => new SALink("L707").XLength;
        public static double YLength => new SALink("L707").YLength;
        public static SAPoint StartPoint => new SALink("L707").StartPoint;
        public static SAPoint EndPoint => new SALink("L707").EndPoint;
        public static double MinY => new SALink("L707").MinY;
        public static double MaxY => new SALink("L707").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L707").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L707").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L707").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L707").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L707").IsValid;
        
		/// <summary>
		/// A call such as L707.HasIntersection("L707") builds two objects from the same identifier
		/// and asks one whether it meets the other. This class does not special-case that.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L707");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade bound to "L708". Renaming the class without editing the literals would leave it
    /// reading link "L708".
    /// </summary>
    public static class L708
    {
        public static double Slope => new SALink("L708").Slope;
        public static double Length => new SALink("L708").Length;
        public static double XLength => new SALink("L708").XLength;
        public static double YLength => new SALink("L708").YLength;
        /// <summary>
        /// StartPoint and EndPoint each construct a separate SALink, so reading both costs two
        /// constructions.
        /// </summary>
        public static SAPoint StartPoint => new SALink("L708").StartPoint;
        public static SAPoint EndPoint => new SALink("L708").EndPoint;
        public static double MinY => new SALink("L708").MinY;
        public static double MaxY => new SALink("L708").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L708").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L708").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L708").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L708").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L708").IsValid;
        
		/// <summary>
		/// No extension is applied unless asked for. Pass true for extendLink1 to extend "L708", or
		/// for extendLink2 to extend the link named by link2Id.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L708");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade bound to "L709", with the same forwarding as the classes above.
    /// </summary>
    public static class L709
    {
        public static double Slope => new SALink("L709").Slope;
        public static double Length => new SALink("L709").Length;
        public static double XLength => new SALink("L709").XLength;
        public static double YLength => new SALink("L709").YLength;
        public static SAPoint StartPoint => new SALink("L709").StartPoint;
        public static SAPoint EndPoint => new SALink("L709").EndPoint;
        public static double MinY => new SALink("L709").MinY;
        public static double MaxY => new SALink("L709").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L709").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L709").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L709").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L709").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L709").IsValid;
        
		/// <summary>
		/// The result is exactly what SALink.HasIntersection returns. This wrapper neither negates
		/// it nor combines it with anything.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L709");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade bound to "L710". Because it holds no fields, it needs no initialization and can be
    /// called at any point.
    /// </summary>
    public static class L710
    {
        public static double Slope => new SALink("L710").Slope;
        public static double Length => new SALink("L710").Length;
        public static double XLength => new SALink("L710").XLength;
        public static double YLength => new SALink("L710").YLength;
        public static SAPoint StartPoint => new SALink("L710").StartPoint;
        public static SAPoint EndPoint => new SALink("L710").EndPoint;
        public static double MinY => new SALink("L710").MinY;
        public static double MaxY => new SALink("L710").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L710").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L710").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L710").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L710").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L710").IsValid;
        
		/// <summary>
		/// Only link2Id varies between calls. The first SALink is always rebuilt from "L710", even
		/// when the same pair is tested repeatedly.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L710");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade bound to "L711", with the same member list as the other classes here.
    /// </summary>
    public static class L711
    {
        public static double Slope => new SALink("L711").Slope;
        public static double Length => new SALink("L711").Length;
        public static double XLength => new SALink("L711").XLength;
        public static double YLength => new SALink("L711").YLength;
        public static SAPoint StartPoint => new SALink("L711").StartPoint;
        public static SAPoint EndPoint => new SALink("L711").EndPoint;
        public static double MinY => new SALink("L711").MinY;
        public static double MaxY => new SALink("L711").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L711").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L711").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L711").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L711").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L711").IsValid;
        
		/// <summary>
		/// Flags map by position, not by identifier. In L711.HasIntersection("L712", true, true),
		/// both links are extended.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L711");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Facade bound to "L712", the last identifier in this group.
    /// </summary>
    public static class L712
    {
        public static double Slope => new SALink("L712").Slope;
        public static double Length => new SALink("L712").Length;
        public static double XLength => new SALink("L712").XLength;
        public static double YLength => new SALink("L712").YLength;
        public static SAPoint StartPoint => new SALink("L712").StartPoint;
        public static SAPoint EndPoint => new SALink("L712").EndPoint;
        public static double MinY => new SALink("L712").MinY;
        public static double MaxY => new SALink("L712").MaxY;
        public static double MaxInterceptY (double dSlope) =>  new SALink("L712").MaxInterceptY(dSlope);
        public static double MinInterceptY (double dSlope) =>  new SALink("L712").MinInterceptY(dSlope);
        public static double LinearRegressionSlope => new SALink("L712").LinearRegressionSlope;
        public static double LinearRegressionInterceptY => new SALink("L712").LinearRegressionInterceptY;
        public static bool IsValid => new SALink("L712").IsValid;
        
		/// <summary>
		/// Testing L712 against each of L702 to L711 takes ten calls, and each call builds two
		/// SALink objects, twenty in total.
		/// </summary>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			SALink link1 = new SALink("L712");
			SALink link2 = new SALink(link2Id);
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}
}
