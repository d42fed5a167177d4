/*
 * Eleven static classes, L878 through L888, expose one identical set of read-only properties and
 * methods, and each member forwards to a new SALink built from an id string equal to the class's
 * own name. The classes hold no fields and share no state, so members can be called in any order
 * and none depends on an earlier call. Every property read and method call constructs its own
 * SALink. HasIntersection also builds a second SALink from the caller's id and passes both to
 * SALink.HasIntersection. Results, exceptions and the handling of unknown ids all come from
 * SALink.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// L878 is a static class with no backing fields, so it cannot be instantiated. The literal
    /// "L878" repeated in every member is the only thing that ties it to one SALink, and it matches
    /// the class name, as it does in each sibling class below.
    /// </summary>
    public static class L878
    {
        #region Link Properties and Methods
        /// <summary>
        /// Slope is read from a newly constructed SALink, not a stored one. Reading Slope and then
        /// Length therefore creates two separate SALink objects with the same id.
        /// </summary>
        public static double Slope { get { return new SALink("L878").Slope; } }
        public static double Length { get { return new SALink("L878").Length; } }
        public static double XLength { get { return new SALink("L878").XLength; } }
        public static double YLength { get { return new SALink("L878").YLength; } }
        /// <summary>
        /// StartPoint and EndPoint return whatever SAPoint the new SALink yields, and the two reads
        /// use different SALink objects.
        /// </summary>
        public static SAPoint StartPoint { get { return new SALink("L878").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L878").EndPoint; } }
        public static double MinY { get { return new SALink("L878").MinY; } }
        public static double MaxY { get { return new SALink("L878").MaxY; } }
        /// <summary>
        /// dSlope passes through unchanged, so L878.MaxInterceptY(0.5) is exactly new
        /// SALink("L878").MaxInterceptY(0.5). MinInterceptY on the next line follows the same path.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L878").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L878").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L878").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L878").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L878").IsValid; } }
        /// <summary>
        /// Both extend flags default to false, so L878.HasIntersection("L879") ends in
        /// link1.HasIntersection(link2, false, false). The id is not checked here, so a null or
        /// unknown link2Id goes straight into the SALink constructor.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L878");
            var link2 = new SALink(link2Id);
            // link1, built from "L878", is always the receiver and link2 the argument. extendLink1
            // and extendLink2 are forwarded in the same positions, so swapping them changes which
            // SALink each flag is passed alongside.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L879 repeats L878 member for member, with "L879" as the only difference. All eleven classes
    /// keep the same member list and signatures.
    /// </summary>
    public static class L879
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L879").Slope; } }
        public static double Length { get { return new SALink("L879").Length; } }
        public static double XLength { get { return new SALink("L879").XLength; } }
        public static double YLength { get { return new SALink("L879").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L879").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L879").EndPoint; } }
        public static double MinY { get { return new SALink("L879").MinY; } }
        public static double MaxY { get { return new SALink("L879").MaxY; } }
        /// <summary>
        /// The slope given to MaxInterceptY and MinInterceptY comes from the caller, not from this
        /// link's own Slope property. Passing L879.Slope as the argument builds one SALink to get
        /// the value and another for the call itself.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L879").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L879").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L879").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L879").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L879").IsValid; } }
        /// <summary>
        /// Passing "L879" as link2Id is allowed by this code and produces two distinct SALink
        /// objects with the same id. What such a self-test returns depends on
        /// SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L879");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L880 forwards exactly as L878 does, with every member keyed by the literal "L880".
    /// </summary>
    public static class L880
    {
        #region Link Properties and Methods
        /// <summary>
        /// Nothing caches the slope between calls, so two reads of L880.Slope each construct and
        /// query their own SALink.
        /// </summary>
        public static double Slope { get { return new SALink("L880").Slope; } }
        public static double Length { get { return new SALink("L880").Length; } }
        public static double XLength { get { return new SALink("L880").XLength; } }
        public static double YLength { get { return new SALink("L880").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L880").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L880").EndPoint; } }
        public static double MinY { get { return new SALink("L880").MinY; } }
        public static double MaxY { get { return new SALink("L880").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L880").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L880").MinInterceptY(dSlope); }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY are separate reads, each with its
        /// own SALink. A caller that needs both values causes two constructions.
        /// </summary>
        public static double LinearRegressionSlope { get { return new SALink("L880").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L880").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L880").IsValid; } }
        /// <summary>
        /// Trace: L880.HasIntersection("L881", true) builds link1 from "L880" and link2 from
        /// "L881", then returns link1.HasIntersection(link2, true, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L880");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L881 serves only as a holder for static calls keyed by "L881". It has no constructor or
    /// state to set up before its members are used.
    /// </summary>
    public static class L881
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L881").Slope; } }
        public static double Length { get { return new SALink("L881").Length; } }
        public static double XLength { get { return new SALink("L881").XLength; } }
        public static double YLength { get { return new SALink("L881").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L881").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L881").EndPoint; } }
        public static double MinY { get { return new SALink("L881").MinY; } }
        public static double MaxY { get { return new SALink("L881").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L881").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L881").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L881").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L881").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid is forwarded without a guard, and no member here checks it first. Reading Length
        /// or StartPoint when IsValid would be false still goes straight to SALink.
        /// </summary>
        public static bool IsValid { get { return new SALink("L881").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L881");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L882 follows the same pattern, keyed by "L882".
    /// </summary>
    public static class L882
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L882").Slope; } }
        public static double Length { get { return new SALink("L882").Length; } }
        public static double XLength { get { return new SALink("L882").XLength; } }
        public static double YLength { get { return new SALink("L882").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L882").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L882").EndPoint; } }
        /// <summary>
        /// MinY and MaxY each come from their own SALink, so nothing here ties the two values to a
        /// single object.
        /// </summary>
        public static double MinY { get { return new SALink("L882").MinY; } }
        public static double MaxY { get { return new SALink("L882").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L882").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L882").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L882").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L882").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L882").IsValid; } }
        /// <summary>
        /// With a named argument, L882.HasIntersection("L883", extendLink2: true) leaves
        /// extendLink1 false and forwards (link2, false, true).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L882");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L883 follows the same pattern, keyed by "L883".
    /// </summary>
    public static class L883
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L883").Slope; } }
        public static double Length { get { return new SALink("L883").Length; } }
        public static double XLength { get { return new SALink("L883").XLength; } }
        public static double YLength { get { return new SALink("L883").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L883").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L883").EndPoint; } }
        public static double MinY { get { return new SALink("L883").MinY; } }
        public static double MaxY { get { return new SALink("L883").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L883").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L883").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L883").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L883").LinearRegressionInterceptY; } }
        /// <summary>
        /// A caller that tests IsValid and then reads another member constructs a second SALink for
        /// the second read, because nothing is kept from the first.
        /// </summary>
        public static bool IsValid { get { return new SALink("L883").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L883");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L884 follows the same pattern, keyed by "L884".
    /// </summary>
    public static class L884
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L884").Slope; } }
        public static double Length { get { return new SALink("L884").Length; } }
        public static double XLength { get { return new SALink("L884").XLength; } }
        public static double YLength { get { return new SALink("L884").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L884").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L884").EndPoint; } }
        public static double MinY { get { return new SALink("L884").MinY; } }
        public static double MaxY { get { return new SALink("L884").MaxY; } }
        /// <summary>
        /// A dSlope of 0 is forwarded as 0, with no range check in this method. Any special
        /// handling of zero, negative or non-finite slopes lies in SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope) { return new SALink("L884").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L884").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L884").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L884").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L884").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L884");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L885 follows the same pattern, keyed by "L885".
    /// </summary>
    public static class L885
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L885").Slope; } }
        public static double Length { get { return new SALink("L885").Length; } }
        public static double XLength { get { return new SALink("L885").XLength; } }
        public static double YLength { get { return new SALink("L885").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L885").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L885").EndPoint; } }
        public static double MinY { get { return new SALink("L885").MinY; } }
        public static double MaxY { get { return new SALink("L885").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L885").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L885").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L885").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L885").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L885").IsValid; } }
        /// <summary>
        /// Only link2Id varies per call. The first link is fixed to "L885" and cannot be chosen by
        /// the caller.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L885");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L886 follows the same pattern, keyed by "L886".
    /// </summary>
    public static class L886
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L886").Slope; } }
        public static double Length { get { return new SALink("L886").Length; } }
        public static double XLength { get { return new SALink("L886").XLength; } }
        public static double YLength { get { return new SALink("L886").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L886").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L886").EndPoint; } }
        public static double MinY { get { return new SALink("L886").MinY; } }
        public static double MaxY { get { return new SALink("L886").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L886").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L886").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L886").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L886").LinearRegressionInterceptY; } }
        /// <summary>
        /// IsValid here, as in every class, is recomputed by a new SALink on each read rather than
        /// remembered.
        /// </summary>
        public static bool IsValid { get { return new SALink("L886").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L886");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L887 follows the same pattern, keyed by "L887".
    /// </summary>
    public static class L887
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L887").Slope; } }
        public static double Length { get { return new SALink("L887").Length; } }
        public static double XLength { get { return new SALink("L887").XLength; } }
        public static double YLength { get { return new SALink("L887").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L887").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L887").EndPoint; } }
        public static double MinY { get { return new SALink("L887").MinY; } }
        public static double MaxY { get { return new SALink("L887").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L887").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L887").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L887").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L887").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L887").IsValid; } }
        /// <summary>
        /// Both optional flags are bool with default false, so the one-argument call
        /// L887.HasIntersection("L888") tests the links without extending either one.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var link1 = new SALink("L887");
            var link2 = new SALink(link2Id);
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
    /// <summary>
    /// L888 is the last class in the run and forwards like the others, with "L888" in every member.
    /// </summary>
    public static class L888
    {
        #region Link Properties and Methods
        public static double Slope { get { return new SALink("L888").Slope; } }
        public static double Length { get { return new SALink("L888").Length; } }
        public static double XLength { get { return new SALink("L888").XLength; } }
        public static double YLength { get { return new SALink("L888").YLength; } }
        public static SAPoint StartPoint { get { return new SALink("L888").StartPoint; } }
        public static SAPoint EndPoint { get { return new SALink("L888").EndPoint; } }
        public static double MinY { get { return new SALink("L888").MinY; } }
        public static double MaxY { get { return new SALink("L888").MaxY; } }
        public static double MaxInterceptY(double dSlope) { return new SALink("L888").MaxInterceptY(dSlope); }
        public static double MinInterceptY(double dSlope) { return new SALink("L888").MinInterceptY(dSlope); }
        public static double LinearRegressionSlope { get { return new SALink("L888").LinearRegressionSlope; } }
        public static double LinearRegressionInterceptY { get { return new SALink("L888").LinearRegressionInterceptY; } }
        public static bool IsValid { get { return new SALink("L888").IsValid; } }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // link1 is constructed before link2, so if both constructors would throw, the
            // exception from the "L888" link is the one the caller sees.
            var link1 = new SALink("L888");
            var link2 = new SALink(link2Id);
            // The bool from SALink.HasIntersection is returned unchanged. No exception is caught
            // here, so a failure in building either SALink or in the intersection test reaches the
            // caller.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }
        #endregion
    }
}
