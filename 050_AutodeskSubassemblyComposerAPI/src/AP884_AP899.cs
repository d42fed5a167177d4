/*
 * Provides sixteen public static classes, AP884 through AP899, each standing for one point id and
 * forwarding every query to a SAPoint built from that id. Each member constructs a new SAPoint
 * from its class's literal id on every call, then returns the same-named member of that object, so
 * the classes hold no fields and share no state. A read of X followed by a read of Y therefore
 * goes through two separate SAPoint objects, and each reflects whatever the id resolves to at that
 * moment. The string and SAPoint overloads differ only in what they pass on as the other point.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The literal "AP884" in each of the ten members is the only thing that ties this class to its
    /// point. If a copied block keeps one old literal, that member silently reads a different
    /// point.
    /// </summary>
    public static class AP884
    {
        /// <summary>
        /// A new SAPoint is built for this single read and dropped once X is returned; no instance
        /// survives between property reads.
        /// </summary>
        static public double X { get { var point = new SAPoint("AP884"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP884"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP884"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP884"); return point.Elevation; } }
        /// <summary>
        /// This class's point is the receiver, and otherPointId is passed on unchanged as its
        /// argument. The wrapper adds no null, empty or lookup check of its own.
        /// </summary>
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP884"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP884"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP884"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP884"); return point.SlopeTo(otherPoint); }
        /// <summary>
        /// IsValid is only forwarded, and no other member here consults it. Code that needs a valid
        /// point must read IsValid before X, Y or the distance queries.
        /// </summary>
        static public bool IsValid { get { var point = new SAPoint("AP884"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP884"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Has the same ten members as AP884, each fixed to the id "AP885". Any member added to one
    /// class has to be added to all sixteen, each with its own literal, to keep the set uniform.
    /// </summary>
    public static class AP885
    {
        static public double X { get { var point = new SAPoint("AP885"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP885"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP885"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP885"); return point.Elevation; } }
        /// <summary>
        /// AP885.DistanceTo("AP886") and AP886.DistanceTo("AP885") call DistanceTo on different
        /// receivers. Whether the two results agree is decided inside SAPoint, not by this wrapper.
        /// </summary>
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP885"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP885"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP885"); return point.DistanceTo(otherPoint); }
        /// <summary>
        /// The receiver is always this class's point, so swapping which class is called and which
        /// id is passed swaps the roles the two points play in SAPoint.SlopeTo.
        /// </summary>
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP885"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP885"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP885"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Forwards to SAPoint("AP886"). Like the rest it has no constructor or fields, so it needs no
    /// initializing before use.
    /// </summary>
    public static class AP886
    {
        static public double X { get { var point = new SAPoint("AP886"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP886"); return point.Y; } }
        /// <summary>
        /// Offset is read from its own fresh SAPoint, separate from the objects used for X or
        /// Elevation.
        /// </summary>
        static public double Offset { get { var point = new SAPoint("AP886"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP886"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP886"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP886"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP886"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP886"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP886"); return point.IsValid; } }
        /// <summary>
        /// The SurfaceTarget argument is passed on as given; a null surface reaches
        /// SAPoint.DistanceToSurface without any check here.
        /// </summary>
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP886"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Each of the ten members constructs its own SAPoint, so reading all four coordinates of AP887
    /// constructs four objects.
    /// </summary>
    public static class AP887
    {
        static public double X { get { var point = new SAPoint("AP887"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP887"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP887"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP887"); return point.Elevation; } }
        /// <summary>
        /// This overload lets a caller name the other point by id, while the overload below takes
        /// an object that is already built; each goes to the matching SAPoint overload.
        /// </summary>
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP887"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP887"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP887"); return point.DistanceTo(otherPoint); }
        /// <summary>
        /// Overload resolution picks this method for a SAPoint argument and the one above for a
        /// string. A bare null literal argument is ambiguous between the two and fails to compile.
        /// </summary>
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP887"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP887"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP887"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Maps to id "AP888"; the class name and the literal agree, and callers writing AP888.X depend
    /// on that match.
    /// </summary>
    public static class AP888
    {
        /// <summary>
        /// X and Y are returned exactly as SAPoint reports them; this layer applies no unit
        /// conversion or rounding.
        /// </summary>
        static public double X { get { var point = new SAPoint("AP888"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP888"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP888"); return point.Offset; } }
        /// <summary>
        /// Offset and Elevation read in two calls come from two SAPoint objects created one after
        /// the other.
        /// </summary>
        static public double Elevation { get { var point = new SAPoint("AP888"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP888"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP888"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP888"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP888"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP888"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP888"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Keeps the same member order as its neighbours, so comparing blocks line by line exposes any
    /// literal that was not updated.
    /// </summary>
    public static class AP889
    {
        static public double X { get { var point = new SAPoint("AP889"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP889"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP889"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP889"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP889"); return point.DistanceTo(otherPointId); }
        /// <summary>
        /// The slope is returned as SAPoint computes it; nothing here clamps it or changes its
        /// sign.
        /// </summary>
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP889"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP889"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP889"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP889"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP889"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Like all sixteen classes here, it is public, so code outside the assembly can use AP890
    /// directly. Classes declared without a modifier stay internal.
    /// </summary>
    public static class AP890
    {
        static public double X { get { var point = new SAPoint("AP890"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP890"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP890"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP890"); return point.Elevation; } }
        /// <summary>
        /// Example: AP890.DistanceTo("AP891") builds SAPoint("AP890") and returns its
        /// DistanceTo("AP891").
        /// </summary>
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP890"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP890"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP890"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP890"); return point.SlopeTo(otherPoint); }
        /// <summary>
        /// IsValid builds one SAPoint and reports its flag, while a later X read builds another
        /// object. The check and the read therefore do not come from the same instance.
        /// </summary>
        static public bool IsValid { get { var point = new SAPoint("AP890"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP890"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wraps "AP891" with no caching. If the underlying point changes between two calls, each call
    /// sees the value current at that time.
    /// </summary>
    public static class AP891
    {
        static public double X { get { var point = new SAPoint("AP891"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP891"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP891"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP891"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP891"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP891"); return point.SlopeTo(otherPointId); }
        /// <summary>
        /// The otherPoint object is passed on as given; this wrapper neither copies nor inspects
        /// it.
        /// </summary>
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP891"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP891"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP891"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP891"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Forwards queries for "AP892"; all ten members follow the same build-then-delegate pattern.
    /// </summary>
    public static class AP892
    {
        static public double X { get { var point = new SAPoint("AP892"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP892"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP892"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP892"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP892"); return point.DistanceTo(otherPointId); }
        /// <summary>
        /// The argument is a plain string, so a mistyped id reaches SAPoint.SlopeTo unchanged. This
        /// wrapper cannot tell a known id from an unknown one.
        /// </summary>
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP892"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP892"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP892"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP892"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP892"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Fixed to "AP893". No member takes the id as a parameter, so this class cannot be pointed at
    /// another id at run time.
    /// </summary>
    public static class AP893
    {
        static public double X { get { var point = new SAPoint("AP893"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP893"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP893"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP893"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP893"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP893"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP893"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP893"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP893"); return point.IsValid; } }
        /// <summary>
        /// Calls SAPoint.DistanceToSurface with this class's point as receiver and returns the
        /// double unaltered.
        /// </summary>
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP893"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Has the same shape as AP893, with the id "AP894".
    /// </summary>
    public static class AP894
    {
        static public double X { get { var point = new SAPoint("AP894"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP894"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP894"); return point.Offset; } }
        /// <summary>
        /// No try/catch surrounds the call. If the point cannot be resolved, the outcome is
        /// whatever SAPoint does, and no default value is supplied here.
        /// </summary>
        static public double Elevation { get { var point = new SAPoint("AP894"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP894"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP894"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP894"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP894"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP894"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP894"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Holds no logic of its own for "AP895": each member only constructs a SAPoint and reads or
    /// calls one of its members.
    /// </summary>
    public static class AP895
    {
        static public double X { get { var point = new SAPoint("AP895"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP895"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP895"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP895"); return point.Elevation; } }
        /// <summary>
        /// Any exception thrown while constructing SAPoint or computing the distance propagates to
        /// the caller, because nothing here catches it.
        /// </summary>
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP895"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP895"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP895"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP895"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP895"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP895"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Bound to "AP896". Renaming the class requires changing the literal too, because the id comes
    /// from the string, not from the class name.
    /// </summary>
    public static class AP896
    {
        static public double X { get { var point = new SAPoint("AP896"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP896"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP896"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP896"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP896"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP896"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP896"); return point.DistanceTo(otherPoint); }
        /// <summary>
        /// Mirrors the string SlopeTo above, but the other point is supplied as an object rather
        /// than as an id.
        /// </summary>
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP896"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP896"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP896"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Wraps "AP897". Because this is a static class, callers never create an instance of AP897.
    /// </summary>
    public static class AP897
    {
        static public double X { get { var point = new SAPoint("AP897"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP897"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP897"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP897"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP897"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP897"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP897"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP897"); return point.SlopeTo(otherPoint); }
        /// <summary>
        /// IsValid reports the state of a SAPoint built just for this call; it does not mark the
        /// class or affect later members.
        /// </summary>
        static public bool IsValid { get { var point = new SAPoint("AP897"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP897"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Stands for the id "AP898" and follows the same ten-member layout.
    /// </summary>
    public static class AP898
    {
        static public double X { get { var point = new SAPoint("AP898"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP898"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP898"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP898"); return point.Elevation; } }
        /// <summary>
        /// The id string is forwarded verbatim, including case and whitespace; nothing here trims
        /// or normalises it.
        /// </summary>
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP898"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP898"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP898"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP898"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP898"); return point.IsValid; } }
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP898"); return point.DistanceToSurface(surface); }
    }
    /// <summary>
    /// Last class of the run, fixed to "AP899". Its members mirror AP884 exactly apart from the
    /// literal.
    /// </summary>
    public static class AP899
    {
        static public double X { get { var point = new SAPoint("AP899"); return point.X; } }
        static public double Y { get { var point = new SAPoint("AP899"); return point.Y; } }
        static public double Offset { get { var point = new SAPoint("AP899"); return point.Offset; } }
        static public double Elevation { get { var point = new SAPoint("AP899"); return point.Elevation; } }
        static public double DistanceTo(string otherPointId) { var point = new SAPoint("AP899"); return point.DistanceTo(otherPointId); }
        static public double SlopeTo(string otherPointId) { var point = new SAPoint("AP899"); return point.SlopeTo(otherPointId); }
        static public double DistanceTo(SAPoint otherPoint) { var point = new SAPoint("AP899"); return point.DistanceTo(otherPoint); }
        static public double SlopeTo(SAPoint otherPoint) { var point = new SAPoint("AP899"); return point.SlopeTo(otherPoint); }
        static public bool IsValid { get { var point = new SAPoint("AP899"); return point.IsValid; } }
        /// <summary>
        /// As in every class here, the surface query builds its own SAPoint, so it can be called
        /// without first reading X, Y or IsValid.
        /// </summary>
        static public double DistanceToSurface(SurfaceTarget surface) { var point = new SAPoint("AP899"); return point.DistanceToSurface(surface); }
    }
}
