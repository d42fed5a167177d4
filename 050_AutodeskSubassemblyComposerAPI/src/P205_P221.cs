/*
 * Gives static, name-based shortcuts to seventeen geometry points, P205 through P221, each exposed
 * as its own static class. Every property or method in these classes builds a new SAPoint from a
 * literal identifier string and forwards to the SAPoint member of the same name, returning its
 * result unchanged. No class holds fields or caches anything, so the classes share no state and
 * need no call order. Each read reports whatever the SAPoint built at that moment reports.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Diagnostics.CodeAnalysis;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Wrapper for the point named "P205". The string passed to every SAPoint constructor in this
    /// class must equal that identifier, because it alone picks which point is read. A mistyped
    /// literal would still compile but would quietly return another point's values.
    /// </summary>
    public static class P205
    {
        /// <summary>
        /// Each getter builds a fresh SAPoint, so reading X and then Y creates two separate
        /// objects. Code that needs both values from one object can construct SAPoint("P205") once
        /// and read them from it.
        /// </summary>
        public static double X { get { return new SAPoint("P205").X; } }
        public static double Y { get { return new SAPoint("P205").Y; } }
        public static double Offset { get { return new SAPoint("P205").Offset; } }
        public static double Elevation { get { return new SAPoint("P205").Elevation; } }
        /// <summary>
        /// The string overload passes the other point's identifier on to SAPoint.DistanceTo. For
        /// example, P205.DistanceTo("P206") measures with P205 as the receiver and P206 as the
        /// argument.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P205").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P205").SlopeTo(otherPointId); }
        /// <summary>
        /// This overload takes an already built SAPoint instead of an identifier. The compiler
        /// picks it when the argument's static type is SAPoint, and picks the string overload for a
        /// string.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P205").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P205").SlopeTo(otherPoint); }
        /// <summary>
        /// IsValid is forwarded like the coordinates. Checking it and then reading X builds two
        /// separate SAPoint objects, one for each access.
        /// </summary>
        public static bool IsValid { get { return new SAPoint("P205").IsValid; } }
        /// <summary>
        /// The surface argument is passed through untouched. The returned value and any handling of
        /// a null surface come entirely from SAPoint.DistanceToSurface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P205").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Same ten forwarding members as P205, bound to "P206"; only the literal differs. Any change
    /// to the member list has to be repeated in all seventeen classes to keep them alike.
    /// </summary>
    public static class P206
    {
        public static double X { get { return new SAPoint("P206").X; } }
        public static double Y { get { return new SAPoint("P206").Y; } }
        public static double Offset { get { return new SAPoint("P206").Offset; } }
        public static double Elevation { get { return new SAPoint("P206").Elevation; } }
        /// <summary>
        /// Because both ends are named, P206.DistanceTo("P205") and P205.DistanceTo("P206") reach
        /// SAPoint.DistanceTo with receiver and argument swapped. Whether the two calls give equal
        /// values is decided inside SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P206").DistanceTo(otherPointId); }
        /// <summary>
        /// SlopeTo keeps the receiver-then-argument order exactly as written. Callers should not
        /// assume that the reversed call returns the same value.
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("P206").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P206").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P206").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P206").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P206").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P207". A static class cannot be instantiated or passed around as a value, so
    /// code that needs this point as an object should construct SAPoint("P207") directly.
    /// </summary>
    public static class P207
    {
        public static double X { get { return new SAPoint("P207").X; } }
        public static double Y { get { return new SAPoint("P207").Y; } }
        public static double Offset { get { return new SAPoint("P207").Offset; } }
        public static double Elevation { get { return new SAPoint("P207").Elevation; } }
        /// <summary>
        /// The identifier argument goes through as given, with no trimming or case change in this
        /// layer. For example, P207.DistanceTo("P208") hands exactly "P208" to SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P207").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P207").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P207").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P207").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P207").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P207").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P208". Its members are getters and methods with no setters, so this class
    /// offers no way to assign coordinates.
    /// </summary>
    public static class P208
    {
        public static double X { get { return new SAPoint("P208").X; } }
        public static double Y { get { return new SAPoint("P208").Y; } }
        /// <summary>
        /// Offset and Elevation are read the same way as X and Y, each through its own new
        /// SAPoint("P208").
        /// </summary>
        public static double Offset { get { return new SAPoint("P208").Offset; } }
        public static double Elevation { get { return new SAPoint("P208").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P208").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P208").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P208").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P208").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P208").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P208").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P209". When a property is read many times, as in a loop, each read runs the
    /// SAPoint constructor again. Building one SAPoint before the loop avoids repeating that work.
    /// </summary>
    public static class P209
    {
        public static double X { get { return new SAPoint("P209").X; } }
        public static double Y { get { return new SAPoint("P209").Y; } }
        public static double Offset { get { return new SAPoint("P209").Offset; } }
        public static double Elevation { get { return new SAPoint("P209").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P209").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P209").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P209").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P209").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P209").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P209").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P210". Adding a new member here means writing a one-line body that constructs
    /// SAPoint("P210") and calls the SAPoint member of the same name, as the existing members do.
    /// </summary>
    public static class P210
    {
        public static double X { get { return new SAPoint("P210").X; } }
        public static double Y { get { return new SAPoint("P210").Y; } }
        public static double Offset { get { return new SAPoint("P210").Offset; } }
        public static double Elevation { get { return new SAPoint("P210").Elevation; } }
        /// <summary>
        /// A return value reaches the caller unchanged. Any exception thrown by the constructor or
        /// by SAPoint.DistanceTo propagates as well, since nothing here catches it.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P210").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P210").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P210").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P210").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P210").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P210").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P211". The class name and the string literal are separate in the code, so
    /// renaming one without the other would split them apart.
    /// </summary>
    public static class P211
    {
        public static double X { get { return new SAPoint("P211").X; } }
        public static double Y { get { return new SAPoint("P211").Y; } }
        public static double Offset { get { return new SAPoint("P211").Offset; } }
        public static double Elevation { get { return new SAPoint("P211").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P211").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P211").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P211").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P211").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P211").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P211").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P212". It offers the same ten members as every other class in this group, so
    /// callers can swap one point class for another without changing the member names they use.
    /// </summary>
    public static class P212
    {
        public static double X { get { return new SAPoint("P212").X; } }
        public static double Y { get { return new SAPoint("P212").Y; } }
        public static double Offset { get { return new SAPoint("P212").Offset; } }
        public static double Elevation { get { return new SAPoint("P212").Elevation; } }
        /// <summary>
        /// The string and SAPoint overloads of DistanceTo differ only in how the other point is
        /// given. For example, P212.DistanceTo("P213") and P212.DistanceTo(new SAPoint("P213"))
        /// both end in a SAPoint.DistanceTo call made on a SAPoint built from "P212".
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("P212").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P212").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P212").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P212").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P212").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P212").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P213", built to the same pattern with its own literal in every member.
    /// </summary>
    public static class P213
    {
        public static double X { get { return new SAPoint("P213").X; } }
        public static double Y { get { return new SAPoint("P213").Y; } }
        public static double Offset { get { return new SAPoint("P213").Offset; } }
        public static double Elevation { get { return new SAPoint("P213").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P213").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P213").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P213").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P213").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P213").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P213").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P214". Because each member constructs its own SAPoint, two calls such as X and
    /// DistanceTo are not tied to one object.
    /// </summary>
    public static class P214
    {
        public static double X { get { return new SAPoint("P214").X; } }
        public static double Y { get { return new SAPoint("P214").Y; } }
        public static double Offset { get { return new SAPoint("P214").Offset; } }
        public static double Elevation { get { return new SAPoint("P214").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P214").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P214").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P214").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P214").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P214").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P214").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P215". Nothing is computed in this layer, so every numeric result, including
    /// its units and sign, comes from SAPoint.
    /// </summary>
    public static class P215
    {
        public static double X { get { return new SAPoint("P215").X; } }
        public static double Y { get { return new SAPoint("P215").Y; } }
        public static double Offset { get { return new SAPoint("P215").Offset; } }
        public static double Elevation { get { return new SAPoint("P215").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P215").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P215").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P215").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P215").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P215").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P215").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P216". Its members keep the same order as in the other classes, which makes it
    /// easier to compare the blocks line by line.
    /// </summary>
    public static class P216
    {
        public static double X { get { return new SAPoint("P216").X; } }
        public static double Y { get { return new SAPoint("P216").Y; } }
        public static double Offset { get { return new SAPoint("P216").Offset; } }
        public static double Elevation { get { return new SAPoint("P216").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P216").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P216").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P216").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P216").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P216").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P216").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P217". The surface argument of DistanceToSurface is the only non-point input
    /// the class accepts.
    /// </summary>
    public static class P217
    {
        public static double X { get { return new SAPoint("P217").X; } }
        public static double Y { get { return new SAPoint("P217").Y; } }
        public static double Offset { get { return new SAPoint("P217").Offset; } }
        public static double Elevation { get { return new SAPoint("P217").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P217").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P217").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P217").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P217").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P217").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P217").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P218". Any of its string-taking methods can name another point in this group or
    /// any other identifier SAPoint accepts.
    /// </summary>
    public static class P218
    {
        public static double X { get { return new SAPoint("P218").X; } }
        public static double Y { get { return new SAPoint("P218").Y; } }
        public static double Offset { get { return new SAPoint("P218").Offset; } }
        public static double Elevation { get { return new SAPoint("P218").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P218").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P218").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P218").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P218").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P218").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P218").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P219". Its behaviour differs from its neighbours only through the identifier
    /// literal.
    /// </summary>
    public static class P219
    {
        public static double X { get { return new SAPoint("P219").X; } }
        public static double Y { get { return new SAPoint("P219").Y; } }
        public static double Offset { get { return new SAPoint("P219").Offset; } }
        public static double Elevation { get { return new SAPoint("P219").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P219").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P219").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P219").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P219").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P219").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P219").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P220". Like the others, it keeps no reference to the SAPoint objects it builds
    /// once a call returns.
    /// </summary>
    public static class P220
    {
        public static double X { get { return new SAPoint("P220").X; } }
        public static double Y { get { return new SAPoint("P220").Y; } }
        public static double Offset { get { return new SAPoint("P220").Offset; } }
        public static double Elevation { get { return new SAPoint("P220").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P220").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P220").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P220").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P220").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P220").IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P220").DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wrapper for "P221", the last class in the group. Its literal must stay "P221" in all ten
    /// members, matching the class name.
    /// </summary>
    public static class P221
    {
        public static double X { get { return new SAPoint("P221").X; } }
        public static double Y { get { return new SAPoint("P221").Y; } }
        public static double Offset { get { return new SAPoint("P221").Offset; } }
        public static double Elevation { get { return new SAPoint("P221").Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint("P221").DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint("P221").SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("P221").DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("P221").SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint("P221").IsValid; } }
        /// <summary>
        /// DistanceToSurface is the only member whose argument is a SurfaceTarget rather than a
        /// point or an identifier, and it forwards that argument as is.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("P221").DistanceToSurface(surface); }
    }
}
