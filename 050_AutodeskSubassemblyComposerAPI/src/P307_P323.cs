/*
 * Gives each point id from P307 to P323 its own static class, so callers can write P310.X instead
 * of building an SAPoint by hand. Every member creates a new SAPoint from its class's id literal
 * and returns the matching member of that object, passing any argument through unchanged. No
 * field, cache or shared state exists, so calls can be made in any order and each read stands
 * alone. Results, validation and failures all come from SAPoint and SurfaceTarget.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Forwards to the point id "P307". The class name and the ten literals inside must stay
    /// identical: nothing checks that they agree, and a mismatched literal would read another point
    /// without any error.
    /// </summary>
    public static class P307
    {
        /// <summary>
        /// Each getter call constructs its own SAPoint, so reading X and then Y makes two separate
        /// objects rather than sharing one. Any work done in the SAPoint constructor is repeated on
        /// every read.
        /// </summary>
        public static double X { get { return new SAPoint("P307").X; } }
        public static double Y { get { return new SAPoint("P307").Y; } }
        public static double Offset { get { return new SAPoint("P307").Offset; } }
        public static double Elevation { get { return new SAPoint("P307").Elevation; } }
        
        /// <summary>
        /// Example: P307.DistanceTo("P310") builds SAPoint("P307") and returns its
        /// DistanceTo("P310"). The other id is handed over as text and is not looked up or checked
        /// here.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P307").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P307").SlopeTo(otherPointId); }
        /// <summary>
        /// The compiler picks this overload or the string one from the argument's declared type. A
        /// variable declared as SAPoint reaches this one even when it holds null.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P307").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P307").SlopeTo(otherPoint); }
        
        /// <summary>
        /// Returned as is. None of the members here consult it before reading coordinates, so a
        /// caller that needs a guard must test it first.
        /// </summary>
        public static bool IsValid { get { return new SAPoint("P307").IsValid; } }
        /// <summary>
        /// The surface reference is forwarded untouched, null included. Any exception from the
        /// constructor or the call reaches the caller, since nothing here catches.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P307").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Same ten members as P307, with "P308" as the id. When a class is copied to add a point,
    /// every literal must be replaced, not only the class name.
    /// </summary>
    public static class P308
    {
        public static double X { get { return new SAPoint("P308").X; } }
        public static double Y { get { return new SAPoint("P308").Y; } }
        public static double Offset { get { return new SAPoint("P308").Offset; } }
        public static double Elevation { get { return new SAPoint("P308").Elevation; } }
        
        /// <summary>
        /// The point named by the class is always the receiver, and the argument is the far end of
        /// the measurement.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P308").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P308").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P308").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P308").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P308").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P308").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Forwards to "P309". Because the class is static it cannot be created or passed as a value.
    /// Code that needs this point as an argument must construct SAPoint("P309") itself.
    /// </summary>
    public static class P309
    {
        public static double X { get { return new SAPoint("P309").X; } }
        public static double Y { get { return new SAPoint("P309").Y; } }
        public static double Offset { get { return new SAPoint("P309").Offset; } }
        public static double Elevation { get { return new SAPoint("P309").Elevation; } }
        
        /// <summary>
        /// Example: P309.SlopeTo("P308") calls SlopeTo("P308") on a new SAPoint("P309").
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P309").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P309").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P309").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P309").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P309").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P309").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for id "P310". Its members have no side effects of their own, so any change of state
    /// comes only from SAPoint.
    /// </summary>
    public static class P310
    {
        public static double X { get { return new SAPoint("P310").X; } }
        public static double Y { get { return new SAPoint("P310").Y; } }
        public static double Offset { get { return new SAPoint("P310").Offset; } }
        public static double Elevation { get { return new SAPoint("P310").Elevation; } }
        
        /// <summary>
        /// P310.SlopeTo("P311") and P311.SlopeTo("P310") call SlopeTo on different receivers.
        /// Whether swapping the ends changes the result is decided inside SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P310").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P310").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P310").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P310").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P310").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P310").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Forwards every call to a new SAPoint("P311"). It holds no data, so it needs no setup before
    /// first use.
    /// </summary>
    public static class P311
    {
        public static double X { get { return new SAPoint("P311").X; } }
        public static double Y { get { return new SAPoint("P311").Y; } }
        public static double Offset { get { return new SAPoint("P311").Offset; } }
        public static double Elevation { get { return new SAPoint("P311").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P311").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P311").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P311").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P311").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P311").IsValid; } }
        /// <summary>
        /// The SurfaceTarget is not copied or inspected here. The same reference the caller holds
        /// is what SAPoint receives.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P311").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P312", built like the others: one new SAPoint per member call.
    /// </summary>
    public static class P312
    {
        /// <summary>
        /// P312.X and P312.Y come from two different objects. If two coordinates must match one
        /// state of the point, read them from a single SAPoint("P312") instead.
        /// </summary>
        public static double X { get { return new SAPoint("P312").X; } }
        public static double Y { get { return new SAPoint("P312").Y; } }
        public static double Offset { get { return new SAPoint("P312").Offset; } }
        public static double Elevation { get { return new SAPoint("P312").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P312").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P312").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P312").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P312").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P312").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P312").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P313". Renaming the class without the literals, or changing the literals
    /// without the class, still compiles but routes calls to the wrong point.
    /// </summary>
    public static class P313
    {
        public static double X { get { return new SAPoint("P313").X; } }
        public static double Y { get { return new SAPoint("P313").Y; } }
        public static double Offset { get { return new SAPoint("P313").Offset; } }
        public static double Elevation { get { return new SAPoint("P313").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P313").DistanceTo(otherPointId); }
        /// <summary>
        /// Passes the id string through verbatim, so an empty or misspelled id is left for SAPoint
        /// to handle.
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("P313").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P313").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P313").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P313").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P313").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P314". None of its members call another class in this group, so each can change
    /// without affecting the rest.
    /// </summary>
    public static class P314
    {
        /// <summary>
        /// Each call builds a fresh SAPoint. Nothing read earlier is reused, so later reads reflect
        /// whatever SAPoint reports at that moment.
        /// </summary>
        public static double X { get { return new SAPoint("P314").X; } }
        public static double Y { get { return new SAPoint("P314").Y; } }
        public static double Offset { get { return new SAPoint("P314").Offset; } }
        public static double Elevation { get { return new SAPoint("P314").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P314").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P314").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P314").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P314").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P314").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P314").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P315"; the members and their order match every other class in the group.
    /// </summary>
    public static class P315
    {
        public static double X { get { return new SAPoint("P315").X; } }
        public static double Y { get { return new SAPoint("P315").Y; } }
        public static double Offset { get { return new SAPoint("P315").Offset; } }
        public static double Elevation { get { return new SAPoint("P315").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P315").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P315").SlopeTo(otherPointId); }
        /// <summary>
        /// Example: P315.DistanceTo(new SAPoint("P316")) involves two objects, the argument and a
        /// new SAPoint("P315") that receives the call.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P315").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P315").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P315").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P315").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P316". Each of its ten members builds and discards one SAPoint per call.
    /// </summary>
    public static class P316
    {
        public static double X { get { return new SAPoint("P316").X; } }
        public static double Y { get { return new SAPoint("P316").Y; } }
        public static double Offset { get { return new SAPoint("P316").Offset; } }
        public static double Elevation { get { return new SAPoint("P316").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P316").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P316").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P316").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P316").SlopeTo(otherPoint); }
        
        /// <summary>
        /// Validity is recomputed on each read, because the property creates a new SAPoint every
        /// time rather than storing a flag.
        /// </summary>
        public static bool IsValid { get { return new SAPoint("P316").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P316").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P317". Like its neighbours it adds no checks, so an argument reaches SAPoint
    /// exactly as given.
    /// </summary>
    public static class P317
    {
        public static double X { get { return new SAPoint("P317").X; } }
        public static double Y { get { return new SAPoint("P317").Y; } }
        public static double Offset { get { return new SAPoint("P317").Offset; } }
        public static double Elevation { get { return new SAPoint("P317").Elevation; } }
        
        /// <summary>
        /// A string argument of "P317" measures the point against itself. Such a call is passed
        /// along unchanged, and SAPoint decides the result.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P317").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P317").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P317").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P317").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P317").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P317").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P318", with the same layout as every class above.
    /// </summary>
    public static class P318
    {
        public static double X { get { return new SAPoint("P318").X; } }
        public static double Y { get { return new SAPoint("P318").Y; } }
        public static double Offset { get { return new SAPoint("P318").Offset; } }
        public static double Elevation { get { return new SAPoint("P318").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P318").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P318").SlopeTo(otherPointId); }
        /// <summary>
        /// Two SAPoint objects meet in this call: the caller's argument and a fresh receiver built
        /// from "P318".
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P318").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P318").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P318").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P318").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P319". Its literal is repeated ten times and has to match the class name at
    /// every occurrence.
    /// </summary>
    public static class P319
    {
        public static double X { get { return new SAPoint("P319").X; } }
        public static double Y { get { return new SAPoint("P319").Y; } }
        public static double Offset { get { return new SAPoint("P319").Offset; } }
        public static double Elevation { get { return new SAPoint("P319").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P319").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P319").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P319").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P319").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P319").IsValid; } }
        /// <summary>
        /// Returns the value SAPoint gives unchanged, with no rounding or sign change here.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P319").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P320". All members read through a new SAPoint, so they never return a value
    /// kept from an earlier call.
    /// </summary>
    public static class P320
    {
        public static double X { get { return new SAPoint("P320").X; } }
        public static double Y { get { return new SAPoint("P320").Y; } }
        public static double Offset { get { return new SAPoint("P320").Offset; } }
        public static double Elevation { get { return new SAPoint("P320").Elevation; } }
        
        /// <summary>
        /// Example: P320.DistanceTo("P307") builds SAPoint("P320") and asks it for the distance to
        /// the point id "P307".
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P320").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P320").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P320").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P320").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P320").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P320").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P321", with the same ten forwarding members.
    /// </summary>
    public static class P321
    {
        public static double X { get { return new SAPoint("P321").X; } }
        public static double Y { get { return new SAPoint("P321").Y; } }
        public static double Offset { get { return new SAPoint("P321").Offset; } }
        public static double Elevation { get { return new SAPoint("P321").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P321").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P321").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P321").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P321").SlopeTo(otherPoint); }
        
        /// <summary>
        /// No member of this class reads IsValid before reading coordinates, so a caller must test
        /// it where that matters.
        /// </summary>
        public static bool IsValid { get { return new SAPoint("P321").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P321").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Wrapper for "P322". Any exception raised while building SAPoint("P322") surfaces from
    /// whichever member was called.
    /// </summary>
    public static class P322
    {
        public static double X { get { return new SAPoint("P322").X; } }
        public static double Y { get { return new SAPoint("P322").Y; } }
        public static double Offset { get { return new SAPoint("P322").Offset; } }
        public static double Elevation { get { return new SAPoint("P322").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P322").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P322").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P322").DistanceTo(otherPoint); }
        /// <summary>
        /// The SAPoint argument may name any point. This overload takes it as an object, while the
        /// string overload takes only its id.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P322").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P322").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P322").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Last wrapper in the group, for "P323". Removing it or adding a class after it leaves the
    /// other classes unchanged; only callers that name it are affected.
    /// </summary>
    public static class P323
    {
        public static double X { get { return new SAPoint("P323").X; } }
        public static double Y { get { return new SAPoint("P323").Y; } }
        public static double Offset { get { return new SAPoint("P323").Offset; } }
        public static double Elevation { get { return new SAPoint("P323").Elevation; } }
        
        public static double DistanceTo(string otherPointId) { return new SAPoint("P323").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P323").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P323").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P323").SlopeTo(otherPoint); }
        
        public static bool IsValid { get { return new SAPoint("P323").IsValid; } }
        /// <summary>
        /// Forwards the surface and returns SAPoint's result directly. Nothing is stored, so
        /// repeated calls build a new SAPoint each time.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P323").DistanceToSurface(surface); }
    }
}
