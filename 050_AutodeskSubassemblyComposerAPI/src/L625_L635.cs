/*
 * Gives static, read-only access to a fixed set of links. Each link is named by the literal id it
 * is called after, and its geometry comes from the workflow engine's SALink type. Every property
 * and method builds a new SALink from its class's hard-coded id string at the moment it is called,
 * then returns that object's matching member unchanged. No state is held or cached here, and no
 * call order is required. The eleven classes L625 through L635 have identical members and differ
 * only in the id string they pass. HasIntersection is the one member that involves a second link,
 * named by a caller-supplied id, and it leaves the comparison to SALink.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;


namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static entry point for the link whose id is "L625". It has no fields, and every member below
    /// builds its own SALink from that id when called.
    /// </summary>
    public static class L625
    {
        /// <summary>
        /// Each getter in this block creates a separate SALink for "L625" and reads one property
        /// from it. Reading Slope and then Length therefore uses two distinct SALink instances
        /// rather than one shared object.
        /// </summary>
        public static double Slope { get => new SALink("L625").Slope; }
        public static double Length { get => new SALink("L625").Length; }
        /// <summary>
        /// XLength and YLength are passed through as the doubles SALink reports. No sign change,
        /// rounding or unit handling happens in this class.
        /// </summary>
        public static double XLength { get => new SALink("L625").XLength; }
        public static double YLength { get => new SALink("L625").YLength; }
        /// <summary>
        /// StartPoint and EndPoint return whatever SAPoint the new SALink exposes, with no
        /// conversion in this class.
        /// </summary>
        public static SAPoint StartPoint { get => new SALink("L625").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L625").EndPoint; }
        /// <summary>
        /// MinY and MaxY are read independently, each through its own SALink construction. A caller
        /// needing both causes two constructions for the same id.
        /// </summary>
        public static double MinY { get => new SALink("L625").MinY; }
        public static double MaxY { get => new SALink("L625").MaxY; }
        /// <summary>
        /// Forwards the caller's dSlope to SALink.MaxInterceptY without checking or changing it.
        /// Any handling of zero, negative, infinite or NaN slopes is left to SALink.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L625").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Mirror of MaxInterceptY: the same dSlope goes unchanged to SALink.MinInterceptY on a
        /// fresh link for "L625".
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L625").MinInterceptY(dSlope);
        }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY come from separate SALink
        /// instances. Combining them into one line therefore depends on SALink answering the same
        /// way for the same id across constructions.
        /// </summary>
        public static double LinearRegressionSlope { get => new SALink("L625").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L625").LinearRegressionInterceptY; }
        /// <summary>
        /// IsValid is also answered by its own SALink, so checking it first does not keep that
        /// object for later calls. Each later member constructs another.
        /// </summary>
        public static bool IsValid { get => new SALink("L625").IsValid; }
        /// <summary>
        /// Builds one SALink for "L625" and one for link2Id and asks the first about the second.
        /// extendLink1 and extendLink2 are forwarded in that order, and both default to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // l1 is always this class's link and is the receiver of the call. Swapping which id
            // comes from the class and which comes from link2Id also swaps the positions in which
            // the two links reach SALink.HasIntersection.
            SALink l1  = new SALink("L625");
            // link2Id is passed to the SALink constructor as given. This method does not check it
            // for null, empty or unknown ids.
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same members as L625, bound to the id "L626". The literal appears in every member, so
    /// changing this class's id means editing each of them.
    /// </summary>
    public static class L626
    {
        public static double Slope { get => new SALink("L626").Slope; }
        public static double Length { get => new SALink("L626").Length; }
        public static double XLength { get => new SALink("L626").XLength; }
        public static double YLength { get => new SALink("L626").YLength; }
        public static SAPoint StartPoint { get => new SALink("L626").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L626").EndPoint; }
        public static double MinY { get => new SALink("L626").MinY; }
        public static double MaxY { get => new SALink("L626").MaxY; }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L626").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L626").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L626").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L626").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L626").IsValid; }
        /// <summary>
        /// Can be called with any id, including "L626" itself. That case builds two SALink objects
        /// for one id and leaves the outcome to SALink.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1  = new SALink("L626");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Static members for the link with id "L627", each constructing a new SALink on every access.
    /// </summary>
    public static class L627
    {
        public static double Slope { get => new SALink("L627").Slope; }
        public static double Length { get => new SALink("L627").Length; }
        public static double XLength { get => new SALink("L627").XLength; }
        public static double YLength { get => new SALink("L627").YLength; }
        public static SAPoint StartPoint { get => new SALink("L627").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L627").EndPoint; }
        public static double MinY { get => new SALink("L627").MinY; }
        public static double MaxY { get => new SALink("L627").MaxY; }
        /// <summary>
        /// The slope argument is handed over in whatever form the caller supplies. Nothing in this
        /// class converts or validates it before SALink.MaxInterceptY sees it.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L627").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L627").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L627").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L627").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L627").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1  = new SALink("L627");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Wrapper for "L628". If that id does not match a link, the result or any error comes from
    /// SALink's constructor and members, not from this class.
    /// </summary>
    public static class L628
    {
        public static double Slope { get => new SALink("L628").Slope; }
        public static double Length { get => new SALink("L628").Length; }
        public static double XLength { get => new SALink("L628").XLength; }
        public static double YLength { get => new SALink("L628").YLength; }
        public static SAPoint StartPoint { get => new SALink("L628").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L628").EndPoint; }
        public static double MinY { get => new SALink("L628").MinY; }
        public static double MaxY { get => new SALink("L628").MaxY; }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L628").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L628").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L628").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L628").LinearRegressionInterceptY; }
        /// <summary>
        /// IsValid for "L628" is not consulted by the other members here, so calling Slope or
        /// Length does not first check validity.
        /// </summary>
        public static bool IsValid { get => new SALink("L628").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1  = new SALink("L628");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Binds the same member set to the id "L629".
    /// </summary>
    public static class L629
    {
        public static double Slope { get => new SALink("L629").Slope; }
        public static double Length { get => new SALink("L629").Length; }
        public static double XLength { get => new SALink("L629").XLength; }
        public static double YLength { get => new SALink("L629").YLength; }
        public static SAPoint StartPoint { get => new SALink("L629").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L629").EndPoint; }
        public static double MinY { get => new SALink("L629").MinY; }
        public static double MaxY { get => new SALink("L629").MaxY; }
        /// <summary>
        /// MaxInterceptY and MinInterceptY each take their own dSlope. A caller wanting both bounds
        /// for one slope passes the same value twice and gets two separate SALink constructions.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L629").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L629").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L629").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L629").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L629").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1  = new SALink("L629");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Static members for the link with id "L630", following the same pass-through pattern as the
    /// other classes.
    /// </summary>
    public static class L630
    {
        public static double Slope { get => new SALink("L630").Slope; }
        public static double Length { get => new SALink("L630").Length; }
        public static double XLength { get => new SALink("L630").XLength; }
        public static double YLength { get => new SALink("L630").YLength; }
        public static SAPoint StartPoint { get => new SALink("L630").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L630").EndPoint; }
        public static double MinY { get => new SALink("L630").MinY; }
        public static double MaxY { get => new SALink("L630").MaxY; }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L630").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L630").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L630").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L630").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L630").IsValid; }
        /// <summary>
        /// The second link is resolved only from link2Id. Callers therefore pass a string such as
        /// "L631" rather than the static class L631 itself.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1  = new SALink("L630");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Static members for the link with id "L631".
    /// </summary>
    public static class L631
    {
        public static double Slope { get => new SALink("L631").Slope; }
        public static double Length { get => new SALink("L631").Length; }
        public static double XLength { get => new SALink("L631").XLength; }
        public static double YLength { get => new SALink("L631").YLength; }
        public static SAPoint StartPoint { get => new SALink("L631").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L631").EndPoint; }
        public static double MinY { get => new SALink("L631").MinY; }
        public static double MaxY { get => new SALink("L631").MaxY; }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L631").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L631").MinInterceptY(dSlope);
        }
        /// <summary>
        /// The regression pair for "L631" is read from two SALink objects, one per property, just
        /// as in the other classes.
        /// </summary>
        public static double LinearRegressionSlope { get => new SALink("L631").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L631").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L631").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1  = new SALink("L631");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Static members for the link with id "L632".
    /// </summary>
    public static class L632
    {
        public static double Slope { get => new SALink("L632").Slope; }
        public static double Length { get => new SALink("L632").Length; }
        public static double XLength { get => new SALink("L632").XLength; }
        public static double YLength { get => new SALink("L632").YLength; }
        public static SAPoint StartPoint { get => new SALink("L632").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L632").EndPoint; }
        public static double MinY { get => new SALink("L632").MinY; }
        public static double MaxY { get => new SALink("L632").MaxY; }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L632").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L632").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L632").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L632").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L632").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // The receiver here is always "L632", whatever id the caller passes as link2Id.
            SALink l1  = new SALink("L632");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Static members for the link with id "L633".
    /// </summary>
    public static class L633
    {
        public static double Slope { get => new SALink("L633").Slope; }
        public static double Length { get => new SALink("L633").Length; }
        public static double XLength { get => new SALink("L633").XLength; }
        public static double YLength { get => new SALink("L633").YLength; }
        public static SAPoint StartPoint { get => new SALink("L633").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L633").EndPoint; }
        public static double MinY { get => new SALink("L633").MinY; }
        public static double MaxY { get => new SALink("L633").MaxY; }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L633").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L633").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L633").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L633").LinearRegressionInterceptY; }
        /// <summary>
        /// IsValid reflects only what a newly built SALink for "L633" reports at the moment of the
        /// call.
        /// </summary>
        public static bool IsValid { get => new SALink("L633").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1  = new SALink("L633");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Static members for the link with id "L634".
    /// </summary>
    public static class L634
    {
        public static double Slope { get => new SALink("L634").Slope; }
        public static double Length { get => new SALink("L634").Length; }
        public static double XLength { get => new SALink("L634").XLength; }
        public static double YLength { get => new SALink("L634").YLength; }
        public static SAPoint StartPoint { get => new SALink("L634").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L634").EndPoint; }
        public static double MinY { get => new SALink("L634").MinY; }
        public static double MaxY { get => new SALink("L634").MaxY; }
        /// <summary>
        /// dSlope reaches SALink.MaxInterceptY for "L634" exactly as passed, with no default and no
        /// bounds check here.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L634").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L634").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L634").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L634").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L634").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink l1  = new SALink("L634");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Last class in the set, for the id "L635". Its members match those of the other classes one
    /// for one.
    /// </summary>
    public static class L635
    {
        public static double Slope { get => new SALink("L635").Slope; }
        public static double Length { get => new SALink("L635").Length; }
        public static double XLength { get => new SALink("L635").XLength; }
        public static double YLength { get => new SALink("L635").YLength; }
        public static SAPoint StartPoint { get => new SALink("L635").StartPoint; }
        public static SAPoint EndPoint { get => new SALink("L635").EndPoint; }
        public static double MinY { get => new SALink("L635").MinY; }
        public static double MaxY { get => new SALink("L635").MaxY; }
        public static double MaxInterceptY(double dSlope)
        {
            return new SALink("L635").MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("L635").MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope { get => new SALink("L635").LinearRegressionSlope; }
        public static double LinearRegressionInterceptY { get => new SALink("L635").LinearRegressionInterceptY; }
        public static bool IsValid { get => new SALink("L635").IsValid; }
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // l1 and l2 are local and dropped after the call, so nothing about the intersection
            // test is kept on L635.
            SALink l1  = new SALink("L635");
            SALink l2  = new SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}
