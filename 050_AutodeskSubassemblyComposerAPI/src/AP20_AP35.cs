/*
 * Gives the point ids AP20 through AP35 one static class each, so a caller can write
 * AP27.Elevation instead of building the point itself. Each class has ten members, and each member
 * constructs a new SAPoint from that class's literal id and returns the matching member of that
 * instance unchanged. None of the classes has fields or caches anything, so each access sees
 * whatever the SAPoint constructor and member see at that moment. No order of calls between
 * members is needed. The classes differ only in their names and id strings.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// A static class cannot be instantiated or passed as a value. A caller who needs an SAPoint
    /// object for this id has to construct SAPoint with "AP20" itself, as every member here does.
    /// </summary>
    public static class AP20
    {
        /// <summary>
        /// This property is get-only and expression-bodied, so each read runs the constructor
        /// again. Reading X and then Y therefore uses two separate SAPoint instances.
        /// </summary>
        public static double X => new SAPoint("AP20").X;
        public static double Y => new SAPoint("AP20").Y;
        public static double Offset => new SAPoint("AP20").Offset;
        public static double Elevation => new SAPoint("AP20").Elevation;
        /// <summary>
        /// Takes the other point by its id string. When the argument's static type is SAPoint, the
        /// compiler chooses the overload below instead.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP20").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP20").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP20").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP20").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid comes from its own new instance. Testing it and then reading Elevation through
        /// this class means two constructions, and the check is not tied to the later read.
        /// </summary>
        public static bool IsValid => new SAPoint("AP20").IsValid;
        /// <summary>
        /// The surface argument is passed straight through without any check. Whatever
        /// SAPoint.DistanceToSurface does with it, including with null, applies here unchanged.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP20").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Has the same ten forwards as AP20. Every literal inside must read "AP21": one mismatched
    /// literal would make that member answer for another point while the class name still says
    /// AP21.
    /// </summary>
    public static class AP21
    {
        public static double X => new SAPoint("AP21").X;
        public static double Y => new SAPoint("AP21").Y;
        public static double Offset => new SAPoint("AP21").Offset;
        public static double Elevation => new SAPoint("AP21").Elevation;
        /// <summary>
        /// Example: AP21.DistanceTo("AP25") builds SAPoint("AP21") and asks that instance for its
        /// distance to the id "AP25". The class being called supplies the point the call starts
        /// from.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP21").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP21").SlopeTo(otherPointId);
        /// <summary>
        /// Here the other point is any SAPoint the caller already holds, including one built with
        /// an id outside AP20 to AP35.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP21").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP21").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP21").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP21").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Each class sits in its own block of the same namespace. Reopening it puts all sixteen
    /// classes side by side in one namespace, so their names must stay distinct.
    /// </summary>
    public static class AP22
    {
        public static double X => new SAPoint("AP22").X;
        public static double Y => new SAPoint("AP22").Y;
        public static double Offset => new SAPoint("AP22").Offset;
        public static double Elevation => new SAPoint("AP22").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP22").DistanceTo(otherPointId);
        /// <summary>
        /// The slope is delegated as a whole, with no rounding, unit change or sign handling added.
        /// The result matches calling SlopeTo on an SAPoint made with "AP22".
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP22").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP22").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP22").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP22").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP22").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The class holds no state, so concurrent callers share nothing through it. Whatever sharing
    /// exists happens inside SAPoint.
    /// </summary>
    public static class AP23
    {
        public static double X => new SAPoint("AP23").X;
        public static double Y => new SAPoint("AP23").Y;
        public static double Offset => new SAPoint("AP23").Offset;
        public static double Elevation => new SAPoint("AP23").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP23").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP23").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP23").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP23").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP23").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP23").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// To add another point id, copy a class like this one and change the class name and all ten
    /// literals together.
    /// </summary>
    public static class AP24
    {
        public static double X => new SAPoint("AP24").X;
        public static double Y => new SAPoint("AP24").Y;
        public static double Offset => new SAPoint("AP24").Offset;
        public static double Elevation => new SAPoint("AP24").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP24").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP24").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP24").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP24").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP24").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP24").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The id is fixed at compile time. Nothing in this class lets a caller target a different id
    /// at run time.
    /// </summary>
    public static class AP25
    {
        public static double X => new SAPoint("AP25").X;
        public static double Y => new SAPoint("AP25").Y;
        public static double Offset => new SAPoint("AP25").Offset;
        public static double Elevation => new SAPoint("AP25").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP25").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP25").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP25").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP25").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP25").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP25").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// DistanceTo and SlopeTo each come as a pair of overloads, one taking an id string and one
    /// taking an SAPoint. Both forward in the same way.
    /// </summary>
    public static class AP26
    {
        public static double X => new SAPoint("AP26").X;
        public static double Y => new SAPoint("AP26").Y;
        public static double Offset => new SAPoint("AP26").Offset;
        public static double Elevation => new SAPoint("AP26").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP26").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP26").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP26").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP26").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP26").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP26").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    public static class AP27
    {
        /// <summary>
        /// AP27.X evaluates as new SAPoint("AP27").X. The temporary instance becomes unreachable as
        /// soon as the value is returned.
        /// </summary>
        public static double X => new SAPoint("AP27").X;
        public static double Y => new SAPoint("AP27").Y;
        public static double Offset => new SAPoint("AP27").Offset;
        public static double Elevation => new SAPoint("AP27").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP27").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP27").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP27").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP27").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP27").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP27").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// AP28.DistanceTo("AP28") compiles and asks a point for its distance to its own id. The result
    /// is whatever SAPoint returns in that case.
    /// </summary>
    public static class AP28
    {
        public static double X => new SAPoint("AP28").X;
        public static double Y => new SAPoint("AP28").Y;
        public static double Offset => new SAPoint("AP28").Offset;
        public static double Elevation => new SAPoint("AP28").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP28").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP28").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP28").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP28").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP28").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP28").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The members have no try or catch. They fail or succeed exactly as the SAPoint constructor
    /// and the forwarded member do.
    /// </summary>
    public static class AP29
    {
        public static double X => new SAPoint("AP29").X;
        public static double Y => new SAPoint("AP29").Y;
        public static double Offset => new SAPoint("AP29").Offset;
        public static double Elevation => new SAPoint("AP29").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP29").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP29").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP29").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP29").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP29").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP29").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    public static class AP30
    {
        public static double X => new SAPoint("AP30").X;
        public static double Y => new SAPoint("AP30").Y;
        public static double Offset => new SAPoint("AP30").Offset;
        public static double Elevation => new SAPoint("AP30").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP30").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP30").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP30").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP30").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is the only member in each class that returns bool instead of double.
        /// </summary>
        public static bool IsValid => new SAPoint("AP30").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP30").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    public static class AP31
    {
        public static double X => new SAPoint("AP31").X;
        public static double Y => new SAPoint("AP31").Y;
        public static double Offset => new SAPoint("AP31").Offset;
        public static double Elevation => new SAPoint("AP31").Elevation;
        /// <summary>
        /// A null otherPointId is forwarded as is, so its handling is up to SAPoint.DistanceTo.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP31").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP31").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP31").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP31").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP31").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP31").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static members are called on the type name, as in AP32.Offset, never on an instance.
    /// </summary>
    public static class AP32
    {
        public static double X => new SAPoint("AP32").X;
        public static double Y => new SAPoint("AP32").Y;
        public static double Offset => new SAPoint("AP32").Offset;
        public static double Elevation => new SAPoint("AP32").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP32").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP32").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP32").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP32").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP32").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP32").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    public static class AP33
    {
        /// <summary>
        /// Reading X, Y, Offset and Elevation together builds four SAPoint objects, one per read.
        /// </summary>
        public static double X => new SAPoint("AP33").X;
        public static double Y => new SAPoint("AP33").Y;
        public static double Offset => new SAPoint("AP33").Offset;
        public static double Elevation => new SAPoint("AP33").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP33").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP33").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP33").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP33").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP33").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP33").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// The using directive lets SurfaceTarget and the other WorkflowEngine types be written without
    /// qualification here.
    /// </summary>
    public static class AP34
    {
        public static double X => new SAPoint("AP34").X;
        public static double Y => new SAPoint("AP34").Y;
        public static double Offset => new SAPoint("AP34").Offset;
        public static double Elevation => new SAPoint("AP34").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP34").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP34").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP34").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP34").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP34").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP34").DistanceToSurface(surface);
    }
}

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// This is the last class in the range. A point id without such a class is reached by
    /// constructing SAPoint with that id directly, the same way these members do.
    /// </summary>
    public static class AP35
    {
        public static double X => new SAPoint("AP35").X;
        public static double Y => new SAPoint("AP35").Y;
        public static double Offset => new SAPoint("AP35").Offset;
        public static double Elevation => new SAPoint("AP35").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP35").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP35").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP35").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP35").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP35").IsValid;
        /// <summary>
        /// The final member forwards the surface argument in the same way as every other class's
        /// DistanceToSurface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP35").DistanceToSurface(surface);
    }
}
