/*
 * Gives static, per-point access to sixteen points, AP788 through AP803, each reached through a
 * class whose string id equals its class name. Every member builds a new SAPoint from that fixed
 * id on each call and passes the read or call to it unchanged. None of the classes has fields, so
 * nothing is cached between accesses. Coordinates, validity, distance, slope and surface queries
 * all flow through SAPoint. The classes differ only in the id literal, so changing an id means
 * editing all ten members of that class.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Wrapper for the id "AP788". The literal is repeated in all ten members, so renaming the
    /// class leaves the id unchanged, and changing the id means editing every member.
    /// </summary>
    public static class AP788
    {
        /// <summary>
        /// Each read of X builds a fresh SAPoint, so reading X and then Y builds two. A caller
        /// needing several values at once can construct one SAPoint("AP788") and read them all from
        /// it.
        /// </summary>
        public static double X => new SAPoint("AP788").X;
        public static double Y => new SAPoint("AP788").Y;
        public static double Offset => new SAPoint("AP788").Offset;
        public static double Elevation => new SAPoint("AP788").Elevation;
        /// <summary>
        /// The string and SAPoint overloads are chosen at compile time by argument type. A bare
        /// null literal matches both and fails to compile as ambiguous, so a typed null is needed
        /// to pick one.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP788").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP788").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP788").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP788").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP788").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP788").DistanceToSurface(surface);
    }
    /// <summary>
    /// Same shape as AP788 with the id "AP789". Adding a member to this class alone would make its
    /// surface differ from the others in this file.
    /// </summary>
    public static class AP789
    {
        public static double X => new SAPoint("AP789").X;
        public static double Y => new SAPoint("AP789").Y;
        public static double Offset => new SAPoint("AP789").Offset;
        public static double Elevation => new SAPoint("AP789").Elevation;
        /// <summary>
        /// Example: AP789.DistanceTo("AP790") constructs SAPoint("AP789") and passes "AP790"
        /// through untouched. Resolving the other id and measuring is left entirely to SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP789").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP789").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP789").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP789").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP789").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP789").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP790", built from the same ten forwarding members as every other class
    /// here.
    /// </summary>
    public static class AP790
    {
        public static double X => new SAPoint("AP790").X;
        public static double Y => new SAPoint("AP790").Y;
        /// <summary>
        /// Offset and Elevation go straight to the same-named SAPoint properties with no conversion
        /// or rounding, so any unit or sign convention is the one SAPoint applies.
        /// </summary>
        public static double Offset => new SAPoint("AP790").Offset;
        public static double Elevation => new SAPoint("AP790").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP790").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP790").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP790").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP790").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is a property re-evaluated through a new SAPoint on each read. Checking it and
        /// then reading X makes two separate constructions.
        /// </summary>
        public static bool IsValid => new SAPoint("AP790").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP790").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP791".
    /// </summary>
    public static class AP791
    {
        public static double X => new SAPoint("AP791").X;
        public static double Y => new SAPoint("AP791").Y;
        public static double Offset => new SAPoint("AP791").Offset;
        public static double Elevation => new SAPoint("AP791").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP791").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP791").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP791").DistanceTo(otherPoint);
        /// <summary>
        /// This overload receives an already built point and hands the reference on as given. How a
        /// null argument is treated is decided by SAPoint.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP791").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP791").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP791").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP792".
    /// </summary>
    public static class AP792
    {
        public static double X => new SAPoint("AP792").X;
        public static double Y => new SAPoint("AP792").Y;
        public static double Offset => new SAPoint("AP792").Offset;
        public static double Elevation => new SAPoint("AP792").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP792").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP792").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP792").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP792").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP792").IsValid;
        /// <summary>
        /// Passes the SurfaceTarget on unchanged and adds no check of its own on the surface
        /// argument, so a missing or null target is handled however SAPoint.DistanceToSurface
        /// handles it.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP792").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP793". Like its neighbours it is static and has no fields, so it needs
    /// no setup and carries nothing between calls.
    /// </summary>
    public static class AP793
    {
        public static double X => new SAPoint("AP793").X;
        public static double Y => new SAPoint("AP793").Y;
        public static double Offset => new SAPoint("AP793").Offset;
        public static double Elevation => new SAPoint("AP793").Elevation;
        /// <summary>
        /// The receiver is this class's fixed point and the argument names the other end. So
        /// AP793.SlopeTo("AP794") and AP794.SlopeTo("AP793") send the same two ids in swapped
        /// roles.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP793").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP793").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP793").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP793").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP793").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP793").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP794". Members are expression-bodied, so each property is a getter
    /// computed on demand rather than a stored value.
    /// </summary>
    public static class AP794
    {
        public static double X => new SAPoint("AP794").X;
        public static double Y => new SAPoint("AP794").Y;
        public static double Offset => new SAPoint("AP794").Offset;
        public static double Elevation => new SAPoint("AP794").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP794").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP794").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP794").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP794").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP794").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP794").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP795". The id string and the class name are kept equal by hand, because
    /// nothing in the code ties them together.
    /// </summary>
    public static class AP795
    {
        public static double X => new SAPoint("AP795").X;
        public static double Y => new SAPoint("AP795").Y;
        public static double Offset => new SAPoint("AP795").Offset;
        public static double Elevation => new SAPoint("AP795").Elevation;
        /// <summary>
        /// Passing this class's own id, as in AP795.DistanceTo("AP795"), goes through SAPoint like
        /// any other id, because the wrapper has no special case for it.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP795").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP795").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP795").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP795").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP795").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP795").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP796". Being a static class, it cannot be instantiated or passed as a
    /// value, so code needing a point object uses SAPoint with this id directly.
    /// </summary>
    public static class AP796
    {
        public static double X => new SAPoint("AP796").X;
        public static double Y => new SAPoint("AP796").Y;
        public static double Offset => new SAPoint("AP796").Offset;
        public static double Elevation => new SAPoint("AP796").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP796").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP796").SlopeTo(otherPointId);
        /// <summary>
        /// To pass this point to another class's SAPoint overload, construct new SAPoint("AP796")
        /// at the call site, since the static class itself cannot be the argument.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP796").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP796").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP796").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP796").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP797". Its ten members match those of every other class in this file
    /// one for one.
    /// </summary>
    public static class AP797
    {
        public static double X => new SAPoint("AP797").X;
        public static double Y => new SAPoint("AP797").Y;
        public static double Offset => new SAPoint("AP797").Offset;
        public static double Elevation => new SAPoint("AP797").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP797").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP797").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP797").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP797").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid does not guard the other members: X or DistanceTo can be read whether it is true
        /// or false, and what they return then comes from SAPoint.
        /// </summary>
        public static bool IsValid => new SAPoint("AP797").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP797").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP798".
    /// </summary>
    public static class AP798
    {
        public static double X => new SAPoint("AP798").X;
        public static double Y => new SAPoint("AP798").Y;
        public static double Offset => new SAPoint("AP798").Offset;
        public static double Elevation => new SAPoint("AP798").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP798").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP798").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP798").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP798").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP798").IsValid;
        /// <summary>
        /// For example, AP798.DistanceToSurface(s) evaluates new
        /// SAPoint("AP798").DistanceToSurface(s) and returns that double with no change of sign or
        /// scale.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP798").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP799".
    /// </summary>
    public static class AP799
    {
        public static double X => new SAPoint("AP799").X;
        public static double Y => new SAPoint("AP799").Y;
        public static double Offset => new SAPoint("AP799").Offset;
        public static double Elevation => new SAPoint("AP799").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP799").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP799").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP799").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP799").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP799").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP799").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP800". The numbering crosses a hundred here, but ids are plain strings,
    /// so no numeric ordering or arithmetic on them is involved.
    /// </summary>
    public static class AP800
    {
        public static double X => new SAPoint("AP800").X;
        public static double Y => new SAPoint("AP800").Y;
        public static double Offset => new SAPoint("AP800").Offset;
        public static double Elevation => new SAPoint("AP800").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP800").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP800").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP800").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP800").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP800").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP800").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP801".
    /// </summary>
    public static class AP801
    {
        public static double X => new SAPoint("AP801").X;
        public static double Y => new SAPoint("AP801").Y;
        public static double Offset => new SAPoint("AP801").Offset;
        public static double Elevation => new SAPoint("AP801").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP801").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP801").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP801").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP801").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP801").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP801").DistanceToSurface(surface);
    }
    /// <summary>
    /// Wrapper for the id "AP802".
    /// </summary>
    public static class AP802
    {
        public static double X => new SAPoint("AP802").X;
        public static double Y => new SAPoint("AP802").Y;
        public static double Offset => new SAPoint("AP802").Offset;
        public static double Elevation => new SAPoint("AP802").Elevation;
        /// <summary>
        /// The string argument is not checked against this file's ids, so any id text reaches
        /// SAPoint as written, including ids of points defined elsewhere.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP802").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP802").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP802").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP802").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP802").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP802").DistanceToSurface(surface);
    }
    /// <summary>
    /// Last wrapper, for the id "AP803", following the same construct-and-forward pattern in all
    /// ten members.
    /// </summary>
    public static class AP803
    {
        public static double X => new SAPoint("AP803").X;
        public static double Y => new SAPoint("AP803").Y;
        public static double Offset => new SAPoint("AP803").Offset;
        public static double Elevation => new SAPoint("AP803").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP803").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP803").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP803").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP803").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP803").IsValid;
        /// <summary>
        /// Like the other nine members of this class, this surface query returns SAPoint's result
        /// unmodified.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP803").DistanceToSurface(surface);
    }
}
