/*
 * Sixteen static classes, AP4 through AP19, each give callers a fixed handle on one named point.
 * Every member builds a new SAPoint from its own class name and returns that object's property or
 * method result. No class has a field, so nothing is cached or shared between calls, and any state
 * lives behind SAPoint. The ten members are the same in every class and differ only in the text
 * that nameof produces from the class name. No member has to be called before another.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// nameof(AP4) is a compile-time constant equal to the text AP4, so renaming the class also
    /// changes which point every member hands to SAPoint. Callers write AP4.X directly, since a
    /// static class cannot be created or inherited from.
    /// </summary>
    public static class AP4
    {
        /// <summary>
        /// Each read builds its own SAPoint, so X and then Y come from two separate objects. If
        /// SAPoint can return different values for one name between reads, the pair may not match.
        /// </summary>
        public static double X { get { return new SAPoint(nameof(AP4)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP4)).Y; } }
        /// <summary>
        /// Offset and Elevation follow the same one-object-per-read rule as X and Y, with no shared
        /// snapshot between them.
        /// </summary>
        public static double Offset { get { return new SAPoint(nameof(AP4)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP4)).Elevation; } }
        /// <summary>
        /// The id string is passed through unchanged. A null or empty id reaches SAPoint as-is, so
        /// any check or exception comes from there, not from AP4.
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP4)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP4)).SlopeTo(otherPointId); }
        /// <summary>
        /// A bare null literal passed to DistanceTo or SlopeTo does not compile, because both the
        /// string and the SAPoint overloads accept it. Writing (string)null or (SAPoint)null picks
        /// one.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP4)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP4)).SlopeTo(otherPoint); }
        /// <summary>
        /// IsValid also builds a fresh SAPoint, so a true result is not tied to the object that a
        /// later X or Elevation read constructs.
        /// </summary>
        public static bool IsValid { get { return new SAPoint(nameof(AP4)).IsValid; } }
        /// <summary>
        /// The surface argument goes to SAPoint untouched, so SAPoint alone decides what happens
        /// when it is null.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP4)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// Every nameof inside this class must name AP5. A copied nameof(AP4) left here would still
    /// compile, because AP4 exists, and would read AP4's point with no warning.
    /// </summary>
    public static class AP5
    {
        /// <summary>
        /// Reading X several times in one expression costs one SAPoint construction per read.
        /// Holding the value in a local variable keeps it to one.
        /// </summary>
        public static double X { get { return new SAPoint(nameof(AP5)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP5)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP5)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP5)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP5)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP5)).SlopeTo(otherPointId); }
        /// <summary>
        /// This overload accepts an SAPoint the caller already built, such as new
        /// SAPoint(nameof(AP6)), instead of its id text. Each form forwards to the SAPoint overload
        /// with the matching parameter type.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP5)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP5)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP5)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP5)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// No member reuses a point across calls. AP6.DistanceTo("AP7") builds one SAPoint for AP6 and
    /// forwards the text AP7 unchanged.
    /// </summary>
    public static class AP6
    {
        public static double X { get { return new SAPoint(nameof(AP6)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP6)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP6)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP6)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP6)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP6)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP6)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP6)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP6)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP6)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// The classes have no fields and no static constructors, so there is no initialization order
    /// to respect. Using AP7 before or after AP6 takes the same path.
    /// </summary>
    public static class AP7
    {
        public static double X { get { return new SAPoint(nameof(AP7)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP7)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP7)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP7)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP7)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP7)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP7)).DistanceTo(otherPoint); }
        /// <summary>
        /// SlopeTo and DistanceTo on the same other point each build their own SAPoint for AP7, so
        /// asking for both costs two constructions.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP7)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP7)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP7)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// Every member returns double except IsValid, which returns bool. No member catches
    /// exceptions, so anything SAPoint throws reaches the caller directly.
    /// </summary>
    public static class AP8
    {
        public static double X { get { return new SAPoint(nameof(AP8)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP8)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP8)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP8)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP8)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP8)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP8)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP8)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP8)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP8)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// The properties have getters only. Their values can change only through what SAPoint returns
    /// for the name AP9, never by assignment through this class.
    /// </summary>
    public static class AP9
    {
        public static double X { get { return new SAPoint(nameof(AP9)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP9)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP9)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP9)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP9)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP9)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP9)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP9)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP9)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP9)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// nameof gives the four-character text AP10 for this two-digit name. SAPoint receives exactly
    /// that string, with no padding and no numeric form.
    /// </summary>
    public static class AP10
    {
        public static double X { get { return new SAPoint(nameof(AP10)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP10)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP10)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP10)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP10)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP10)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP10)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP10)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP10)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP10)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// AP11.SlopeTo and AP11.DistanceTo called with the same id build two SAPoint objects for AP11,
    /// one per call.
    /// </summary>
    public static class AP11
    {
        public static double X { get { return new SAPoint(nameof(AP11)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP11)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP11)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP11)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP11)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP11)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP11)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP11)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP11)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP11)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// DistanceTo and SlopeTo each have a string and an SAPoint overload. DistanceToSurface has
    /// only one form, which takes a SurfaceTarget.
    /// </summary>
    public static class AP12
    {
        public static double X { get { return new SAPoint(nameof(AP12)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP12)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP12)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP12)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP12)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP12)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP12)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP12)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP12)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP12)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// These members use no static field of their own, so calls on AP13 from several threads share
    /// nothing in this class. Any sharing happens inside SAPoint.
    /// </summary>
    public static class AP13
    {
        public static double X { get { return new SAPoint(nameof(AP13)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP13)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP13)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP13)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP13)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP13)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP13)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP13)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP13)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP13)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// Every class exposes the same ten members, so a caller can switch points by changing only the
    /// class name, for example from AP14.Elevation to AP15.Elevation. Removing or renaming a member
    /// in one class breaks that.
    /// </summary>
    public static class AP14
    {
        public static double X { get { return new SAPoint(nameof(AP14)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP14)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP14)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP14)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP14)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP14)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP14)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP14)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP14)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP14)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// Like every class here, AP15 gives a point's values no meaning of its own. Each result is
    /// whatever SAPoint computes for the name AP15.
    /// </summary>
    public static class AP15
    {
        public static double X { get { return new SAPoint(nameof(AP15)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP15)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP15)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP15)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP15)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP15)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP15)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP15)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP15)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP15)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// Adding a point after AP19 means copying one class, renaming it, and changing each nameof to
    /// the new class. The members carry no logic specific to one class.
    /// </summary>
    public static class AP16
    {
        public static double X { get { return new SAPoint(nameof(AP16)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP16)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP16)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP16)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP16)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP16)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP16)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP16)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP16)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP16)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// There are ten members with ten nameof uses, and each must say AP17. A partial edit that
    /// leaves one nameof pointing at another class would mix two points in one class.
    /// </summary>
    public static class AP17
    {
        public static double X { get { return new SAPoint(nameof(AP17)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP17)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP17)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP17)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP17)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP17)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP17)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP17)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP17)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP17)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// Passing AP18's own id to DistanceTo or SlopeTo builds two SAPoint objects for the same name.
    /// The result is whatever SAPoint gives for a point against itself.
    /// </summary>
    public static class AP18
    {
        public static double X { get { return new SAPoint(nameof(AP18)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP18)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP18)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP18)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP18)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP18)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP18)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP18)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP18)).IsValid; } }
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP18)).DistanceToSurface(surface); }
    }

    /// <summary>
    /// AP19 is the last class in the series. It has the same ten-member shape and passes the text
    /// AP19 as the point name.
    /// </summary>
    public static class AP19
    {
        public static double X { get { return new SAPoint(nameof(AP19)).X; } }
        public static double Y { get { return new SAPoint(nameof(AP19)).Y; } }
        public static double Offset { get { return new SAPoint(nameof(AP19)).Offset; } }
        public static double Elevation { get { return new SAPoint(nameof(AP19)).Elevation; } }
        public static double DistanceTo(string otherPointId) { return new SAPoint(nameof(AP19)).DistanceTo(otherPointId); }
        public static double SlopeTo(string otherPointId) { return new SAPoint(nameof(AP19)).SlopeTo(otherPointId); }
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint(nameof(AP19)).DistanceTo(otherPoint); }
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint(nameof(AP19)).SlopeTo(otherPoint); }
        public static bool IsValid { get { return new SAPoint(nameof(AP19)).IsValid; } }
        /// <summary>
        /// DistanceToSurface, like every other member, builds a new SAPoint for each call, and here
        /// that point is AP19.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint(nameof(AP19)).DistanceToSurface(surface); }
    }
}
