/*
 * Sixteen static classes, AP612 through AP627, expose the same ten members, and each member builds
 * a new SAPoint from a literal identifier equal to its class name, then forwards to the SAPoint
 * member of the same name. No class holds fields or caches an instance, so every property read or
 * method call makes its own SAPoint and nothing is shared between calls or between classes.
 * Callers can write, for example, AP615.Elevation without creating a point themselves. These
 * classes require no call order, and every returned value comes straight from SAPoint.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// API point named "AP612".
    /// </summary>
    public static class AP612 {

        /// <summary>
        /// Reads X from a fresh SAPoint built from "AP612"; reading X and then Y constructs two
        /// separate instances, because the class keeps no reference between accesses.
        /// </summary>
        public static double X => new SAPoint("AP612").X;

        public static double Y => new SAPoint("AP612").Y;

        /// <summary>
        /// Whatever SAPoint reports for "AP612" is returned unchanged, with no conversion or
        /// rounding added here.
        /// </summary>
        public static double Offset => new SAPoint("AP612").Offset;

        public static double Elevation => new SAPoint("AP612").Elevation;

        /// <summary>
        /// The "AP612" point is the receiver and otherPointId is passed through untouched, so
        /// AP612.DistanceTo("AP620") runs DistanceTo on the "AP612" instance with "AP620" as its
        /// argument.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP612").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP612").SlopeTo(otherPointId);

        /// <summary>
        /// Overload choice is made at compile time from the argument's static type: a string
        /// variable selects the identifier overload above, an SAPoint variable selects this one.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP612").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP612").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid is evaluated on its own instance, so checking AP612.IsValid before reading
        /// AP612.X does not tie the two reads to one object.
        /// </summary>
        public static bool IsValid => new SAPoint("AP612").IsValid;

        /// <summary>
        /// The surface argument is handed to the new "AP612" instance as given, and the result is
        /// returned without any handling of its own.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP612").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP613".
    /// </summary>
    public static class AP613 {

        /// <summary>
        /// The literal "AP613" is repeated in all ten members and must match in each; editing one
        /// copy alone would make that member address a different identifier from its siblings.
        /// </summary>
        public static double X => new SAPoint("AP613").X;

        public static double Y => new SAPoint("AP613").Y;

        public static double Offset => new SAPoint("AP613").Offset;

        public static double Elevation => new SAPoint("AP613").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP613").DistanceTo(otherPointId);

        /// <summary>
        /// AP613.SlopeTo("AP612") calls SlopeTo on the "AP613" instance, while
        /// AP612.SlopeTo("AP613") calls it on the "AP612" instance; the class's own point is always
        /// the receiver.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP613").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP613").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP613").SlopeTo(otherPoint);

        /// <summary>
        /// The bool comes straight from SAPoint.IsValid for "AP613"; this class adds no condition
        /// of its own.
        /// </summary>
        public static bool IsValid => new SAPoint("AP613").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP613").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP614".
    /// </summary>
    public static class AP614 {

        /// <summary>
        /// Each property is an expression-bodied getter, so the SAPoint is built on every access
        /// rather than once; a loop that reads AP614.X n times constructs n instances.
        /// </summary>
        public static double X => new SAPoint("AP614").X;

        public static double Y => new SAPoint("AP614").Y;

        public static double Offset => new SAPoint("AP614").Offset;

        public static double Elevation => new SAPoint("AP614").Elevation;

        /// <summary>
        /// Returns the distance from the "AP614" point, computed by SAPoint, to the point whose
        /// identifier the caller passes.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP614").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP614").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP614").DistanceTo(otherPoint);

        /// <summary>
        /// The caller's SAPoint is forwarded as is, so the other point can be any instance the
        /// caller built, not only one of these named classes.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP614").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP614").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP614").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP615".
    /// </summary>
    public static class AP615 {

        /// <summary>
        /// Same pattern for "AP615": a new SAPoint per access, with X read from it.
        /// </summary>
        public static double X => new SAPoint("AP615").X;

        public static double Y => new SAPoint("AP615").Y;

        public static double Offset => new SAPoint("AP615").Offset;

        public static double Elevation => new SAPoint("AP615").Elevation;

        /// <summary>
        /// The identifier string is not validated here; whatever the caller passes reaches
        /// SAPoint.DistanceTo unchanged.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP615").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP615").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP615").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP615").SlopeTo(otherPoint);

        /// <summary>
        /// A caller needing several values for "AP615" gets them from separate constructions;
        /// holding one new SAPoint("AP615") would reuse a single instance instead.
        /// </summary>
        public static bool IsValid => new SAPoint("AP615").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP615").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP616".
    /// </summary>
    public static class AP616 {

        /// <summary>
        /// Members of AP616 differ from AP615's only in the literal identifier.
        /// </summary>
        public static double X => new SAPoint("AP616").X;

        public static double Y => new SAPoint("AP616").Y;

        public static double Offset => new SAPoint("AP616").Offset;

        public static double Elevation => new SAPoint("AP616").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP616").DistanceTo(otherPointId);

        /// <summary>
        /// Slope is computed by SAPoint with the "AP616" point as receiver and the named point as
        /// argument.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP616").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP616").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP616").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP616").IsValid;

        /// <summary>
        /// Returns SAPoint's distance from "AP616" to the given SurfaceTarget.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP616").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP617".
    /// </summary>
    public static class AP617 {

        /// <summary>
        /// Reads X for "AP617" through a new SAPoint instance.
        /// </summary>
        public static double X => new SAPoint("AP617").X;

        public static double Y => new SAPoint("AP617").Y;

        public static double Offset => new SAPoint("AP617").Offset;

        public static double Elevation => new SAPoint("AP617").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP617").DistanceTo(otherPointId);

        /// <summary>
        /// The string overload forwards otherPointId unchanged to the "AP617" instance's SlopeTo.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP617").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP617").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP617").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid for "AP617" is a fresh evaluation on each access, not a stored flag.
        /// </summary>
        public static bool IsValid => new SAPoint("AP617").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP617").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP618".
    /// </summary>
    public static class AP618 {

        /// <summary>
        /// Every getter of AP618 builds its own SAPoint("AP618"), so two getters never share an
        /// object.
        /// </summary>
        public static double X => new SAPoint("AP618").X;

        public static double Y => new SAPoint("AP618").Y;

        public static double Offset => new SAPoint("AP618").Offset;

        public static double Elevation => new SAPoint("AP618").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP618").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP618").SlopeTo(otherPointId);

        /// <summary>
        /// Passing another class's point, such as new SAPoint("AP619"), goes through this overload
        /// rather than the string one.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP618").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP618").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP618").IsValid;

        /// <summary>
        /// The surface argument reaches the "AP618" instance unchanged.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP618").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP619".
    /// </summary>
    public static class AP619 {

        /// <summary>
        /// Same per-access construction for "AP619"; X is read from the new instance.
        /// </summary>
        public static double X => new SAPoint("AP619").X;

        public static double Y => new SAPoint("AP619").Y;

        public static double Offset => new SAPoint("AP619").Offset;

        public static double Elevation => new SAPoint("AP619").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP619").DistanceTo(otherPointId);

        /// <summary>
        /// The "AP619" point is the receiver of SlopeTo; the argument names the other end.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP619").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP619").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP619").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP619").IsValid;

        /// <summary>
        /// Distance to the surface is computed by SAPoint for "AP619" and returned as is.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP619").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP620".
    /// </summary>
    public static class AP620 {

        /// <summary>
        /// "AP620" follows the same forwarding pattern as every other class in this file.
        /// </summary>
        public static double X => new SAPoint("AP620").X;

        public static double Y => new SAPoint("AP620").Y;

        public static double Offset => new SAPoint("AP620").Offset;

        public static double Elevation => new SAPoint("AP620").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP620").DistanceTo(otherPointId);

        /// <summary>
        /// Passing "AP620" itself as otherPointId is not special-cased here; SAPoint decides the
        /// result.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP620").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP620").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP620").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP620").IsValid;

        /// <summary>
        /// The SurfaceTarget is forwarded unchanged to the "AP620" instance.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP620").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP621".
    /// </summary>
    public static class AP621 {

        /// <summary>
        /// Reads X through a new SAPoint("AP621").
        /// </summary>
        public static double X => new SAPoint("AP621").X;

        public static double Y => new SAPoint("AP621").Y;

        public static double Offset => new SAPoint("AP621").Offset;

        public static double Elevation => new SAPoint("AP621").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP621").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP621").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP621").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP621").SlopeTo(otherPoint);

        /// <summary>
        /// The validity flag for "AP621" is fetched anew on each access.
        /// </summary>
        public static bool IsValid => new SAPoint("AP621").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP621").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP622".
    /// </summary>
    public static class AP622 {

        /// <summary>
        /// Members of AP622 mirror those of AP621, using only the literal "AP622".
        /// </summary>
        public static double X => new SAPoint("AP622").X;

        public static double Y => new SAPoint("AP622").Y;

        public static double Offset => new SAPoint("AP622").Offset;

        public static double Elevation => new SAPoint("AP622").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP622").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP622").SlopeTo(otherPointId);

        /// <summary>
        /// The caller's SAPoint instance goes to DistanceTo as given.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP622").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP622").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP622").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP622").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP623".
    /// </summary>
    public static class AP623 {

        /// <summary>
        /// Each access to AP623 constructs SAPoint("AP623") before reading the value.
        /// </summary>
        public static double X => new SAPoint("AP623").X;

        public static double Y => new SAPoint("AP623").Y;

        public static double Offset => new SAPoint("AP623").Offset;

        public static double Elevation => new SAPoint("AP623").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP623").DistanceTo(otherPointId);

        /// <summary>
        /// The identifier string passes to SlopeTo on the "AP623" instance without checks.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP623").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP623").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP623").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP623").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP623").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP624".
    /// </summary>
    public static class AP624 {

        /// <summary>
        /// Reads X for "AP624" from a new instance; no value is cached between reads.
        /// </summary>
        public static double X => new SAPoint("AP624").X;

        public static double Y => new SAPoint("AP624").Y;

        public static double Offset => new SAPoint("AP624").Offset;

        public static double Elevation => new SAPoint("AP624").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP624").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP624").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP624").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP624").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP624").IsValid;

        /// <summary>
        /// Returns SAPoint's surface distance for "AP624" as is.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP624").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP625".
    /// </summary>
    public static class AP625 {

        /// <summary>
        /// Same construction per access for "AP625".
        /// </summary>
        public static double X => new SAPoint("AP625").X;

        public static double Y => new SAPoint("AP625").Y;

        public static double Offset => new SAPoint("AP625").Offset;

        public static double Elevation => new SAPoint("AP625").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP625").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP625").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP625").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP625").SlopeTo(otherPoint);

        /// <summary>
        /// IsValid is answered by a separate SAPoint from the one used for X or Y.
        /// </summary>
        public static bool IsValid => new SAPoint("AP625").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP625").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP626".
    /// </summary>
    public static class AP626 {

        /// <summary>
        /// Members of AP626 differ from AP625's only in the identifier literal.
        /// </summary>
        public static double X => new SAPoint("AP626").X;

        public static double Y => new SAPoint("AP626").Y;

        public static double Offset => new SAPoint("AP626").Offset;

        public static double Elevation => new SAPoint("AP626").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP626").DistanceTo(otherPointId);

        public static double SlopeTo(string otherPointId) => new SAPoint("AP626").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP626").DistanceTo(otherPoint);

        /// <summary>
        /// The "AP626" point is the receiver of SlopeTo; the caller's SAPoint is the argument.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP626").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP626").IsValid;

        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP626").DistanceToSurface(surface);

    }

    /// <summary>
    /// API point named "AP627".
    /// </summary>
    public static class AP627 {

        /// <summary>
        /// AP627 closes the run of classes and uses the same per-access construction with "AP627".
        /// </summary>
        public static double X => new SAPoint("AP627").X;

        public static double Y => new SAPoint("AP627").Y;

        public static double Offset => new SAPoint("AP627").Offset;

        public static double Elevation => new SAPoint("AP627").Elevation;

        public static double DistanceTo(string otherPointId) => new SAPoint("AP627").DistanceTo(otherPointId);

        /// <summary>
        /// otherPointId passes unchanged to SlopeTo on the "AP627" instance.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP627").SlopeTo(otherPointId);

        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP627").DistanceTo(otherPoint);

        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP627").SlopeTo(otherPoint);

        public static bool IsValid => new SAPoint("AP627").IsValid;

        /// <summary>
        /// The surface argument reaches the "AP627" instance unchanged, and its result is returned
        /// directly.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP627").DistanceToSurface(surface);

    }
}
