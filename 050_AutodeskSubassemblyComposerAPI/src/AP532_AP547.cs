/*
 * Gives script code a static shorthand for sixteen fixed point identifiers, AP532 through AP547,
 * with one static class for each. Every member is a one-line expression-bodied forwarder. It
 * builds a fresh SAPoint from the class's hardcoded identifier string and returns the matching
 * property or method result from it. No class holds fields or caches anything, so each read
 * constructs a new SAPoint and reports whatever that object yields at the moment of the call. The
 * classes share no state and need no call order, and they differ only in the identifier literal.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Numerics;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Forwards to the point identified by "AP532". All ten members repeat that literal, and the
    /// copies must stay equal: a mistyped literal in one member would still compile and hand
    /// SAPoint a different identifier, while the rest of the class keeps using AP532.
    /// </summary>
    public static class AP532 {
        /// <summary>
        /// Each property read constructs its own SAPoint, so reading X and then Y builds two
        /// separate instances. Code that needs several values of one point can hold a single
        /// SAPoint instead of calling through here repeatedly.
        /// </summary>
        public static double X =>  new SAPoint("AP532").X;

        public static double Y =>  new SAPoint("AP532").Y;

        public static double Offset =>  new SAPoint("AP532").Offset;

        public static double Elevation =>  new SAPoint("AP532").Elevation;

        /// <summary>
        /// Both DistanceTo overloads pass the argument through unchanged. For example,
        /// AP532.DistanceTo("AP533") becomes new SAPoint("AP532").DistanceTo("AP533"), with the
        /// AP532 instance as the receiver. This class adds no argument checks of its own.
        /// </summary>
        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP532").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP532").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP532").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP532").SlopeTo(otherPoint);

        /// <summary>
        /// No other member here consults validity. X, Elevation and the distance and slope calls
        /// forward whatever IsValid would return, so callers who need the check must make it
        /// themselves first.
        /// </summary>
        public static bool IsValid =>  new SAPoint("AP532").IsValid;

        /// <summary>
        /// The surface argument goes straight to SAPoint, and this wrapper neither checks it nor
        /// converts the result.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP532").DistanceToSurface(surface);
    }
    /// <summary>
    /// Same forwarding shape as AP532, bound to "AP533". Because the class is static and has no
    /// fields, it needs no initialization, and its members can be called in any order.
    /// </summary>
    public static class AP533 {
        public static double X =>  new SAPoint("AP533").X;

        public static double Y =>  new SAPoint("AP533").Y;

        public static double Offset =>  new SAPoint("AP533").Offset;

        public static double Elevation =>  new SAPoint("AP533").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP533").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP533").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP533").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP533").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP533").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP533").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP534". The class name and the literal are separate to the compiler. Renaming the
    /// class leaves the identifier unchanged, and changing the literal leaves the name as it was,
    /// so edits must touch both.
    /// </summary>
    public static class AP534 {
        public static double X =>  new SAPoint("AP534").X;

        public static double Y =>  new SAPoint("AP534").Y;

        public static double Offset =>  new SAPoint("AP534").Offset;

        public static double Elevation =>  new SAPoint("AP534").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP534").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP534").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP534").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP534").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP534").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP534").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP535". Offset and Elevation, like X and Y, come straight from SAPoint, with no
    /// unit conversion, rounding or sign change applied here.
    /// </summary>
    public static class AP535 {
        public static double X =>  new SAPoint("AP535").X;

        public static double Y =>  new SAPoint("AP535").Y;

        public static double Offset =>  new SAPoint("AP535").Offset;

        public static double Elevation =>  new SAPoint("AP535").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP535").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP535").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP535").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP535").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP535").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP535").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP536". SlopeTo results are passed back exactly as SAPoint returns them, and this
    /// class applies no scaling, sign flip or clamping.
    /// </summary>
    public static class AP536 {
        public static double X =>  new SAPoint("AP536").X;

        public static double Y =>  new SAPoint("AP536").Y;

        public static double Offset =>  new SAPoint("AP536").Offset;

        public static double Elevation =>  new SAPoint("AP536").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP536").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP536").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP536").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP536").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP536").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP536").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP537". Any exception raised by the SAPoint constructor or member escapes
    /// unchanged, because none of these one-line forwarders catches or translates errors.
    /// </summary>
    public static class AP537 {
        public static double X =>  new SAPoint("AP537").X;

        public static double Y =>  new SAPoint("AP537").Y;

        public static double Offset =>  new SAPoint("AP537").Offset;

        public static double Elevation =>  new SAPoint("AP537").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP537").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP537").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP537").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP537").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP537").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP537").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP538". The members are expression-bodied properties and methods rather than
    /// fields, so nothing is evaluated when the class is first touched. Work happens only at each
    /// access.
    /// </summary>
    public static class AP538 {
        public static double X =>  new SAPoint("AP538").X;

        public static double Y =>  new SAPoint("AP538").Y;

        public static double Offset =>  new SAPoint("AP538").Offset;

        public static double Elevation =>  new SAPoint("AP538").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP538").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP538").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP538").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP538").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP538").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP538").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP539". Each call constructs anew, so comparing two reads of Elevation, taken
    /// before and after other work, compares separate SAPoint results. This class does nothing to
    /// keep them consistent.
    /// </summary>
    public static class AP539 {
        public static double X =>  new SAPoint("AP539").X;

        public static double Y =>  new SAPoint("AP539").Y;

        public static double Offset =>  new SAPoint("AP539").Offset;

        public static double Elevation =>  new SAPoint("AP539").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP539").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP539").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP539").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP539").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP539").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP539").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP540". Adding another point to this series means copying a whole class and
    /// replacing the literal in all ten members. Keep the member list identical so calling code
    /// sees the same shape for every point.
    /// </summary>
    public static class AP540 {
        public static double X =>  new SAPoint("AP540").X;

        public static double Y =>  new SAPoint("AP540").Y;

        public static double Offset =>  new SAPoint("AP540").Offset;

        public static double Elevation =>  new SAPoint("AP540").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP540").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP540").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP540").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP540").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP540").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP540").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP541". Reading any member triggers a new SAPoint construction each time, so a
    /// loop that reads AP541.X repeatedly pays that cost on every iteration.
    /// </summary>
    public static class AP541 {
        public static double X =>  new SAPoint("AP541").X;

        public static double Y =>  new SAPoint("AP541").Y;

        public static double Offset =>  new SAPoint("AP541").Offset;

        public static double Elevation =>  new SAPoint("AP541").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP541").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP541").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP541").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP541").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP541").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP541").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP542". IsValid returns a bool straight from SAPoint, and every other member
    /// returns a double. None of them maps a missing or invalid point to a default value of its
    /// own.
    /// </summary>
    public static class AP542 {
        public static double X =>  new SAPoint("AP542").X;

        public static double Y =>  new SAPoint("AP542").Y;

        public static double Offset =>  new SAPoint("AP542").Offset;

        public static double Elevation =>  new SAPoint("AP542").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP542").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP542").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP542").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP542").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP542").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP542").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP543". Passing this class's own identifier, as in AP543.DistanceTo("AP543"),
    /// measures the point against itself, and the wrapper neither detects nor short-circuits that
    /// case.
    /// </summary>
    public static class AP543 {
        public static double X =>  new SAPoint("AP543").X;

        public static double Y =>  new SAPoint("AP543").Y;

        public static double Offset =>  new SAPoint("AP543").Offset;

        public static double Elevation =>  new SAPoint("AP543").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP543").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP543").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP543").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP543").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP543").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP543").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP544". X and Y are separate reads from separate SAPoint instances, and this class
    /// offers no member that returns both together.
    /// </summary>
    public static class AP544 {
        public static double X =>  new SAPoint("AP544").X;

        public static double Y =>  new SAPoint("AP544").Y;

        public static double Offset =>  new SAPoint("AP544").Offset;

        public static double Elevation =>  new SAPoint("AP544").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP544").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP544").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP544").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP544").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP544").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP544").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP545". DistanceToSurface is the only member that takes a SurfaceTarget. The
    /// surface is neither stored nor reused, so each call hands it over afresh.
    /// </summary>
    public static class AP545 {
        public static double X =>  new SAPoint("AP545").X;

        public static double Y =>  new SAPoint("AP545").Y;

        public static double Offset =>  new SAPoint("AP545").Offset;

        public static double Elevation =>  new SAPoint("AP545").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP545").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP545").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP545").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP545").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP545").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP545").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP546". Being static, the class cannot be instantiated or passed as a value. Code
    /// that needs a point object to give to another point's DistanceTo or SlopeTo should build new
    /// SAPoint("AP546") directly.
    /// </summary>
    public static class AP546 {
        public static double X =>  new SAPoint("AP546").X;

        public static double Y =>  new SAPoint("AP546").Y;

        public static double Offset =>  new SAPoint("AP546").Offset;

        public static double Elevation =>  new SAPoint("AP546").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP546").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP546").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP546").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP546").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP546").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP546").DistanceToSurface(surface);
    }
    /// <summary>
    /// Bound to "AP547", the last identifier in this file's contiguous range. Its members match the
    /// other fifteen classes one for one, so a change to the forwarding pattern belongs in all
    /// sixteen classes to keep the series uniform.
    /// </summary>
    public static class AP547 {
        public static double X =>  new SAPoint("AP547").X;

        public static double Y =>  new SAPoint("AP547").Y;

        public static double Offset =>  new SAPoint("AP547").Offset;

        public static double Elevation =>  new SAPoint("AP547").Elevation;

        public static double DistanceTo(string otherPointId) =>  new SAPoint("AP547").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>  new SAPoint("AP547").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>  new SAPoint("AP547").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>  new SAPoint("AP547").SlopeTo(otherPoint);

        public static bool IsValid =>  new SAPoint("AP547").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) =>  new SAPoint("AP547").DistanceToSurface(surface);
    }
}
