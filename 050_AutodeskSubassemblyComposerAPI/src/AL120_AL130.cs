/*
 * Eleven static classes, AL120 through AL130, give read-only access to one link each. Every
 * property getter and method builds a new SALink from the class's own id string literal, forwards
 * the call, and returns SALink's result unchanged. No member stores anything in a field, so no
 * state is shared between calls and no call order is required. HasIntersection is the only member
 * that takes a second link, built from an id the caller supplies, and it always passes this
 * class's link as the receiver. The classes differ only in the id literal they pass.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    // AutoCAD Link Id: AL120
    public static class AL120
    {
        /// <summary>
        /// Every member of AL120 passes the literal "AL120" to the SALink constructor. The class
        /// name and the literal must stay equal, because a mismatched literal would still compile
        /// and would quietly read a different link. Slope returns SALink.Slope as is, with no
        /// rounding or unit change here.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL120");
                return ia.Slope;
            }
        }
        /// <summary>
        /// Each read builds a new SALink of its own. Reading Length, XLength and YLength one after
        /// another uses three separate SALink objects, not one snapshot.
        /// </summary>
        public static double Length
        {
            get
            {
                SALink ia = new("AL120");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL120");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL120");
                return ia.YLength;
            }
        }

        /// <summary>
        /// StartPoint and EndPoint return the SAPoint that SALink hands back, and this class does
        /// not check it.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL120");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL120");
                return ia.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink ia = new("AL120");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL120");
                return ia.MaxY;
            }
        }
        /// <summary>
        /// dSlope is forwarded unchanged to SALink.MaxInterceptY. There is no range check here, so
        /// any value, including zero or a negative slope, reaches SALink as given.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL120");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL120");
            return ia.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL120");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL120");
                return ia.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// IsValid is read from its own fresh SALink, so checking it first does not tie later reads
        /// to the same object. Each later property builds another SALink.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL120");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// The AL120 link is always the receiver and link2Id becomes the argument, so extendLink1
        /// applies to AL120 and extendLink2 to the link named by link2Id. Both flags default to
        /// false. link2Id goes to the SALink constructor without any null or empty check in this
        /// method.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL120");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL121
    public static class AL121
    {
        /// <summary>
        /// AL121 repeats AL120 member for member, and only the id literal "AL121" differs. That
        /// literal appears in every member, so copying or renaming the class means updating each
        /// occurrence.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL121");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL121");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL121");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL121");
                return ia.YLength;
            }
        }

        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL121");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL121");
                return ia.EndPoint;
            }
        }

        /// <summary>
        /// MinY and MaxY are each read from a separate SALink. A caller that wants both values
        /// needs two calls, and that means two constructions.
        /// </summary>
        public static double MinY
        {
            get
            {
                SALink ia = new("AL121");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL121");
                return ia.MaxY;
            }
        }
        /// <summary>
        /// For example, MaxInterceptY(0.02) builds SALink("AL121") and returns
        /// ia.MaxInterceptY(0.02) directly. MinInterceptY below takes the same path.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL121");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL121");
            return ia.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL121");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL121");
                return ia.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL121");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// Example: AL121.HasIntersection("AL125", true) builds SALink("AL121") and
        /// SALink("AL125"). It then calls HasIntersection on the first with extendLink1 true and
        /// extendLink2 false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL121");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL122
    public static class AL122
    {
        /// <summary>
        /// AL122 keeps the same shape with the literal "AL122". None of its members hold anything
        /// between calls.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL122");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL122");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL122");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL122");
                return ia.YLength;
            }
        }

        /// <summary>
        /// StartPoint builds its own SALink, so StartPoint and EndPoint read one after the other
        /// come from different SALink objects.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL122");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL122");
                return ia.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink ia = new("AL122");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL122");
                return ia.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL122");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL122");
            return ia.MinInterceptY(dSlope);
        }
        /// <summary>
        /// LinearRegressionSlope and LinearRegressionInterceptY each build a new SALink and are
        /// read separately. This class does not pair them into one result.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL122");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL122");
                return ia.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL122");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// A link2Id of "AL122" is not rejected here. It yields two separate SALink objects built
        /// from the same id, and the outcome is left to SALink.HasIntersection.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL122");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL123
    public static class AL123
    {
        /// <summary>
        /// In AL123, every getter and method passes "AL123". The literal is repeated in each member
        /// rather than held in a constant, so each copy must match the class name.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL123");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL123");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL123");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL123");
                return ia.YLength;
            }
        }

        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL123");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL123");
                return ia.EndPoint;
            }
        }

        /// <summary>
        /// MinY returns SALink.MinY for "AL123", and no comparison with MaxY is made here.
        /// </summary>
        public static double MinY
        {
            get
            {
                SALink ia = new("AL123");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL123");
                return ia.MaxY;
            }
        }
        /// <summary>
        /// The slope passed in is not stored. Calling MaxInterceptY twice with the same slope
        /// builds two SALink objects.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL123");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL123");
            return ia.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL123");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL123");
                return ia.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL123");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// Both SALink objects are built before HasIntersection runs. Nothing here catches
        /// exceptions, so one thrown by either constructor reaches the caller.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL123");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL124
    public static class AL124
    {
        /// <summary>
        /// AL124 matches the other classes and uses "AL124" in each member.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL124");
                return ia.Slope;
            }
        }
        /// <summary>
        /// Length, like every getter here, has no cache, and repeated reads rebuild the SALink each
        /// time.
        /// </summary>
        public static double Length
        {
            get
            {
                SALink ia = new("AL124");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL124");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL124");
                return ia.YLength;
            }
        }

        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL124");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL124");
                return ia.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink ia = new("AL124");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL124");
                return ia.MaxY;
            }
        }
        /// <summary>
        /// dSlope goes straight through, and the method adds no default value and no conversion.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL124");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL124");
            return ia.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL124");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL124");
                return ia.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// IsValid returns the SALink flag for "AL124" as is. No member of this class consults it
        /// before reading geometry.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL124");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// extendLink1 and extendLink2 are passed positionally in the order they are declared.
        /// Swapping the arguments at a call site swaps which link is extended.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL124");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL125
    public static class AL125
    {
        /// <summary>
        /// AL125 uses the literal "AL125" in each of its members.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL125");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL125");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL125");
                return ia.XLength;
            }
        }
        /// <summary>
        /// XLength and YLength come from separate SALink objects. How they relate to Length is
        /// defined by SALink, since nothing here combines them.
        /// </summary>
        public static double YLength
        {
            get
            {
                SALink ia = new("AL125");
                return ia.YLength;
            }
        }

        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL125");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL125");
                return ia.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink ia = new("AL125");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL125");
                return ia.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL125");
            return ia.MaxInterceptY(dSlope);
        }
        /// <summary>
        /// MinInterceptY has the same shape as MaxInterceptY above. It builds a new SALink for
        /// "AL125" and passes the slope through unchanged.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL125");
            return ia.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL125");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL125");
                return ia.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL125");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// There is no try or catch here, so an exception thrown by either SALink constructor or by
        /// HasIntersection reaches the caller.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL125");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL126
    public static class AL126
    {
        /// <summary>
        /// AL126 mirrors the others with "AL126". All classes expose the same member list, so
        /// adding a member means repeating it in each class with that class's literal.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL126");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL126");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL126");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL126");
                return ia.YLength;
            }
        }

        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL126");
                return ia.StartPoint;
            }
        }

        /// <summary>
        /// EndPoint returns the SAPoint for "AL126" exactly as SALink gives it.
        /// </summary>
        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL126");
                return ia.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink ia = new("AL126");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL126");
                return ia.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL126");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL126");
            return ia.MinInterceptY(dSlope);
        }
        /// <summary>
        /// LinearRegressionSlope is forwarded as is. No slope passed to MaxInterceptY or
        /// MinInterceptY is derived from it in this class.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL126");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL126");
                return ia.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL126");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// Only the bool from SALink.HasIntersection is returned, and this method exposes no point.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL126");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL127
    public static class AL127
    {
        /// <summary>
        /// AL127 carries the literal "AL127" in every member.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL127");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL127");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL127");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL127");
                return ia.YLength;
            }
        }

        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL127");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL127");
                return ia.EndPoint;
            }
        }

        /// <summary>
        /// MinY and MaxY for "AL127" are read independently. Nothing at this level compares the two
        /// values.
        /// </summary>
        public static double MinY
        {
            get
            {
                SALink ia = new("AL127");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL127");
                return ia.MaxY;
            }
        }
        /// <summary>
        /// Example: AL127.MaxInterceptY(-0.5) and AL127.MinInterceptY(-0.5) each build their own
        /// SALink("AL127") and forward -0.5 unchanged.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL127");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL127");
            return ia.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL127");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL127");
                return ia.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL127");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// Omitted arguments take their defaults, so AL127.HasIntersection("AL120") passes false
        /// for both extend flags.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL127");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL128
    public static class AL128
    {
        /// <summary>
        /// Each member of AL128 forwards to a new SALink("AL128").
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL128");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL128");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL128");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL128");
                return ia.YLength;
            }
        }

        /// <summary>
        /// StartPoint for "AL128" is returned without any check here.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL128");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL128");
                return ia.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink ia = new("AL128");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL128");
                return ia.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL128");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL128");
            return ia.MinInterceptY(dSlope);
        }
        /// <summary>
        /// The two regression values for "AL128" are read through separate SALink objects, one per
        /// property.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL128");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL128");
                return ia.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL128");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// link2Id may name any id, including one outside AL120 to AL130, and this method does not
        /// restrict it.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL128");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL129
    public static class AL129
    {
        /// <summary>
        /// AL129 follows the same pattern with "AL129".
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL129");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL129");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL129");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL129");
                return ia.YLength;
            }
        }

        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL129");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL129");
                return ia.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink ia = new("AL129");
                return ia.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL129");
                return ia.MaxY;
            }
        }
        /// <summary>
        /// MaxInterceptY passes dSlope unchanged to a new SALink("AL129").
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL129");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL129");
            return ia.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL129");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL129");
                return ia.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Like every IsValid here, this flag comes from a fresh SALink and is not remembered.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL129");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// AL129 is always the first link, so extendLink1 acts on it and extendLink2 acts on
        /// link2Id.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL129");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
    // AutoCAD Link Id: AL130
    public static class AL130
    {
        /// <summary>
        /// AL130 forwards to SALink("AL130") with the same member list as the other classes.
        /// </summary>
        public static double Slope
        {
            get
            {
                SALink ia = new("AL130");
                return ia.Slope;
            }
        }
        public static double Length
        {
            get
            {
                SALink ia = new("AL130");
                return ia.Length;
            }
        }
        public static double XLength
        {
            get
            {
                SALink ia = new("AL130");
                return ia.XLength;
            }
        }
        public static double YLength
        {
            get
            {
                SALink ia = new("AL130");
                return ia.YLength;
            }
        }

        public static SAPoint StartPoint
        {
            get
            {
                SALink ia = new("AL130");
                return ia.StartPoint;
            }
        }

        public static SAPoint EndPoint
        {
            get
            {
                SALink ia = new("AL130");
                return ia.EndPoint;
            }
        }

        public static double MinY
        {
            get
            {
                SALink ia = new("AL130");
                return ia.MinY;
            }
        }
        /// <summary>
        /// MaxY is read from its own SALink, so reading both MinY and MaxY here means two
        /// constructions.
        /// </summary>
        public static double MaxY
        {
            get
            {
                SALink ia = new("AL130");
                return ia.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            SALink ia = new("AL130");
            return ia.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            SALink ia = new("AL130");
            return ia.MinInterceptY(dSlope);
        }
        /// <summary>
        /// The regression slope for "AL130" is passed through unchanged.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                SALink ia = new("AL130");
                return ia.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                SALink ia = new("AL130");
                return ia.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                SALink ia = new("AL130");
                return ia.IsValid;
            }
        }
        /// <summary>
        /// As in each class, both SALink objects are built for this call only. Nothing is kept once
        /// the bool is returned.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            SALink ia = new("AL130");
            SALink b = new(link2Id);
            return ia.HasIntersection(b, extendLink1, extendLink2);
        }
    }
}
