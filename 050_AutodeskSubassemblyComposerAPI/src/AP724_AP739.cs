/*
 * Sixteen static classes, AP724 through AP739, each wrap one fixed id string in static members
 * that forward to SAPoint. Every member constructs a new SAPoint from its class's id and returns
 * that instance's property or method result unchanged. As a result, no state is kept or shared
 * between calls, and none of the classes calls another. Coordinates, validity, distances, slopes
 * and surface distance all come from SAPoint, and any exception it throws passes straight to the
 * caller. This code requires no particular order of calls.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static class with no fields. The literal "AP724", repeated in all ten members, is its only
    /// data. Changing the id means editing every literal, or the members would address different
    /// SAPoint ids.
    /// </summary>
    public static class AP724
    {
        public static double X
        {
            // Each read constructs a fresh SAPoint("AP724"). Reading X and then Y builds two
            // separate instances, so whether the pair agrees depends on SAPoint, not on this
            // class.
            get { return new SAPoint("AP724").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP724").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP724").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP724").Elevation; }
        }


        /// <summary>
        /// The string overload passes otherPointId through with no null or empty check here. The
        /// compiler picks between this overload and the SAPoint one below by the argument's static
        /// type.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP724").DistanceTo(otherPointId);
        }

        /// <summary>
        /// This class's point is always the receiver and the argument is the other end. So
        /// AP724.SlopeTo("AP725") and AP725.SlopeTo("AP724") run through different receivers, and
        /// any sign or symmetry rule belongs to SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP724").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP724").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP724").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP724").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP724").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Same forwarding shape as the class above, with the id "AP725". No member caches an SAPoint,
    /// so every call constructs one.
    /// </summary>
    public static class AP725
    {
        public static double X
        {
            get { return new SAPoint("AP725").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP725").Y; }
        }

        /// <summary>
        /// Offset is read from its own newly built SAPoint rather than derived here from X or Y.
        /// </summary>
        public static double Offset
        {
            get { return new SAPoint("AP725").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP725").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP725").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP725").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP725").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP725").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Validity is reported, not enforced. The other members do not consult IsValid first, so
        /// reading X for an invalid id yields whatever SAPoint returns or throws.
        /// </summary>
        public static bool IsValid
        {
            get { return new SAPoint("AP725").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP725").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Forwards to SAPoint("AP726") in every member. The class has no constructor, fields or
    /// locking, and each call stands alone.
    /// </summary>
    public static class AP726
    {
        public static double X
        {
            get { return new SAPoint("AP726").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP726").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP726").Offset; }
        }

        /// <summary>
        /// Elevation is returned exactly as SAPoint gives it, with no unit conversion or rounding
        /// in between.
        /// </summary>
        public static double Elevation
        {
            get { return new SAPoint("AP726").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP726").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP726").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP726").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP726").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP726").IsValid; }
        }

        /// <summary>
        /// The surface argument goes straight to SAPoint.DistanceToSurface with no null check here,
        /// so SAPoint decides how a missing surface is handled.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP726").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for the id "AP727". Being static, it cannot be passed around as a value, so a caller
    /// needing an object must construct SAPoint("AP727") itself.
    /// </summary>
    public static class AP727
    {
        public static double X
        {
            get { return new SAPoint("AP727").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP727").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP727").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP727").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP727").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP727").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Takes an SAPoint the caller has already built, so only this side is constructed here.
        /// For example, AP727.DistanceTo(new SAPoint("AP728")) builds two instances in total, one
        /// per operand.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP727").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP727").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP727").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP727").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Each member creates SAPoint("AP728") anew. A caller reading X, Y and Elevation in one
    /// expression triggers three constructions.
    /// </summary>
    public static class AP728
    {
        public static double X
        {
            get { return new SAPoint("AP728").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP728").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP728").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP728").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP728").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Returns SAPoint's slope as a double, unchanged. An unknown id or a degenerate pair is
        /// handled, if at all, inside SAPoint, and any exception propagates uncaught.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP728").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP728").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP728").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP728").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP728").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Static wrapper for the id "AP729". It uses no other AP class, so editing it leaves its
    /// neighbours untouched.
    /// </summary>
    public static class AP729
    {
        public static double X
        {
            get { return new SAPoint("AP729").X; }
        }

        /// <summary>
        /// Y, like X, comes from a separate SAPoint construction, so this code never reads X and Y
        /// for this id from the same instance.
        /// </summary>
        public static double Y
        {
            get { return new SAPoint("AP729").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP729").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP729").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP729").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP729").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP729").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Slope toward an SAPoint the caller supplies. Unlike the string overload, this one hands
        /// over an object rather than an id.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP729").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP729").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP729").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// For example, AP730.X builds SAPoint("AP730") and returns its X. A following AP730.IsValid
    /// builds a second SAPoint("AP730") and returns its flag, with no instance shared between the
    /// two.
    /// </summary>
    public static class AP730
    {
        public static double X
        {
            get { return new SAPoint("AP730").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP730").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP730").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP730").Elevation; }
        }


        /// <summary>
        /// The other point is named by an id string here, so the compiler does not catch a misspelt
        /// id. The SAPoint overload below is type-checked at compile time.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP730").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP730").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP730").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP730").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP730").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP730").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Mirrors the other classes member for member, with the id "AP731". The literal must match in
    /// all ten members for them to refer to one SAPoint id.
    /// </summary>
    public static class AP731
    {
        public static double X
        {
            get { return new SAPoint("AP731").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP731").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP731").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP731").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP731").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP731").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP731").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP731").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP731").IsValid; }
        }

        /// <summary>
        /// Surface distance from this class's id to the supplied target, which is passed on
        /// unchanged. The double SAPoint returns is handed back as is.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP731").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Holds no mutable state, so concurrent calls share nothing within this class. Any threading
    /// concerns lie in SAPoint's constructor and members.
    /// </summary>
    public static class AP732
    {
        public static double X
        {
            get { return new SAPoint("AP732").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP732").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP732").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP732").Elevation; }
        }


        /// <summary>
        /// Distance by id, with this class's point as the receiver. AP732.DistanceTo("AP733")
        /// constructs one SAPoint here and passes "AP733" on as a string.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP732").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP732").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP732").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP732").SlopeTo(otherPoint);
        }

        /// <summary>
        /// The only bool member. Checking it first is left to the caller, because the numeric
        /// members do not.
        /// </summary>
        public static bool IsValid
        {
            get { return new SAPoint("AP732").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP732").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Forwards to SAPoint("AP733"). The two DistanceTo and two SlopeTo overloads differ only in
    /// whether the other end is given as an id string or as an SAPoint.
    /// </summary>
    public static class AP733
    {
        public static double X
        {
            get { return new SAPoint("AP733").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP733").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP733").Offset; }
        }

        /// <summary>
        /// Elevation comes from its own SAPoint instance, so it can be read without first reading
        /// X, Y or Offset. No member relies on another being called earlier.
        /// </summary>
        public static double Elevation
        {
            get { return new SAPoint("AP733").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP733").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP733").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP733").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP733").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP733").IsValid; }
        }

        /// <summary>
        /// Surface distance for this id. Nothing is caught here, so any exception SAPoint raises
        /// for an unusable surface reaches the caller.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP733").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Static wrapper whose members each begin with new SAPoint("AP734"). The class holds no
    /// instance of its own.
    /// </summary>
    public static class AP734
    {
        public static double X
        {
            get { return new SAPoint("AP734").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP734").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP734").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP734").Elevation; }
        }


        /// <summary>
        /// The id string is forwarded as given, and this code does not normalise case or
        /// whitespace.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP734").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP734").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP734").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Slope from this id toward the supplied SAPoint. The argument is not checked here before
        /// the call.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP734").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP734").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP734").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// The same ten forwarding members, with the id "AP735". A new SAPoint member is not exposed
    /// here until a matching forwarder is written.
    /// </summary>
    public static class AP735
    {
        public static double X
        {
            get { return new SAPoint("AP735").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP735").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP735").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP735").Elevation; }
        }


        /// <summary>
        /// Distance from "AP735" to the given id. The result is not clamped or validated, so
        /// whatever SAPoint produces, including NaN, reaches the caller unchanged.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP735").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP735").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP735").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP735").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP735").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP735").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "AP736". Each result depends only on the fixed id, the arguments and SAPoint,
    /// since this class adds no logic.
    /// </summary>
    public static class AP736
    {
        public static double X
        {
            // X for "AP736", taken from a new instance. A caller needing X several times can hold
            // one SAPoint itself to avoid repeated construction.
            get { return new SAPoint("AP736").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP736").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP736").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP736").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP736").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP736").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP736").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP736").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP736").IsValid; }
        }

        /// <summary>
        /// The surface target is passed through unchanged. Changing the SurfaceTarget alters only
        /// the argument, while the point side stays "AP736".
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP736").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Forwards every query to SAPoint("AP737"). The string literal is the only thing that sets
    /// this class apart from its neighbours.
    /// </summary>
    public static class AP737
    {
        public static double X
        {
            get { return new SAPoint("AP737").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP737").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP737").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP737").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP737").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Slope by id, with "AP737" as the receiver. Reversing the pair means calling the other
        /// id's class, or SAPoint directly, with "AP737" as the argument.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP737").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP737").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP737").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP737").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP737").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Static class for "AP738". It has no instances, implements no interface and cannot be used as
    /// a generic type argument.
    /// </summary>
    public static class AP738
    {
        public static double X
        {
            get { return new SAPoint("AP738").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP738").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP738").Offset; }
        }

        public static double Elevation
        {
            get { return new SAPoint("AP738").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP738").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP738").SlopeTo(otherPointId);
        }

        /// <summary>
        /// DistanceTo with an SAPoint. The other operand is whatever object the caller passes, even
        /// one built for "AP738" itself.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP738").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP738").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP738").IsValid; }
        }

        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP738").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Last of the sixteen wrappers, for "AP739". Like the others, it forwards all ten members to a
    /// freshly built SAPoint and returns the results unaltered.
    /// </summary>
    public static class AP739
    {
        public static double X
        {
            get { return new SAPoint("AP739").X; }
        }

        public static double Y
        {
            get { return new SAPoint("AP739").Y; }
        }

        public static double Offset
        {
            get { return new SAPoint("AP739").Offset; }
        }

        /// <summary>
        /// Elevation is returned as SAPoint gives it for "AP739". No default is substituted here
        /// when the id is not valid.
        /// </summary>
        public static double Elevation
        {
            get { return new SAPoint("AP739").Elevation; }
        }


        public static double DistanceTo(string otherPointId)
        {
            return new SAPoint("AP739").DistanceTo(otherPointId);
        }

        public static double SlopeTo(string otherPointId)
        {
            return new SAPoint("AP739").SlopeTo(otherPointId);
        }

        public static double DistanceTo(SAPoint otherPoint)
        {
            return new SAPoint("AP739").DistanceTo(otherPoint);
        }

        public static double SlopeTo(SAPoint otherPoint)
        {
            return new SAPoint("AP739").SlopeTo(otherPoint);
        }

        public static bool IsValid
        {
            get { return new SAPoint("AP739").IsValid; }
        }

        /// <summary>
        /// Surface distance from "AP739" to the given target. As in every class here, the surface
        /// is neither checked nor stored, and SAPoint's result or exception goes straight back.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            return new SAPoint("AP739").DistanceToSurface(surface);
        }
    }
}
