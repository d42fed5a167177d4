/*
 * Defines sixteen static classes, AP660 through AP675, each giving fixed-name access to one
 * Workflow Engine point through the aliased SAPoint type. Every member builds a new SAPoint from
 * its class's identifier literal at each call, then returns that instance's property or method
 * result. Nothing is cached or stored, so no call order is needed, and each read reflects whatever
 * the engine reports at that moment. The sixteen classes differ only in the literal, so a change
 * to one member has to be repeated in every class, with the literal kept equal to the class name.
 */
namespace Autodesk.SubassemblyComposer.API
{
    using SAPoint = global::Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint;

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP660</c>.
    /// </summary>
    public static class AP660
    {
        /// <summary>
        /// Each property is an expression-bodied getter that constructs its own SAPoint, so reading
        /// X and then Y builds two instances rather than one snapshot, and the pair only agrees if
        /// the engine's point stays unchanged between the reads.
        /// </summary>
        public static double X => new SAPoint("AP660").X;
        public static double Y => new SAPoint("AP660").Y;
        /// <summary>
        /// Offset and Elevation come straight from the same kind of fresh SAPoint as X and Y;
        /// nothing here converts between the two pairs, so any relation between them is whatever
        /// SAPoint defines.
        /// </summary>
        public static double Offset => new SAPoint("AP660").Offset;
        public static double Elevation => new SAPoint("AP660").Elevation;

        /// <summary>
        /// The string overload passes otherPointId through unchanged, so an empty, null or unknown
        /// identifier gets whatever handling SAPoint.DistanceTo gives it; no check is made at this
        /// level.
        /// </summary>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP660").DistanceTo(otherPointId);

        /// <summary>
        /// Slope is measured from this class's fixed point toward the named one, the argument order
        /// SAPoint.SlopeTo receives, so swapping which point is fixed may change the result.
        /// </summary>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP660").SlopeTo(otherPointId);

        /// <summary>
        /// This overload takes an existing SAPoint instead of an identifier; C# picks between the
        /// two DistanceTo versions by the argument's static type, so a string variable never
        /// reaches this one.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP660").DistanceTo(otherPoint);

        /// <summary>
        /// Same forwarding as the string SlopeTo, but the other point is handed over as an object,
        /// so a caller who already holds an SAPoint avoids naming it again.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP660").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid builds its own instance too, so a true result does not pin the point for later
        /// calls; a following X read constructs another SAPoint and queries the engine again.
        /// </summary>
        public static bool IsValid =>
            new SAPoint("AP660").IsValid;

        /// <summary>
        /// The surface target is handed to SAPoint.DistanceToSurface as given, with no null check
        /// or conversion here.
        /// </summary>
        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP660").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP661</c>.
    /// </summary>
    public static class AP661
    {
        /// <summary>
        /// Same pattern as AP660 with the literal "AP661"; because each getter repeats the literal,
        /// a typo in one member would make only that member answer for a different point.
        /// </summary>
        public static double X => new SAPoint("AP661").X;
        public static double Y => new SAPoint("AP661").Y;
        public static double Offset => new SAPoint("AP661").Offset;
        public static double Elevation => new SAPoint("AP661").Elevation;

        /// <summary>
        /// Passing "AP661" as otherPointId is accepted here and measures the point against itself;
        /// what that yields is up to SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP661").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP661").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP661").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP661").SlopeTo(otherPoint);

        /// <summary>
        /// As elsewhere, validity is asked of a fresh instance each time, so a caller guarding
        /// several reads with IsValid still pays for one construction per read.
        /// </summary>
        public static bool IsValid =>
            new SAPoint("AP661").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP661").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP662</c>.
    /// </summary>
    public static class AP662
    {
        /// <summary>
        /// Every member of AP662 uses the literal "AP662"; keeping all ten uses in step with the
        /// class name is what makes the class refer to one point.
        /// </summary>
        public static double X => new SAPoint("AP662").X;
        public static double Y => new SAPoint("AP662").Y;
        public static double Offset => new SAPoint("AP662").Offset;
        public static double Elevation => new SAPoint("AP662").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP662").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP662").SlopeTo(otherPointId);

        /// <summary>
        /// With an SAPoint argument the call reads AP662 through a new instance while the argument
        /// instance is whatever the caller built earlier, so the two sides may be taken at
        /// different moments.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP662").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP662").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP662").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP662").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP663</c>.
    /// </summary>
    public static class AP663
    {
        /// <summary>
        /// AP663 repeats the same ten forwarding members; the properties are read-only and static,
        /// so callers never create or hold an AP663 object.
        /// </summary>
        public static double X => new SAPoint("AP663").X;
        public static double Y => new SAPoint("AP663").Y;
        public static double Offset => new SAPoint("AP663").Offset;
        public static double Elevation => new SAPoint("AP663").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP663").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP663").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP663").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP663").SlopeTo(otherPoint);

        /// <summary>
        /// No result of IsValid is remembered across calls, so two checks in a row each ask the
        /// engine anew.
        /// </summary>
        public static bool IsValid =>
            new SAPoint("AP663").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP663").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP664</c>.
    /// </summary>
    public static class AP664
    {
        /// <summary>
        /// For AP664 the four coordinate getters each do one construction and one property read,
        /// for example four constructions when all of X, Y, Offset and Elevation are read.
        /// </summary>
        public static double X => new SAPoint("AP664").X;
        public static double Y => new SAPoint("AP664").Y;
        public static double Offset => new SAPoint("AP664").Offset;
        public static double Elevation => new SAPoint("AP664").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP664").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP664").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP664").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP664").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP664").IsValid;

        /// <summary>
        /// DistanceToSurface is the only member that takes an engine type besides SAPoint; its
        /// value comes from the fresh AP664 instance and the caller's surface object.
        /// </summary>
        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP664").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP665</c>.
    /// </summary>
    public static class AP665
    {
        /// <summary>
        /// AP665 follows the same shape; adding a new query means adding one forwarding member per
        /// class with the matching literal.
        /// </summary>
        public static double X => new SAPoint("AP665").X;
        public static double Y => new SAPoint("AP665").Y;
        public static double Offset => new SAPoint("AP665").Offset;
        public static double Elevation => new SAPoint("AP665").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP665").DistanceTo(otherPointId);

        /// <summary>
        /// The identifier form of SlopeTo lets a caller name a point by string without building an
        /// SAPoint first; the object form below does the reverse.
        /// </summary>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP665").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP665").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP665").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP665").IsValid;

        /// <summary>
        /// The surface argument is not stored, so the same SurfaceTarget can be passed to several
        /// of these classes in turn.
        /// </summary>
        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP665").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP666</c>.
    /// </summary>
    public static class AP666
    {
        /// <summary>
        /// In AP666 the static properties behave like methods: each access runs the constructor, so
        /// reading one inside a loop constructs once per iteration.
        /// </summary>
        public static double X => new SAPoint("AP666").X;
        public static double Y => new SAPoint("AP666").Y;
        public static double Offset => new SAPoint("AP666").Offset;
        public static double Elevation => new SAPoint("AP666").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP666").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP666").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP666").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP666").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid here, like in the other classes, is a property rather than a method, yet it
        /// still constructs a new SAPoint on every access.
        /// </summary>
        public static bool IsValid =>
            new SAPoint("AP666").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP666").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP667</c>.
    /// </summary>
    public static class AP667
    {
        /// <summary>
        /// AP667's members share no field; the literal "AP667" appears in each expression body
        /// instead of in a constant.
        /// </summary>
        public static double X => new SAPoint("AP667").X;
        public static double Y => new SAPoint("AP667").Y;
        public static double Offset => new SAPoint("AP667").Offset;
        public static double Elevation => new SAPoint("AP667").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP667").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP667").SlopeTo(otherPointId);

        /// <summary>
        /// Both DistanceTo overloads in AP667 start from the same fixed point and differ only in
        /// how the other point is supplied.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP667").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP667").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP667").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP667").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP668</c>.
    /// </summary>
    public static class AP668
    {
        /// <summary>
        /// AP668 exposes the same four coordinate properties; whether a value is in any particular
        /// unit is not set here but by SAPoint.
        /// </summary>
        public static double X => new SAPoint("AP668").X;
        public static double Y => new SAPoint("AP668").Y;
        public static double Offset => new SAPoint("AP668").Offset;
        public static double Elevation => new SAPoint("AP668").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP668").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP668").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP668").DistanceTo(otherPoint);

        /// <summary>
        /// The SAPoint overload of SlopeTo passes the caller's object through without reading from
        /// it first.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP668").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP668").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP668").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP669</c>.
    /// </summary>
    public static class AP669
    {
        /// <summary>
        /// For AP669 the literal is "AP669"; the pattern would let a maintainer spot a wrong copy
        /// by comparing each literal with the class name.
        /// </summary>
        public static double X => new SAPoint("AP669").X;
        public static double Y => new SAPoint("AP669").Y;
        public static double Offset => new SAPoint("AP669").Offset;
        public static double Elevation => new SAPoint("AP669").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP669").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP669").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP669").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP669").SlopeTo(otherPoint);

        /// <summary>
        /// A caller can test AP669.IsValid before querying geometry; the test and the query still
        /// hit separate instances.
        /// </summary>
        public static bool IsValid =>
            new SAPoint("AP669").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP669").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP670</c>.
    /// </summary>
    public static class AP670
    {
        /// <summary>
        /// AP670 repeats the pattern; since classes are static, all callers share the same access
        /// path and no per-caller state exists.
        /// </summary>
        public static double X => new SAPoint("AP670").X;
        public static double Y => new SAPoint("AP670").Y;
        public static double Offset => new SAPoint("AP670").Offset;
        public static double Elevation => new SAPoint("AP670").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP670").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP670").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP670").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP670").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP670").IsValid;

        /// <summary>
        /// DistanceToSurface in AP670 returns the double from SAPoint unchanged, with no rounding
        /// or clamping here.
        /// </summary>
        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP670").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP671</c>.
    /// </summary>
    public static class AP671
    {
        /// <summary>
        /// AP671 coordinates come from a new SAPoint("AP671") per read, as in the other classes.
        /// </summary>
        public static double X => new SAPoint("AP671").X;
        public static double Y => new SAPoint("AP671").Y;
        public static double Offset => new SAPoint("AP671").Offset;
        public static double Elevation => new SAPoint("AP671").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP671").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP671").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP671").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP671").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP671").IsValid;

        /// <summary>
        /// No overload of DistanceToSurface accepts an identifier string; a surface object is
        /// always required.
        /// </summary>
        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP671").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP672</c>.
    /// </summary>
    public static class AP672
    {
        /// <summary>
        /// AP672 follows the same shape; its four getters and six methods forward without extra
        /// logic.
        /// </summary>
        public static double X => new SAPoint("AP672").X;
        public static double Y => new SAPoint("AP672").Y;
        public static double Offset => new SAPoint("AP672").Offset;
        public static double Elevation => new SAPoint("AP672").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP672").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP672").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP672").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP672").SlopeTo(otherPoint);

        /// <summary>
        /// Validity for AP672 is not combined with any other check; it is the plain IsValid value
        /// of a fresh instance.
        /// </summary>
        public static bool IsValid =>
            new SAPoint("AP672").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP672").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP673</c>.
    /// </summary>
    public static class AP673
    {
        /// <summary>
        /// AP673 uses the literal "AP673" in each of its ten members.
        /// </summary>
        public static double X => new SAPoint("AP673").X;
        public static double Y => new SAPoint("AP673").Y;
        public static double Offset => new SAPoint("AP673").Offset;
        public static double Elevation => new SAPoint("AP673").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP673").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP673").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from AP673 to a supplied SAPoint is taken from a new AP673 instance built at
        /// call time.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP673").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP673").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP673").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP673").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP674</c>.
    /// </summary>
    public static class AP674
    {
        /// <summary>
        /// AP674's getters each construct and read once; reading all four gives four separate
        /// constructions.
        /// </summary>
        public static double X => new SAPoint("AP674").X;
        public static double Y => new SAPoint("AP674").Y;
        public static double Offset => new SAPoint("AP674").Offset;
        public static double Elevation => new SAPoint("AP674").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP674").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP674").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP674").DistanceTo(otherPoint);

        /// <summary>
        /// SlopeTo with an object argument is resolved at compile time by overload rules, not by
        /// checking the argument at run time.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP674").SlopeTo(otherPoint);

        public static bool IsValid =>
            new SAPoint("AP674").IsValid;

        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP674").DistanceToSurface(surface);
    }

    /// <summary>
    /// Wraps the Workflow Engine named point <c>AP675</c>.
    /// </summary>
    public static class AP675
    {
        /// <summary>
        /// AP675 closes the sequence with the same ten forwarding members and the literal "AP675".
        /// </summary>
        public static double X => new SAPoint("AP675").X;
        public static double Y => new SAPoint("AP675").Y;
        public static double Offset => new SAPoint("AP675").Offset;
        public static double Elevation => new SAPoint("AP675").Elevation;

        public static double DistanceTo(string otherPointId) =>
            new SAPoint("AP675").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) =>
            new SAPoint("AP675").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("AP675").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("AP675").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid for AP675, like the others, is recomputed on every access.
        /// </summary>
        public static bool IsValid =>
            new SAPoint("AP675").IsValid;

        /// <summary>
        /// The last member passes the surface through to SAPoint.DistanceToSurface from a new AP675
        /// instance.
        /// </summary>
        public static double DistanceToSurface(
            global::Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface) =>
            new SAPoint("AP675").DistanceToSurface(surface);
    }
}
