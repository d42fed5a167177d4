using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P120
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P120").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P120").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P120").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P120").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P120").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P120").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P120").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P120").SlopeTo(otherPoint);

        /// <summary>
        /// Validity of this code point as reported by a new SAPoint built from the literal "P120".
        /// It is the only member here without a summary. Nothing is cached in this static class, so
        /// every read asks the workflow engine's point object again. A script that checks IsValid
        /// and then reads X makes two separate lookups, one for each member.
        /// </summary>
        public static bool IsValid => new SAPoint("P120").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P120").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P121
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P121").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P121").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P121").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P121").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P121").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P121").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P121").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P121").SlopeTo(otherPoint);

        /// <summary>
        /// None of the other members of this class consult IsValid before they run. X, Y, Offset,
        /// Elevation, DistanceTo, SlopeTo and DistanceToSurface all call straight into SAPoint for
        /// "P121". A script that must skip a missing point has to test this property itself before
        /// reading coordinates or measuring distances and slopes.
        /// </summary>
        public static bool IsValid => new SAPoint("P121").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P121").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P122
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P122").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P122").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P122").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P122").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P122").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P122").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P122").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P122").SlopeTo(otherPoint);

        /// <summary>
        /// Every member of this class repeats the literal "P122". IsValid only describes the same
        /// point as X, Y and the distance methods while all of these strings agree. If one copy is
        /// edited and the others are not, a script could see true here and still read coordinates
        /// from a different code point.
        /// </summary>
        public static bool IsValid => new SAPoint("P122").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P122").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P123
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P123").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P123").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P123").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P123").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P123").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P123").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P123").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P123").SlopeTo(otherPoint);

        /// <summary>
        /// The bool from SAPoint comes back unchanged. This wrapper adds no default, no fallback to
        /// false and no error handling. Any exception thrown while constructing SAPoint("P123") or
        /// reading its IsValid goes straight up to the calling script. Only the point object's own
        /// behaviour decides what a script sees for a code point that is absent.
        /// </summary>
        public static bool IsValid => new SAPoint("P123").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P123").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P124
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P124").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P124").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P124").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P124").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P124").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P124").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P124").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P124").SlopeTo(otherPoint);

        /// <summary>
        /// This class is one of seventeen, P120 through P136, and they differ only in the id
        /// string. A change made to this member, such as adding a summary, caching or a guard,
        /// should be made in all of them. Otherwise the same script line gives different behaviour
        /// depending on which code point it names.
        /// </summary>
        public static bool IsValid => new SAPoint("P124").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P124").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P125
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P125").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P125").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P125").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P125").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P125").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P125").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P125").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P125").SlopeTo(otherPoint);

        /// <summary>
        /// Being an expression-bodied property, this runs its body on every access. So `if
        /// (P125.IsValid &amp;&amp; P125.IsValid)` builds two SAPoint instances. When a script
        /// needs the answer more than once within one step, reading it once into a local saves the
        /// extra lookups and keeps the checks tied to a single read.
        /// </summary>
        public static bool IsValid => new SAPoint("P125").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P125").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P126
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P126").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P126").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P126").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P126").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P126").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P126").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P126").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P126").SlopeTo(otherPoint);

        /// <summary>
        /// The point is named here by the literal id "P126". The DistanceTo(string) and
        /// SlopeTo(string) overloads also take an id, not a code or name. A script can therefore
        /// pass "P126" to another class's DistanceTo and reach this same point. IsValid only
        /// answers for this class's own point, never for the argument of those calls.
        /// </summary>
        public static bool IsValid => new SAPoint("P126").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P126").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P127
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P127").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P127").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P127").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P127").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P127").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P127").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P127").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P127").SlopeTo(otherPoint);

        /// <summary>
        /// Nothing is stored between calls, so a point that becomes valid or invalid while the
        /// engine runs is seen on the very next read. No stale answer from an earlier read is kept
        /// in this class. The price is one new SAPoint("P127") for each access, which adds up
        /// inside loops that test validity many times.
        /// </summary>
        public static bool IsValid => new SAPoint("P127").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P127").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P128
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P128").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P128").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P128").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P128").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P128").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P128").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P128").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P128").SlopeTo(otherPoint);

        /// <summary>
        /// DistanceToSurface and the two SlopeTo overloads are not gated on this flag either.
        /// Whether they return a number, throw or give something else for an invalid "P128" depends
        /// only on SAPoint. A script that uses the result in further geometry should test IsValid
        /// first, so that a missing point does not feed into later values.
        /// </summary>
        public static bool IsValid => new SAPoint("P128").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P128").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P129
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P129").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P129").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P129").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P129").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P129").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P129").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P129").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P129").SlopeTo(otherPoint);

        /// <summary>
        /// The declared type is bool, not bool?. So "unknown" cannot be told apart from "not valid"
        /// through this member. Any such distinction has to be made inside SAPoint, before the
        /// value reaches here. A script sees only true or false for "P129", plus any exception
        /// raised while the lookup is built.
        /// </summary>
        public static bool IsValid => new SAPoint("P129").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P129").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P130
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P130").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P130").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P130").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P130").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P130").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P130").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P130").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P130").SlopeTo(otherPoint);

        /// <summary>
        /// Because the class is static and holds no fields, calling IsValid has no side effect on
        /// this class. Reading it before or after X, Offset or the distance methods does not change
        /// what they return here. The order of calls in a script matters only as far as the
        /// engine's own point object lets it.
        /// </summary>
        public static bool IsValid => new SAPoint("P130").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P130").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P131
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P131").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P131").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P131").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P131").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P131").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P131").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P131").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P131").SlopeTo(otherPoint);

        /// <summary>
        /// The other members carry summaries that scripting editors can show as hints. This one has
        /// none, so a script author sees only the name and the bool type. Its meaning is whatever
        /// SAPoint("P131").IsValid reports; this wrapper adds nothing beyond building the point
        /// from its literal id.
        /// </summary>
        public static bool IsValid => new SAPoint("P131").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P131").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P132
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P132").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P132").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P132").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P132").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P132").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P132").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P132").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P132").SlopeTo(otherPoint);

        /// <summary>
        /// The id "P132" lies inside the fixed range served by these classes, P120 to P136. Points
        /// outside that range have no class here and must be reached through SAPoint directly. A
        /// script that builds an id from a number should stay within that range before relying on
        /// these shortcuts.
        /// </summary>
        public static bool IsValid => new SAPoint("P132").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P132").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P133
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P133").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P133").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P133").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P133").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P133").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P133").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P133").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P133").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid for this point and IsValid for another point are two independent lookups. A
        /// check such as `P133.IsValid &amp;&amp; P134.IsValid` before `P133.DistanceTo("P134")`
        /// covers both ends of the measurement. This property alone says nothing about the other
        /// point passed to the DistanceTo or SlopeTo overloads.
        /// </summary>
        public static bool IsValid => new SAPoint("P133").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P133").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P134
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P134").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P134").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P134").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P134").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P134").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P134").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P134").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P134").SlopeTo(otherPoint);

        /// <summary>
        /// The short-circuit `&amp;&amp;` in a script matters here. `P134.IsValid &amp;&amp;
        /// P134.Elevation &gt; 0` only reads Elevation when the flag is true, so no elevation
        /// lookup is made for a point that reports invalid. With `&amp;` both sides run and the
        /// elevation is read every time.
        /// </summary>
        public static bool IsValid => new SAPoint("P134").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P134").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P135
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P135").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P135").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P135").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P135").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P135").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P135").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P135").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P135").SlopeTo(otherPoint);

        /// <summary>
        /// This shortcut constructs the point afresh on every read, exactly as the siblings above
        /// do. It follows the same pattern as the other sixteen classes and should be kept in line
        /// with them. A script written against one code point then behaves the same when the class
        /// name is swapped for another in the range.
        /// </summary>
        public static bool IsValid => new SAPoint("P135").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P135").DistanceToSurface(surface);
    }

    /// <summary>
    /// SA codelists for SC scripts
    /// </summary>
    public static class P136
    {
        /// <summary>
        /// code point X coordinate
        /// </summary>
        public static double X => new SAPoint("P136").X;

        /// <summary>
        /// code point Y coordinate
        /// </summary>
        public static double Y => new SAPoint("P136").Y;

        /// <summary>
        /// Offset to alignment
        /// </summary>
        public static double Offset => new SAPoint("P136").Offset;

        /// <summary>
        /// Elevation at code point
        /// </summary>
        public static double Elevation => new SAPoint("P136").Elevation;

        /// <summary>
        /// Distance from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double DistanceTo(string otherPointId) =>
            new SAPoint("P136").DistanceTo(otherPointId);

        /// <summary>
        /// Slope from code point to another code point by ID
        /// </summary>
        /// <param name="otherPointId">Use code point ID property, not code or name.</param>
        public static double SlopeTo(string otherPointId) =>
            new SAPoint("P136").SlopeTo(otherPointId);

        /// <summary>
        /// Distance from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double DistanceTo(SAPoint otherPoint) =>
            new SAPoint("P136").DistanceTo(otherPoint);

        /// <summary>
        /// Slope from code point to another code point
        /// </summary>
        /// <param name="otherPoint">Code point variable in Subassembly</param>
        public static double SlopeTo(SAPoint otherPoint) =>
            new SAPoint("P136").SlopeTo(otherPoint);

        /// <summary>
        /// This is the last class in the range, so "P136" is the highest id that has a shortcut
        /// here. The same rules apply as for the others. The flag is read fresh each time and is
        /// not consulted by the sibling members. Exceptions from SAPoint reach the script
        /// unchanged.
        /// </summary>
        public static bool IsValid => new SAPoint("P136").IsValid;

        /// <summary>
        /// Distance from code point to surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) =>
            new SAPoint("P136").DistanceToSurface(surface);
    }
}
