/*
 * Sixteen static classes, AP868 through AP883, each expose one named point's coordinates and
 * measurements by building a fresh SAPoint from a fixed id string and forwarding the call to it.
 * No class holds state: every property read or method call constructs a new SAPoint, so nothing is
 * cached between calls and this code imposes no call order. The classes differ only in the id
 * literal, which in each class equals the class name. Results, including any exception or invalid
 * value, come straight from SAPoint with no checking, conversion or rounding added here.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>
/// Ten members, each a one-line forward to an SAPoint built with the id AP868. The same shape
/// repeats in every class below, so changing one member's signature needs the same change in all
/// sixteen classes to keep them interchangeable for callers.
/// </summary>
public static class AP868
{
    /// <summary>
    /// X and Y are separate getters, so reading both builds two SAPoint instances. A caller that
    /// wants a matching pair relies on SAPoint resolving the same id to the same values each time.
    /// </summary>
    public static double X => new SAPoint("AP868").X;

    public static double Y => new SAPoint("AP868").Y;

    /// <summary>
    /// Offset and Elevation are returned exactly as SAPoint reports them; this layer applies no
    /// unit change, rounding or default.
    /// </summary>
    public static double Offset => new SAPoint("AP868").Offset;

    public static double Elevation => new SAPoint("AP868").Elevation;

    /// <summary>
    /// The string overload hands the other point's id to SAPoint as given. This class does not
    /// check that the id names an existing point, nor does it trim or normalize it.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP868").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP868").SlopeTo(otherPointId);

    /// <summary>
    /// The SAPoint overload takes a point object the caller already holds, so the target need not
    /// be named by id. A null argument is passed on unchanged to SAPoint.DistanceTo.
    /// </summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP868").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP868").SlopeTo(otherPoint);

    /// <summary>
    /// IsValid is itself a fresh lookup, so a true result does not carry over to a later X or
    /// Elevation read, which constructs another SAPoint.
    /// </summary>
    public static bool IsValid => new SAPoint("AP868").IsValid;

    /// <summary>
    /// The surface argument is forwarded as is, null included; any handling of a missing or empty
    /// surface happens inside SAPoint.DistanceToSurface.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP868").DistanceToSurface(surface);
}

/// <summary>
/// Same forwarding as AP868 with the id AP869. Changing the literal in one member alone would make
/// that member read a different point while the class name still says AP869.
/// </summary>
public static class AP869
{
    public static double X => new SAPoint("AP869").X;

    public static double Y => new SAPoint("AP869").Y;

    public static double Offset => new SAPoint("AP869").Offset;

    public static double Elevation => new SAPoint("AP869").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP869").DistanceTo(otherPointId);

    /// <summary>
    /// AP869 is always the receiver and the argument is always the target, so
    /// AP869.SlopeTo("AP870") and AP870.SlopeTo("AP869") go through SAPoint with the roles swapped.
    /// </summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP869").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP869").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP869").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP869").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP869").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP870; all ten members use that same literal.
/// </summary>
public static class AP870
{
    public static double X => new SAPoint("AP870").X;

    public static double Y => new SAPoint("AP870").Y;

    public static double Offset => new SAPoint("AP870").Offset;

    public static double Elevation => new SAPoint("AP870").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP870").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP870").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP870").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP870").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP870").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP870").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP871. Each access allocates a new SAPoint, so a loop reading
/// these members many times creates one object per read.
/// </summary>
public static class AP871
{
    public static double X => new SAPoint("AP871").X;

    public static double Y => new SAPoint("AP871").Y;

    public static double Offset => new SAPoint("AP871").Offset;

    public static double Elevation => new SAPoint("AP871").Elevation;

    /// <summary>
    /// Passing "AP871" here measures the point against itself through SAPoint; this wrapper does
    /// not treat that case specially.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP871").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP871").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP871").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP871").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP871").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP871").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP872, with the same ten members and the same pass-through
/// behavior as the classes above.
/// </summary>
public static class AP872
{
    public static double X => new SAPoint("AP872").X;

    public static double Y => new SAPoint("AP872").Y;

    public static double Offset => new SAPoint("AP872").Offset;

    public static double Elevation => new SAPoint("AP872").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP872").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP872").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP872").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP872").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP872").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP872").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP873.
/// </summary>
public static class AP873
{
    public static double X => new SAPoint("AP873").X;

    public static double Y => new SAPoint("AP873").Y;

    public static double Offset => new SAPoint("AP873").Offset;

    public static double Elevation => new SAPoint("AP873").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP873").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP873").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP873").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP873").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP873").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP873").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP874. As with every class here, the static members can be called
/// without any setup, since nothing is initialized or stored.
/// </summary>
public static class AP874
{
    public static double X => new SAPoint("AP874").X;

    public static double Y => new SAPoint("AP874").Y;

    public static double Offset => new SAPoint("AP874").Offset;

    public static double Elevation => new SAPoint("AP874").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP874").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP874").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP874").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP874").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP874").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP874").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP875.
/// </summary>
public static class AP875
{
    public static double X => new SAPoint("AP875").X;

    public static double Y => new SAPoint("AP875").Y;

    public static double Offset => new SAPoint("AP875").Offset;

    public static double Elevation => new SAPoint("AP875").Elevation;

    /// <summary>
    /// The string and SAPoint overloads of DistanceTo differ only in how the target is given; both
    /// return SAPoint's double result unchanged.
    /// </summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP875").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP875").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP875").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP875").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP875").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP875").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP876.
/// </summary>
public static class AP876
{
    public static double X => new SAPoint("AP876").X;

    public static double Y => new SAPoint("AP876").Y;

    public static double Offset => new SAPoint("AP876").Offset;

    public static double Elevation => new SAPoint("AP876").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP876").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP876").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP876").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP876").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP876").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP876").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP877. Renaming this class would not change which point it reads;
/// only the literal inside each member decides that.
/// </summary>
public static class AP877
{
    public static double X => new SAPoint("AP877").X;

    public static double Y => new SAPoint("AP877").Y;

    public static double Offset => new SAPoint("AP877").Offset;

    public static double Elevation => new SAPoint("AP877").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP877").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP877").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP877").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP877").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP877").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP877").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP878.
/// </summary>
public static class AP878
{
    public static double X => new SAPoint("AP878").X;

    public static double Y => new SAPoint("AP878").Y;

    public static double Offset => new SAPoint("AP878").Offset;

    public static double Elevation => new SAPoint("AP878").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP878").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP878").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP878").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP878").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP878").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP878").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP879.
/// </summary>
public static class AP879
{
    public static double X => new SAPoint("AP879").X;

    public static double Y => new SAPoint("AP879").Y;

    public static double Offset => new SAPoint("AP879").Offset;

    public static double Elevation => new SAPoint("AP879").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP879").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP879").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP879").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP879").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP879").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP879").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP880. Copying a class to add a new point means replacing the id
/// in all ten members, or some members would silently report another point.
/// </summary>
public static class AP880
{
    public static double X => new SAPoint("AP880").X;

    public static double Y => new SAPoint("AP880").Y;

    public static double Offset => new SAPoint("AP880").Offset;

    public static double Elevation => new SAPoint("AP880").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP880").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP880").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP880").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP880").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP880").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP880").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP881.
/// </summary>
public static class AP881
{
    public static double X => new SAPoint("AP881").X;

    public static double Y => new SAPoint("AP881").Y;

    public static double Offset => new SAPoint("AP881").Offset;

    public static double Elevation => new SAPoint("AP881").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP881").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP881").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP881").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP881").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP881").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP881").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP882.
/// </summary>
public static class AP882
{
    public static double X => new SAPoint("AP882").X;

    public static double Y => new SAPoint("AP882").Y;

    public static double Offset => new SAPoint("AP882").Offset;

    public static double Elevation => new SAPoint("AP882").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP882").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP882").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP882").DistanceTo(otherPoint);

    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP882").SlopeTo(otherPoint);

    public static bool IsValid => new SAPoint("AP882").IsValid;

    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP882").DistanceToSurface(surface);
}

/// <summary>
/// Forwards to the point with id AP883, the last class in this sequence, with the same ten
/// pass-through members.
/// </summary>
public static class AP883
{
    public static double X => new SAPoint("AP883").X;

    public static double Y => new SAPoint("AP883").Y;

    public static double Offset => new SAPoint("AP883").Offset;

    public static double Elevation => new SAPoint("AP883").Elevation;

    public static double DistanceTo(string otherPointId) => new SAPoint("AP883").DistanceTo(otherPointId);

    public static double SlopeTo(string otherPointId) => new SAPoint("AP883").SlopeTo(otherPointId);

    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP883").DistanceTo(otherPoint);

    /// <summary>
    /// As in every class, the SAPoint overload of SlopeTo lets the target be any SAPoint, including
    /// one built for a point that has no wrapper class here.
    /// </summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP883").SlopeTo(otherPoint);

    /// <summary>
    /// A false IsValid does not stop the other members from being called; each of them builds its
    /// own SAPoint regardless.
    /// </summary>
    public static bool IsValid => new SAPoint("AP883").IsValid;

    /// <summary>
    /// The distance is whatever SAPoint.DistanceToSurface computes for this point and the given
    /// surface; no sign, range or fallback value is enforced here.
    /// </summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP883").DistanceToSurface(surface);
}
