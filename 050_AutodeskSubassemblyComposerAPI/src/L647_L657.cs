/*
 * Gives static, name-addressed access to the geometry of eleven links, L647 through L657, by
 * wrapping the SALink type from the workflow engine. Each class hard-codes one link id string, and
 * every member builds a fresh SALink from that id and returns what the matching SALink member
 * returns. Nothing is cached or shared between calls, so each read goes through a new SALink.
 * HasIntersection is the only member that involves two links; it builds the second SALink from an
 * id the caller passes in.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    #region Static Accessors for Links

    /// <summary>
    /// Every member builds its own SALink("L647") on each call instead of keeping one instance.
    /// Reading Slope and then Length therefore constructs two wrappers. The literal "L647" appears
    /// fourteen times, and all of them must match for the class to describe a single link.
    /// </summary>
    public static class L647
    {
        /// <summary>
        /// Returned exactly as SALink gives it; this layer adds no rounding, unit conversion or
        /// caching.
        /// </summary>
        public static double Slope =>
            new SALink("L647").Slope;
        /// <summary>
        /// Like every property here, this is an expression-bodied getter, so the SALink is built
        /// again on each read rather than once when the class loads.
        /// </summary>
        public static double Length =>
            new SALink("L647").Length;
        public static double XLength =>
            new SALink("L647").XLength;
        public static double YLength =>
            new SALink("L647").YLength;
        /// <summary>
        /// Returns the SAPoint that the new SALink's StartPoint gives back; this class does nothing
        /// more to it.
        /// </summary>
        public static SAPoint StartPoint =>
            new SALink("L647").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L647").EndPoint;
        public static double MinY =>
            new SALink("L647").MinY;
        public static double MaxY =>
            new SALink("L647").MaxY;
        /// <summary>
        /// dSlope goes through untouched, so any checking of its range happens inside SALink, not
        /// here.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L647").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L647").MinInterceptY(dSlope);
        /// <summary>
        /// This property and LinearRegressionInterceptY each build a separate SALink. A caller that
        /// reads both makes two constructions.
        /// </summary>
        public static double LinearRegressionSlope =>
            new SALink("L647").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L647").LinearRegressionInterceptY;
        /// <summary>
        /// None of the other members check IsValid before forwarding. A caller that depends on
        /// validity has to read this separately.
        /// </summary>
        public static bool IsValid =>
            new SALink("L647").IsValid;
        /// <summary>
        /// The link named by this class is the receiver and link2Id becomes the argument, so
        /// extendLink1 applies to L647 and extendLink2 to the other link. For example,
        /// L647.HasIntersection("L650", true) builds SALink("L647") and SALink("L650") and extends
        /// only L647, because extendLink2 defaults to false. With both flags left at their default
        /// of false, neither link is extended.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L647").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to the id "L648". Editing one of these classes does not
    /// change the others, so a change to the shared pattern has to be repeated in all eleven.
    /// </summary>
    public static class L648
    {
        public static double Slope =>
            new SALink("L648").Slope;
        public static double Length =>
            new SALink("L648").Length;
        public static double XLength =>
            new SALink("L648").XLength;
        /// <summary>
        /// Forwards SALink's YLength for "L648"; this layer adds no sign or absolute-value
        /// handling.
        /// </summary>
        public static double YLength =>
            new SALink("L648").YLength;
        public static SAPoint StartPoint =>
            new SALink("L648").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L648").EndPoint;
        public static double MinY =>
            new SALink("L648").MinY;
        public static double MaxY =>
            new SALink("L648").MaxY;
        /// <summary>
        /// The slope argument is passed on as given; the result is whatever SALink computes for
        /// link "L648" at that slope.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L648").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L648").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L648").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L648").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L648").IsValid;
        /// <summary>
        /// link2Id is wrapped in a new SALink with no check here. If link2Id is "L648", both
        /// arguments refer to the same id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L648").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L649". Each of the fourteen members builds its own
    /// SALink("L649").
    /// </summary>
    public static class L649
    {
        public static double Slope =>
            new SALink("L649").Slope;
        public static double Length =>
            new SALink("L649").Length;
        public static double XLength =>
            new SALink("L649").XLength;
        public static double YLength =>
            new SALink("L649").YLength;
        public static SAPoint StartPoint =>
            new SALink("L649").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L649").EndPoint;
        /// <summary>
        /// MinY and MaxY come from two separate SALink instances when both are read, one
        /// construction each.
        /// </summary>
        public static double MinY =>
            new SALink("L649").MinY;
        public static double MaxY =>
            new SALink("L649").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L649").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L649").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L649").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L649").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L649").IsValid;
        /// <summary>
        /// Extension flags keep their order: the first flag applies to "L649", the second to the
        /// link built from link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L649").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L650". The id is a string literal, so a typo in one
    /// member would make it ask about a different id than its siblings do.
    /// </summary>
    public static class L650
    {
        public static double Slope =>
            new SALink("L650").Slope;
        public static double Length =>
            new SALink("L650").Length;
        public static double XLength =>
            new SALink("L650").XLength;
        public static double YLength =>
            new SALink("L650").YLength;
        public static SAPoint StartPoint =>
            new SALink("L650").StartPoint;
        /// <summary>
        /// Returns SALink's EndPoint for "L650" without any change at this layer.
        /// </summary>
        public static SAPoint EndPoint =>
            new SALink("L650").EndPoint;
        public static double MinY =>
            new SALink("L650").MinY;
        public static double MaxY =>
            new SALink("L650").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L650").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L650").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L650").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L650").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L650").IsValid;
        /// <summary>
        /// Builds SALink("L650") and SALink(link2Id) in that order, then asks the first whether it
        /// meets the second under the two flags.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L650").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L651".
    /// </summary>
    public static class L651
    {
        public static double Slope =>
            new SALink("L651").Slope;
        public static double Length =>
            new SALink("L651").Length;
        public static double XLength =>
            new SALink("L651").XLength;
        public static double YLength =>
            new SALink("L651").YLength;
        public static SAPoint StartPoint =>
            new SALink("L651").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L651").EndPoint;
        public static double MinY =>
            new SALink("L651").MinY;
        public static double MaxY =>
            new SALink("L651").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L651").MaxInterceptY(dSlope);
        /// <summary>
        /// Passes dSlope through to SALink's MinInterceptY for "L651".
        /// </summary>
        public static double MinInterceptY(double dSlope) =>
            new SALink("L651").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L651").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L651").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L651").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L651").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L652"; every member is a single forwarding expression
    /// with no branching.
    /// </summary>
    public static class L652
    {
        public static double Slope =>
            new SALink("L652").Slope;
        public static double Length =>
            new SALink("L652").Length;
        public static double XLength =>
            new SALink("L652").XLength;
        public static double YLength =>
            new SALink("L652").YLength;
        public static SAPoint StartPoint =>
            new SALink("L652").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L652").EndPoint;
        public static double MinY =>
            new SALink("L652").MinY;
        public static double MaxY =>
            new SALink("L652").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L652").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L652").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L652").LinearRegressionSlope;
        /// <summary>
        /// Forwards SALink's LinearRegressionInterceptY for "L652"; nothing is cached here.
        /// </summary>
        public static double LinearRegressionInterceptY =>
            new SALink("L652").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L652").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L652").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L653".
    /// </summary>
    public static class L653
    {
        public static double Slope =>
            new SALink("L653").Slope;
        public static double Length =>
            new SALink("L653").Length;
        public static double XLength =>
            new SALink("L653").XLength;
        public static double YLength =>
            new SALink("L653").YLength;
        public static SAPoint StartPoint =>
            new SALink("L653").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L653").EndPoint;
        public static double MinY =>
            new SALink("L653").MinY;
        public static double MaxY =>
            new SALink("L653").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L653").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L653").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L653").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L653").LinearRegressionInterceptY;
        /// <summary>
        /// Read on its own; the other members of L653 forward without consulting it.
        /// </summary>
        public static bool IsValid =>
            new SALink("L653").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L653").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L654"; no state is shared between its members.
    /// </summary>
    public static class L654
    {
        public static double Slope =>
            new SALink("L654").Slope;
        public static double Length =>
            new SALink("L654").Length;
        public static double XLength =>
            new SALink("L654").XLength;
        public static double YLength =>
            new SALink("L654").YLength;
        public static SAPoint StartPoint =>
            new SALink("L654").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L654").EndPoint;
        public static double MinY =>
            new SALink("L654").MinY;
        public static double MaxY =>
            new SALink("L654").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L654").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L654").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L654").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L654").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L654").IsValid;
        /// <summary>
        /// Builds SALink("L654") and SALink(link2Id); each call constructs two new wrappers.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L654").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L655".
    /// </summary>
    public static class L655
    {
        public static double Slope =>
            new SALink("L655").Slope;
        public static double Length =>
            new SALink("L655").Length;
        public static double XLength =>
            new SALink("L655").XLength;
        public static double YLength =>
            new SALink("L655").YLength;
        public static SAPoint StartPoint =>
            new SALink("L655").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L655").EndPoint;
        public static double MinY =>
            new SALink("L655").MinY;
        public static double MaxY =>
            new SALink("L655").MaxY;
        /// <summary>
        /// The dSlope argument reaches SALink's MaxInterceptY for "L655" unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L655").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L655").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L655").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L655").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L655").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L655").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L656".
    /// </summary>
    public static class L656
    {
        public static double Slope =>
            new SALink("L656").Slope;
        public static double Length =>
            new SALink("L656").Length;
        public static double XLength =>
            new SALink("L656").XLength;
        public static double YLength =>
            new SALink("L656").YLength;
        public static SAPoint StartPoint =>
            new SALink("L656").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L656").EndPoint;
        public static double MinY =>
            new SALink("L656").MinY;
        public static double MaxY =>
            new SALink("L656").MaxY;
        /// <summary>
        /// Forwards to SALink("L656").MaxInterceptY with the caller's slope.
        /// </summary>
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L656").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L656").MinInterceptY(dSlope);
        public static double LinearRegressionSlope =>
            new SALink("L656").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L656").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L656").IsValid;
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L656").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }
    /// <summary>
    /// Has the same shape as L647, bound to "L657", and is the last link class in this region.
    /// </summary>
    public static class L657
    {
        public static double Slope =>
            new SALink("L657").Slope;
        public static double Length =>
            new SALink("L657").Length;
        public static double XLength =>
            new SALink("L657").XLength;
        public static double YLength =>
            new SALink("L657").YLength;
        public static SAPoint StartPoint =>
            new SALink("L657").StartPoint;
        public static SAPoint EndPoint =>
            new SALink("L657").EndPoint;
        public static double MinY =>
            new SALink("L657").MinY;
        public static double MaxY =>
            new SALink("L657").MaxY;
        public static double MaxInterceptY(double dSlope) =>
            new SALink("L657").MaxInterceptY(dSlope);
        public static double MinInterceptY(double dSlope) =>
            new SALink("L657").MinInterceptY(dSlope);
        /// <summary>
        /// Reads SALink's LinearRegressionSlope for "L657" through a fresh instance.
        /// </summary>
        public static double LinearRegressionSlope =>
            new SALink("L657").LinearRegressionSlope;
        public static double LinearRegressionInterceptY =>
            new SALink("L657").LinearRegressionInterceptY;
        public static bool IsValid =>
            new SALink("L657").IsValid;
        /// <summary>
        /// extendLink1 applies to "L657" and extendLink2 to the link named by link2Id; both default
        /// to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false) =>
            new SALink("L657").HasIntersection(new SALink(link2Id), extendLink1, extendLink2);
    }

    #endregion
}
