/*
 * Exposes read-only geometry queries for links L9 through L19 as static members, so calling code
 * can write L9.Slope or L12.HasIntersection("L9") without creating a link object itself. Each link
 * has one static class, declared as many partial blocks of one member each, which the compiler
 * merges into a single class. Every getter or method creates a new SALink from a string literal
 * equal to its class name and forwards the call to it. Nothing is cached and no field is shared,
 * so each read stands alone. HasIntersection also builds a second SALink from a caller-supplied
 * id.
 */
namespace Autodesk.SubassemblyComposer.API
{
    using Autodesk.SubassemblyComposer.WorkflowEngine;
    public static partial class L9
    {
        /// <summary>
        /// The property is getter-only, so L9 offers no way to assign a slope. The value comes from
        /// a SALink that the getter builds each time the property is read.
        /// </summary>
        public static double Slope
        {
            get
            {
                // The literal "L9" is the only thing that ties this class to its link, and every
                // L9 member repeats it. If a block is copied for another link and one literal is
                // left stale, the code still compiles and passes that other id to SALink.
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L9
    {
        public static double Length
        {
            get
            {
                // A separate SALink is constructed here even right after Slope was read. Code that
                // reads Slope and then Length on L9 therefore creates two link objects instead of
                // sharing one.
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L9
    {
        public static double XLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L9
    {
        public static double YLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L9
    {
        public static SAPoint StartPoint
        {
            get
            {
                // The SAPoint returned is whatever SALink.StartPoint yields. This wrapper neither
                // creates nor adjusts the point.
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L9
    {
        public static SAPoint EndPoint
        {
            get
            {
                // When a caller reads both EndPoint and StartPoint, the two points come from two
                // different SALink instances.
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L9
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L9
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L9
    {
        /// <summary>
        /// dSlope is forwarded as given. This wrapper does not check for NaN, infinity or sign, so
        /// any such value reaches SALink.MaxInterceptY unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L9");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L9
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L9");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L9
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L9
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L9
    {
        public static bool IsValid
        {
            get
            {
                // IsValid is reported, not enforced. No other L9 member checks it before reading
                // geometry, so a caller that must avoid an invalid link has to test this property
                // first.
                SALink smartLinkObject = new SALink("L9");
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L9
    {
        /// <summary>
        /// Builds two links, L9 and the one named by link2Id, and asks the first about the second.
        /// The flags follow the same order: L9.HasIntersection("L12", true) extends L9, while L12
        /// keeps the default false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L9");
            // link2Id reaches the SALink constructor with no null, empty or format check here.
            // Passing "L9" compares L9 with a second SALink built for the same id.
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L10
    {
        /// <summary>
        /// None of the L10 properties has a setter, so reading is the only operation, and each read
        /// constructs its own SALink("L10").
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L10
    {
        public static double Length
        {
            get
            {
                // Nothing is remembered between calls. The Length from one read is not stored for
                // the next, because each read asks a new SALink.
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L10
    {
        public static double XLength
        {
            get
            {
                // XLength and YLength come from separate SALink objects. A caller that combines
                // the two, for instance to compare them, pays for two constructions.
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L10
    {
        public static double YLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L10
    {
        public static SAPoint StartPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L10
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L10
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L10");
                // MinY and MaxY are also independent reads. Computing MaxY - MinY for L10
                // constructs two SALink objects, one per operand.
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L10
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L10
    {
        public static double MaxInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L10");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L10
    {
        /// <summary>
        /// Takes the same kind of dSlope argument as MaxInterceptY and hands it over untouched.
        /// Calling both methods with one slope still builds two links.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L10");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L10
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L10
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L10
    {
        public static bool IsValid
        {
            get
            {
                // The flag comes from a fresh SALink("L10"), separate from the one that any later
                // geometry read will create.
                SALink smartLinkObject = new SALink("L10");
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L10
    {
        /// <summary>
        /// Both extension flags default to false, so L10.HasIntersection("L11") is the same call as
        /// L10.HasIntersection("L11", false, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L10");
            // The second link is built from the caller's string, not from another static class.
            // The static class L11 and the string "L11" match only because that class uses the
            // same literal.
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L11
    {
        /// <summary>
        /// If several L11 values must describe the link at the same moment, build one SALink("L11")
        /// and read them all from it. That avoids the separate instance that each property here
        /// creates.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L11
    {
        public static double Length
        {
            get
            {
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L11
    {
        public static double XLength
        {
            get
            {
                // The X extent is read straight from the link object, and this side applies no
                // sign change or absolute value.
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L11
    {
        public static double YLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L11
    {
        public static SAPoint StartPoint
        {
            get
            {
                // A caller that reads StartPoint and EndPoint of L11 to form a direction gets the
                // two points from two different SALink instances.
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L11
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L11
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L11
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L11
    {
        /// <summary>
        /// Apart from HasIntersection, MaxInterceptY and MinInterceptY are the only L11 members
        /// that take an argument. dSlope is their sole input and is passed straight through.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L11");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L11
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L11");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L11
    {
        public static double LinearRegressionSlope
        {
            get
            {
                // LinearRegressionSlope and LinearRegressionInterceptY are two reads on two
                // separate SALink objects, so a caller that needs both creates two links for L11.
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L11
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L11
    {
        public static bool IsValid
        {
            get
            {
                SALink smartLinkObject = new SALink("L11");
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L11
    {
        /// <summary>
        /// Flag order matches link order: L11.HasIntersection("L9", false, true) leaves L11
        /// unextended and extends only L9.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L11");
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L12
    {
        /// <summary>
        /// Slope sits in its own partial declaration. The compiler merges every partial L12 block
        /// into one static class, so moving a member between blocks changes nothing for callers.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L12
    {
        public static double Length
        {
            get
            {
                // Length is taken from the link object as reported. L12 does no conversion or
                // rounding.
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L12
    {
        public static double XLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L12
    {
        public static double YLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L12
    {
        public static SAPoint StartPoint
        {
            get
            {
                // Each StartPoint read returns the result of a fresh SALink("L12"). Repeated reads
                // are separate calls into SALink, not one stored point.
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L12
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L12
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L12
    {
        public static double MaxY
        {
            get
            {
                // MaxY is forwarded from a new link object. It is not derived here from StartPoint
                // or EndPoint.
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L12
    {
        /// <summary>
        /// The result depends on the dSlope the caller supplies as well as on the link, and the
        /// wrapper supplies no default for it.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L12");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L12
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L12");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L12
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L12
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L12
    {
        public static bool IsValid
        {
            get
            {
                // Reading IsValid does not change how later L12 members behave, because they
                // construct their own links whatever this returned.
                SALink smartLinkObject = new SALink("L12");
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L12
    {
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L12");
            // A null or unknown link2Id goes to the SALink constructor as is. Whatever that
            // constructor does with it happens before HasIntersection is called.
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L13
    {
        /// <summary>
        /// L13.Slope is static and takes no arguments, so it can be read anywhere with no setup.
        /// The link object it needs is built on the spot from the id "L13".
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L13
    {
        public static double Length
        {
            get
            {
                // The SALink is held only in this local variable and never stored in L13, so the
                // next read starts from scratch.
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L13
    {
        public static double XLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L13
    {
        public static double YLength
        {
            get
            {
                // YLength comes from the link's own property. Nothing here relates it to XLength
                // or Length.
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L13
    {
        public static SAPoint StartPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L13
    {
        public static SAPoint EndPoint
        {
            get
            {
                // EndPoint for L13 is independent of any StartPoint read made before it, since
                // each comes from its own construction.
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L13
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L13
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L13
    {
        public static double MaxInterceptY(double dSlope)
        {
            // MaxInterceptY and MinInterceptY on L13 both accept any double for dSlope, and zero,
            // negative and non-finite values are all passed on.
            SALink smartLinkObject = new SALink("L13");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L13
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L13");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L13
    {
        public static double LinearRegressionSlope
        {
            get
            {
                // Regression values are read from SALink directly. This class does no fitting of
                // its own.
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L13
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink smartLinkObject = new SALink("L13");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L13
    {
        public static bool IsValid
        {
            get
            {
                SALink smartLinkObject = new SALink("L13");
                // The validity answer belongs to this one SALink instance. The variable goes out
                // of scope when the getter returns.
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L13
    {
        /// <summary>
        /// Only the first link is fixed to "L13". The second is chosen at run time by link2Id, so
        /// whatever id the caller names is paired with L13.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L13");
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L14
    {
        /// <summary>
        /// Thirteen of L14's fourteen members follow this shape: build SALink("L14"), read one
        /// member and return it. HasIntersection also builds a second link.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L14
    {
        public static double Length
        {
            get
            {
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L14
    {
        public static double XLength
        {
            get
            {
                // XLength for L14 is a single forwarded read with no arithmetic on this side.
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L14
    {
        public static double YLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L14
    {
        public static SAPoint StartPoint
        {
            get
            {
                // The L14 start point comes from its own SALink, distinct from the one used for
                // EndPoint.
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L14
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L14
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L14
    {
        public static double MaxY
        {
            get
            {
                // MaxY needs no argument, unlike MaxInterceptY below, which also needs a slope
                // from the caller.
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L14
    {
        public static double MaxInterceptY(double dSlope)
        {
            // With the link id fixed, dSlope is the only caller input that affects this result.
            SALink smartLinkObject = new SALink("L14");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L14
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L14");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L14
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L14");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L14
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink smartLinkObject = new SALink("L14");
                // The intercept is returned from a different SALink than LinearRegressionSlope
                // uses, even when both are read one after another.
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L14
    {
        public static bool IsValid
        {
            get
            {
                SALink smartLinkObject = new SALink("L14");
                // A true or false here describes the SALink built on this line. It is not
                // remembered, so a later read checks again.
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L14
    {
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L14");
            // The two SALink objects are independent. Building the second from link2Id neither
            // reuses nor touches the first.
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L15
    {
        public static double Slope
        {
            get
            {
                // The value is returned straight from the new object with no try or catch. Any
                // exception SALink raises while being built or read therefore reaches the caller
                // of L15.Slope.
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L15
    {
        public static double Length
        {
            get
            {
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L15
    {
        public static double XLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L15
    {
        public static double YLength
        {
            get
            {
                // YLength for L15 is read on its own and is not combined with XLength here.
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L15
    {
        public static SAPoint StartPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L15
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L15
    {
        public static double MinY
        {
            get
            {
                // MinY follows the same call pattern as MaxY below. The two are read independently
                // and never compared in this class.
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L15
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L15
    {
        public static double MaxInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L15");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L15
    {
        public static double MinInterceptY(double dSlope)
        {
            // If SALink throws for a given dSlope, the exception is not caught here and reaches
            // the caller.
            SALink smartLinkObject = new SALink("L15");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L15
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L15");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L15
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink smartLinkObject = new SALink("L15");
                // The intercept is handed back exactly as SALink reports it for L15.
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L15
    {
        public static bool IsValid
        {
            get
            {
                SALink smartLinkObject = new SALink("L15");
                // An exception while building SALink("L15") surfaces from this getter instead of
                // turning into false.
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L15
    {
        /// <summary>
        /// Nothing is caught in this method. A failure in either SALink constructor or in
        /// HasIntersection surfaces directly to the caller.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L15");
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L16
    {
        /// <summary>
        /// A new member for L16 goes in any partial L16 block. It should keep the build-then-read
        /// shape and the literal "L16".
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L16
    {
        public static double Length
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L16
    {
        public static double XLength
        {
            get
            {
                // This is the only XLength source for L16, read from the link created two lines
                // below the get keyword.
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L16
    {
        public static double YLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L16
    {
        public static SAPoint StartPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L16
    {
        public static SAPoint EndPoint
        {
            get
            {
                // EndPoint's SAPoint comes from a fresh SALink("L16"), so calling EndPoint twice
                // gives two results from two instances.
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L16
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L16
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L16
    {
        public static double MaxInterceptY(double dSlope)
        {
            // The dSlope passed to L16.MaxInterceptY is the same value the SALink method receives,
            // with no scaling in between.
            SALink smartLinkObject = new SALink("L16");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L16
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L16");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L16
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                // Regression slope and intercept for L16 are separate reads, each with its own
                // construction.
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L16
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L16
    {
        public static bool IsValid
        {
            get
            {
                SALink smartLinkObject = new SALink("L16");
                // A caller that tests IsValid and then reads Slope on L16 works with two different
                // SALink objects.
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L16
    {
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            // Here "L16" is the first link and link2Id the second. extendLink1 applies to L16 and
            // extendLink2 to the named link.
            SALink smartLinkObject = new SALink("L16");
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L17
    {
        /// <summary>
        /// The getter takes no lock and uses no static field; its only state is the local SALink.
        /// Concurrent reads of L17.Slope therefore share nothing inside this class.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L17
    {
        public static double Length
        {
            get
            {
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L17
    {
        public static double XLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L17
    {
        public static double YLength
        {
            get
            {
                // The Y extent for L17 comes directly from the link object and is not recomputed
                // from its points.
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L17
    {
        public static SAPoint StartPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L17
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L17
    {
        public static double MinY
        {
            get
            {
                // MinY for L17 has no argument and no fallback value. Its result is exactly what
                // SALink.MinY returns.
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L17
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L17
    {
        public static double MaxInterceptY(double dSlope)
        {
            // One SALink and one call per invocation. Looping over many slopes calls this method,
            // and builds a link, once per slope.
            SALink smartLinkObject = new SALink("L17");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L17
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L17");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L17
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L17
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                // No intercept is derived here from LinearRegressionSlope. The link object
                // supplies it directly.
                SALink smartLinkObject = new SALink("L17");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L17
    {
        public static bool IsValid
        {
            get
            {
                SALink smartLinkObject = new SALink("L17");
                // The flag is not checked before other L17 reads, which construct their own links
                // regardless.
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L17
    {
        /// <summary>
        /// Works as for the other links, with "L17" fixed as the first link:
        /// L17.HasIntersection("L18", true, true) extends both links.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L17");
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L18
    {
        /// <summary>
        /// Every L18 read starts with a new SALink("L18"), so the class holds no link between
        /// calls.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L18
    {
        public static double Length
        {
            get
            {
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L18
    {
        public static double XLength
        {
            get
            {
                // XLength for L18 is forwarded without change.
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L18
    {
        public static double YLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L18
    {
        public static SAPoint StartPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L18
    {
        public static SAPoint EndPoint
        {
            get
            {
                // EndPoint returns the SAPoint from this read's SALink. Keeping the point means
                // holding on to the returned value, since L18 does not store it.
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L18
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L18
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L18
    {
        public static double MaxInterceptY(double dSlope)
        {
            // A dSlope of zero is passed on like any other value, and this wrapper has no special
            // case for it.
            SALink smartLinkObject = new SALink("L18");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L18
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L18");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L18
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L18
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                // Reading the regression intercept for L18 does not first read
                // LinearRegressionSlope here. The two properties do not depend on each other in
                // this class.
                SALink smartLinkObject = new SALink("L18");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L18
    {
        public static bool IsValid
        {
            get
            {
                SALink smartLinkObject = new SALink("L18");
                // The flag comes from the SALink built on this line and nowhere else.
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L18
    {
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L18");
            // Building the second link happens after the first. If the first constructor throws,
            // link2Id is never used.
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
    public static partial class L19
    {
        /// <summary>
        /// L19 is the last link with a static class in this file. Its members mirror L9's one for
        /// one, with only the literal changed.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.Slope;
            }
        }
    }
    public static partial class L19
    {
        public static double Length
        {
            get
            {
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.Length;
            }
        }
    }
    public static partial class L19
    {
        public static double XLength
        {
            get
            {
                // XLength for L19 is one construction plus one property read, with nothing in
                // between.
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.XLength;
            }
        }
    }
    public static partial class L19
    {
        public static double YLength
        {
            get
            {
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.YLength;
            }
        }
    }
    public static partial class L19
    {
        public static SAPoint StartPoint
        {
            get
            {
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.StartPoint;
            }
        }
    }
    public static partial class L19
    {
        public static SAPoint EndPoint
        {
            get
            {
                // A caller comparing L19's EndPoint with another link's StartPoint gets each from
                // a separate SALink, built in the respective class.
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.EndPoint;
            }
        }
    }
    public static partial class L19
    {
        public static double MinY
        {
            get
            {
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.MinY;
            }
        }
    }
    public static partial class L19
    {
        public static double MaxY
        {
            get
            {
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.MaxY;
            }
        }
    }
    public static partial class L19
    {
        public static double MaxInterceptY(double dSlope)
        {
            // dSlope reaches SALink.MaxInterceptY for L19 exactly as received.
            SALink smartLinkObject = new SALink("L19");
            return smartLinkObject.MaxInterceptY(dSlope);
        }
    }
    public static partial class L19
    {
        public static double MinInterceptY(double dSlope)
        {
            SALink smartLinkObject = new SALink("L19");
            return smartLinkObject.MinInterceptY(dSlope);
        }
    }
    public static partial class L19
    {
        public static double LinearRegressionSlope
        {
            get
            {
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.LinearRegressionSlope;
            }
        }
    }
    public static partial class L19
    {
        public static double LinearRegressionInterceptY
        {
            get
            {
                // LinearRegressionInterceptY for L19 comes from its own SALink, separate from the
                // slope read.
                SALink smartLinkObject = new SALink("L19");
                return smartLinkObject.LinearRegressionInterceptY;
            }
        }
    }
    public static partial class L19
    {
        public static bool IsValid
        {
            get
            {
                SALink smartLinkObject = new SALink("L19");
                // IsValid for L19 reports on a fresh link and does not guard any other L19 member.
                return smartLinkObject.IsValid;
            }
        }
    }
    public static partial class L19
    {
        /// <summary>
        /// Follows the same pattern as every HasIntersection here: this class's id first, the
        /// caller's id second, flags applied in that same order, and SALink's boolean returned as
        /// is.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink smartLinkObject = new SALink("L19");
            SALink smartLinkObject2 = new SALink(link2Id);
            return smartLinkObject.HasIntersection(smartLinkObject2, extendLink1, extendLink2);
        }
    }
}
