/*
 * Gives static, name-bound access to sixteen points, AP308 through AP323, by wrapping SAPoint. No
 * class here holds state: every property read or method call builds a new SAPoint from the class's
 * fixed id string, forwards to the SAPoint member of the same name and returns that result
 * unchanged. The classes never call one another and share nothing but SAPoint, so they can be
 * called in any order. Any ordering or validity rules come from SAPoint itself. Arguments such as
 * another point's id, another SAPoint or a SurfaceTarget are passed straight through.
 */
namespace Autodesk.SubassemblyComposer.API
{
    using System;
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    /// <summary>
    /// The class is static, so it cannot be instantiated or hold per-instance data. The literal
    /// "AP308" appears in all ten members and must match in each: one mistyped copy would send that
    /// member to whatever point SAPoint resolves for the other string.
    /// </summary>
    public static class AP308
    {
        /// <summary>
        /// The property is expression-bodied, so a new SAPoint is built on every read. Reading X
        /// and then Y creates two separate instances, and nothing is cached between them.
        /// </summary>
        public static Double X => new SAPoint("AP308").X;
        public static Double Y => new SAPoint("AP308").Y;
        public static Double Offset => new SAPoint("AP308").Offset;
        public static Double Elevation => new SAPoint("AP308").Elevation;

        /// <summary>
        /// The id overload passes otherPointId through as given, and SAPoint.DistanceTo decides
        /// what happens with an unknown or null id.
        /// </summary>
        public static Double DistanceTo(String otherPointId) => new SAPoint("AP308").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP308").SlopeTo(otherPointId);
        /// <summary>
        /// The compiler picks this overload over the string one when the argument's static type is
        /// SAPoint. A string literal such as "AP310" selects the overload above instead.
        /// </summary>
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP308").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP308").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid comes from its own fresh SAPoint, separate from the instance behind any later X
        /// or Elevation read. A check followed by a read therefore queries the point twice.
        /// </summary>
        public static Boolean IsValid => new SAPoint("AP308").IsValid;

        /// <summary>
        /// The SurfaceTarget is forwarded as given. This point's id is fixed, so only the surface
        /// can vary between calls.
        /// </summary>
        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP308").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP309 has the same shape as AP308 but uses the literal "AP309". The members appear in the
    /// same order in all sixteen classes, so a wrong literal stands out when comparing classes side
    /// by side.
    /// </summary>
    public static class AP309
    {
        public static Double X => new SAPoint("AP309").X;
        public static Double Y => new SAPoint("AP309").Y;
        public static Double Offset => new SAPoint("AP309").Offset;
        public static Double Elevation => new SAPoint("AP309").Elevation;

        /// <summary>
        /// Example: AP309.DistanceTo("AP308") builds SAPoint("AP309") and asks it for its distance
        /// to the point whose id is AP308.
        /// </summary>
        public static Double DistanceTo(String otherPointId) => new SAPoint("AP309").DistanceTo(otherPointId);
        /// <summary>
        /// SlopeTo works like DistanceTo: one fresh SAPoint for this point, with the other point
        /// named by id. The sign convention of the slope belongs to SAPoint.SlopeTo.
        /// </summary>
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP309").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP309").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP309").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP309").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP309").DistanceToSurface(surface);
    }

    /// <summary>
    /// A caller that needs many values from AP310 in one pass can build new SAPoint("AP310") once
    /// and read from it directly. This class offers no way to reuse an instance.
    /// </summary>
    public static class AP310
    {
        public static Double X => new SAPoint("AP310").X;
        public static Double Y => new SAPoint("AP310").Y;
        public static Double Offset => new SAPoint("AP310").Offset;
        public static Double Elevation => new SAPoint("AP310").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP310").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP310").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP310").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP310").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP310").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP310").DistanceToSurface(surface);
    }

    /// <summary>
    /// Every member returns the Double or Boolean straight from SAPoint. Nothing here rounds,
    /// converts units or substitutes a default value.
    /// </summary>
    public static class AP311
    {
        public static Double X => new SAPoint("AP311").X;
        public static Double Y => new SAPoint("AP311").Y;
        public static Double Offset => new SAPoint("AP311").Offset;
        public static Double Elevation => new SAPoint("AP311").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP311").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP311").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP311").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP311").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP311").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP311").DistanceToSurface(surface);
    }

    /// <summary>
    /// There is no static constructor or static field, so there is no initialization order to
    /// respect. The first call does no extra work beyond building its own SAPoint.
    /// </summary>
    public static class AP312
    {
        public static Double X => new SAPoint("AP312").X;
        public static Double Y => new SAPoint("AP312").Y;
        public static Double Offset => new SAPoint("AP312").Offset;
        public static Double Elevation => new SAPoint("AP312").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP312").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP312").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP312").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP312").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP312").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP312").DistanceToSurface(surface);
    }

    /// <summary>
    /// Each call constructs its own SAPoint, so concurrent calls never share an object created by
    /// this class. Any shared state they touch lies inside SAPoint.
    /// </summary>
    public static class AP313
    {
        public static Double X => new SAPoint("AP313").X;
        public static Double Y => new SAPoint("AP313").Y;
        public static Double Offset => new SAPoint("AP313").Offset;
        public static Double Elevation => new SAPoint("AP313").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP313").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP313").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP313").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP313").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP313").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP313").DistanceToSurface(surface);
    }

    /// <summary>
    /// Nothing here catches exceptions. Any exception thrown by the SAPoint constructor or by the
    /// forwarded member reaches the caller unchanged.
    /// </summary>
    public static class AP314
    {
        public static Double X => new SAPoint("AP314").X;
        public static Double Y => new SAPoint("AP314").Y;
        public static Double Offset => new SAPoint("AP314").Offset;
        public static Double Elevation => new SAPoint("AP314").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP314").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP314").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP314").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP314").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP314").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP314").DistanceToSurface(surface);
    }

    /// <summary>
    /// DistanceTo and SlopeTo each have a string overload and an SAPoint overload, giving four
    /// measuring calls. DistanceToSurface has only the SurfaceTarget form.
    /// </summary>
    public static class AP315
    {
        public static Double X => new SAPoint("AP315").X;
        public static Double Y => new SAPoint("AP315").Y;
        public static Double Offset => new SAPoint("AP315").Offset;
        public static Double Elevation => new SAPoint("AP315").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP315").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP315").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP315").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP315").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP315").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP315").DistanceToSurface(surface);
    }

    /// <summary>
    /// To add AP324, copy one class, then change the class name and all ten literals. The id
    /// string, not the class name, decides which point SAPoint uses.
    /// </summary>
    public static class AP316
    {
        public static Double X => new SAPoint("AP316").X;
        public static Double Y => new SAPoint("AP316").Y;
        public static Double Offset => new SAPoint("AP316").Offset;
        public static Double Elevation => new SAPoint("AP316").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP316").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP316").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP316").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP316").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP316").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP316").DistanceToSurface(surface);
    }

    /// <summary>
    /// A call such as AP317.SlopeTo("AP317") compiles and runs through this wrapper, because
    /// nothing here rejects measuring a point against itself. SAPoint decides the result in that
    /// case.
    /// </summary>
    public static class AP317
    {
        public static Double X => new SAPoint("AP317").X;
        public static Double Y => new SAPoint("AP317").Y;
        public static Double Offset => new SAPoint("AP317").Offset;
        public static Double Elevation => new SAPoint("AP317").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP317").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP317").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP317").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP317").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP317").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP317").DistanceToSurface(surface);
    }

    /// <summary>
    /// No member here assigns to an SAPoint property. Each one only reads a property or calls a
    /// method and returns the result.
    /// </summary>
    public static class AP318
    {
        public static Double X => new SAPoint("AP318").X;
        public static Double Y => new SAPoint("AP318").Y;
        public static Double Offset => new SAPoint("AP318").Offset;
        public static Double Elevation => new SAPoint("AP318").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP318").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP318").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP318").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP318").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP318").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP318").DistanceToSurface(surface);
    }

    /// <summary>
    /// Trace for AP319.IsValid: the getter runs new SAPoint("AP319"), reads IsValid from it and
    /// keeps no reference to the instance after returning the value.
    /// </summary>
    public static class AP319
    {
        public static Double X => new SAPoint("AP319").X;
        public static Double Y => new SAPoint("AP319").Y;
        public static Double Offset => new SAPoint("AP319").Offset;
        public static Double Elevation => new SAPoint("AP319").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP319").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP319").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP319").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP319").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP319").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP319").DistanceToSurface(surface);
    }

    /// <summary>
    /// Static members bind at compile time, so code written as AP320.X is tied to this class and
    /// its literal. No lookup by class name happens at runtime.
    /// </summary>
    public static class AP320
    {
        public static Double X => new SAPoint("AP320").X;
        public static Double Y => new SAPoint("AP320").Y;
        public static Double Offset => new SAPoint("AP320").Offset;
        public static Double Elevation => new SAPoint("AP320").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP320").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP320").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP320").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP320").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP320").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP320").DistanceToSurface(surface);
    }

    /// <summary>
    /// DistanceTo(SAPoint) hands the caller's object over as it is. This class neither reads nor
    /// checks it before forwarding.
    /// </summary>
    public static class AP321
    {
        public static Double X => new SAPoint("AP321").X;
        public static Double Y => new SAPoint("AP321").Y;
        public static Double Offset => new SAPoint("AP321").Offset;
        public static Double Elevation => new SAPoint("AP321").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP321").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP321").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP321").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP321").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP321").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP321").DistanceToSurface(surface);
    }

    /// <summary>
    /// The properties have getters only, so an assignment such as AP322.X = 1 does not compile.
    /// Values can change only through whatever SAPoint exposes.
    /// </summary>
    public static class AP322
    {
        public static Double X => new SAPoint("AP322").X;
        public static Double Y => new SAPoint("AP322").Y;
        public static Double Offset => new SAPoint("AP322").Offset;
        public static Double Elevation => new SAPoint("AP322").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP322").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP322").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP322").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP322").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP322").IsValid;

        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP322").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP323 is the last of the sixteen. Like the others, it uses nothing from AP308 to AP322 and
    /// can be renamed or removed without touching them, as long as the code that names it is
    /// updated.
    /// </summary>
    public static class AP323
    {
        public static Double X => new SAPoint("AP323").X;
        public static Double Y => new SAPoint("AP323").Y;
        public static Double Offset => new SAPoint("AP323").Offset;
        public static Double Elevation => new SAPoint("AP323").Elevation;

        public static Double DistanceTo(String otherPointId) => new SAPoint("AP323").DistanceTo(otherPointId);
        public static Double SlopeTo(String otherPointId) => new SAPoint("AP323").SlopeTo(otherPointId);
        public static Double DistanceTo(SAPoint otherPoint) => new SAPoint("AP323").DistanceTo(otherPoint);
        public static Double SlopeTo(SAPoint otherPoint) => new SAPoint("AP323").SlopeTo(otherPoint);

        public static Boolean IsValid => new SAPoint("AP323").IsValid;

        /// <summary>
        /// DistanceToSurface returns whatever SAPoint computes against the given surface. A null
        /// surface reaches SAPoint as null, since nothing here checks it.
        /// </summary>
        public static Double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP323").DistanceToSurface(surface);
    }
}
