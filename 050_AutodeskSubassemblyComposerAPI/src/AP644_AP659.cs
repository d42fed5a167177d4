/*
 * Exposes sixteen points, AP644 through AP659, as static classes in which every member builds a
 * new WorkflowEngine SAPoint from the class's own name as a string and forwards to the SAPoint
 * member of the same name. Each class carries the same ten members: X, Y, Offset, Elevation,
 * IsValid, a distance and a slope query that take the other point either as an id string or as an
 * SAPoint, and a distance to a SurfaceTarget. No class has a field or cache. Every value therefore
 * comes from whatever a freshly built SAPoint reports at the moment of the call.
 */
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// AP644 binds every member to the literal "AP644". That literal must equal the class name,
    /// because nothing else ties the class to its point; a mistyped literal would quietly answer
    /// for a different point.
    /// </summary>
    public static class AP644
    {
        /// <summary>
        /// X is an expression-bodied property, so its SAPoint is built on every read rather than
        /// once. Reading X and then Y, as the next line allows, constructs two separate SAPoint
        /// objects.
        /// </summary>
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").Y;
        /// <summary>
        /// Offset and Elevation are returned exactly as SAPoint reports them; this layer applies no
        /// unit conversion, rounding or sign change.
        /// </summary>
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").Elevation;
        /// <summary>
        /// The id string is passed on untouched, with no null, empty or existence check here.
        /// AP644.DistanceTo("AP650") is answered by SAPoint's string overload, while passing an
        /// SAPoint goes to its object overload on the line below.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").DistanceTo(otherPointId);
        /// <summary>
        /// Receiver and argument keep their order. AP644.SlopeTo("AP645") calls SlopeTo on an
        /// "AP644" point with "AP645" as the argument, and AP645.SlopeTo("AP644") makes the same
        /// call with the roles swapped.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").SlopeTo(otherPointId);
        /// <summary>
        /// This overload takes an SAPoint instance the caller already holds. Only the receiver is
        /// rebuilt from "AP644"; the argument object is handed over as it was received.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is also rebuilt per read, so checking IsValid and then reading X uses two
        /// different SAPoint objects. The pair is not one snapshot of the point.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").IsValid;
        /// <summary>
        /// The SurfaceTarget is forwarded unchanged and is never inspected here. How a null
        /// surface, or a point the surface does not cover, is handled is decided inside
        /// SAPoint.DistanceToSurface.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP644").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP645 matches AP644 member for member, with "AP645" as its literal. The static modifier
    /// forbids instances, and with no fields there is no per-class state to initialize or reset.
    /// </summary>
    public static class AP645
    {
        /// <summary>
        /// Nothing in these classes catches exceptions. Anything thrown by SAPoint's constructor or
        /// by the forwarded member reaches the caller at the point of the read.
        /// </summary>
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").Elevation;
        /// <summary>
        /// The string overloads are chosen at compile time whenever the argument's static type is
        /// string, for example a literal such as "AP646".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP645").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP646 uses the same pattern. Adding a point beside these means copying all ten members and
    /// changing the literal in each one, because a missed literal leaves that single member reading
    /// the old point.
    /// </summary>
    public static class AP646
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").Elevation;
        /// <summary>
        /// Passing the class's own id, as in AP646.DistanceTo("AP646"), is not rejected here. The
        /// result for a point measured against itself is whatever SAPoint returns.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is the only bool member in each class; every other member returns double.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP646").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP647 names WorkflowEngine.SAPoint with full namespace qualification on every member instead
    /// of relying on a using directive. Renaming or moving that type therefore means editing each
    /// of these lines.
    /// </summary>
    public static class AP647
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").DistanceTo(otherPoint);
        /// <summary>
        /// The object form of SlopeTo keeps the same receiver-then-argument order as the string
        /// form above it, with "AP647" as the receiver.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP647").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP648 captures nothing between calls. If the engine's data behind "AP648" can change, two
    /// reads of AP648.X in one expression can return different values, because each read builds its
    /// own SAPoint.
    /// </summary>
    public static class AP648
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").Elevation;
        /// <summary>
        /// For both distance overloads, the other point can be any id or object the caller
        /// supplies; it need not belong to this sequence of classes.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP648").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP649 provides only reads and queries. No member here assigns a coordinate or any other
    /// value, so nothing written through this class can alter the point.
    /// </summary>
    public static class AP649
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").Elevation;
        /// <summary>
        /// Both the string and object overloads of DistanceTo and SlopeTo return double, so a
        /// caller gets the same type whether it names the other point by id or passes it as an
        /// object.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP649").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP650 members look like field access at the call site, as in AP650.Elevation, but each one
    /// runs a constructor and a member call. Code that reads a member repeatedly can store the
    /// value once instead of reading it again.
    /// </summary>
    public static class AP650
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").IsValid;
        /// <summary>
        /// DistanceToSurface is the only member that takes a SurfaceTarget, and no id-string form
        /// of it exists here, so a caller must already hold the surface object.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP650").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP651 keeps no reference to the SAPoint it constructs; each instance serves one member call
    /// and is then dropped. A loop that queries AP651.X and AP651.Y constructs two SAPoint objects
    /// per iteration.
    /// </summary>
    public static class AP651
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").Elevation;
        /// <summary>
        /// The id argument and the receiver literal are independent strings.
        /// AP651.DistanceTo("AP651") compares the point with itself, and any other literal compares
        /// it with that point.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP651").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP652 belongs to a consecutive run from 644 to 659 in which both the class name and the
    /// literal inside it follow the number. Keeping the two in step is what makes a call such as
    /// AP652.X reach "AP652".
    /// </summary>
    public static class AP652
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").SlopeTo(otherPoint);
        /// <summary>
        /// Because IsValid is computed per read, using it as a guard only covers the SAPoint built
        /// for that read. Later members still construct their own SAPoint from "AP652".
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP652").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP653 forwards all ten members in the same order as its neighbours, which makes the literal
    /// on each line easy to compare against the class name when editing.
    /// </summary>
    public static class AP653
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").Elevation;
        /// <summary>
        /// A null otherPointId reaches SAPoint.DistanceTo as null; no default or replacement is
        /// substituted at this layer.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP653").DistanceToSurface(surface);
    }

    /// <summary>
    /// Inspecting a member such as AP654.Offset in a debugger evaluates the property, so inspection
    /// runs the same SAPoint construction as an ordinary read.
    /// </summary>
    public static class AP654
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").Elevation;
        /// <summary>
        /// The distance returned is passed back as the double from SAPoint, with no absolute value
        /// or rounding applied here.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP654").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP655 is reached through static access only, so any code that can see this namespace can
    /// query "AP655" without creating or passing an instance.
    /// </summary>
    public static class AP655
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").SlopeTo(otherPoint);
        /// <summary>
        /// A false IsValid does not stop the other members of AP655 from being called; none of them
        /// consults IsValid before forwarding.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP655").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP656 has no constructor or static initializer. Referencing the class therefore runs no
    /// setup of its own, and all the work happens inside each member call.
    /// </summary>
    public static class AP656
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").DistanceTo(otherPoint);
        /// <summary>
        /// As with the string form, the slope is taken with "AP656" as the receiver and otherPoint
        /// as the argument.
        /// </summary>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP656").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP657 exposes no member that returns the SAPoint itself. A caller that needs the object, for
    /// example to pass it to another point's object overload, must construct SAPoint("AP657")
    /// directly.
    /// </summary>
    public static class AP657
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").SlopeTo(otherPointId);
        /// <summary>
        /// Passing an SAPoint built from "AP657" to this overload gives the same
        /// receiver-and-argument pair as DistanceTo("AP657"), though by way of SAPoint's object
        /// overload.
        /// </summary>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").IsValid;
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP657").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP658 is identical in shape to the classes above. A change to one member's signature, such
    /// as a new parameter on DistanceToSurface, has to be repeated in all sixteen classes to keep
    /// them uniform.
    /// </summary>
    public static class AP658
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").SlopeTo(otherPoint);
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").IsValid;
        /// <summary>
        /// The surface argument is the caller's own object, passed by reference and not copied
        /// here.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP658").DistanceToSurface(surface);
    }

    /// <summary>
    /// AP659 ends the run with the literal "AP659". As in every class, each of its ten members
    /// builds a fresh SAPoint from that literal and returns that object's answer directly.
    /// </summary>
    public static class AP659
    {
        public static double X => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").X;
        public static double Y => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").Y;
        public static double Offset => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").Offset;
        public static double Elevation => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").Elevation;
        public static double DistanceTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").SlopeTo(otherPointId);
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").DistanceTo(otherPoint);
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid for "AP659" is read from a new SAPoint each time, like every other property in
        /// this run.
        /// </summary>
        public static bool IsValid => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").IsValid;
        /// <summary>
        /// DistanceToSurface closes each class. Its SurfaceTarget is forwarded as given, and the
        /// double SAPoint returns is passed back unchanged.
        /// </summary>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("AP659").DistanceToSurface(surface);
    }
}
