namespace Autodesk.SubassemblyComposer.API
{
    using Autodesk.SubassemblyComposer.WorkflowEngine;

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P834.
    /// </summary>
    public static class P834
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P834").X;
        /// <summary>
        /// Every member builds a fresh SAPoint from the literal id, and the class holds no fields.
        /// Reading X and then Y is two separate lookups, not one shared point.
        /// </summary>
        public static double Y => new SAPoint("P834").Y;
        /// <summary>
        /// Offset comes from its own SAPoint as well. Code that needs several values at once gets
        /// each from a separate instance.
        /// </summary>
        public static double Offset => new SAPoint("P834").Offset;
        public static double Elevation => new SAPoint("P834").Elevation;
        /// <summary>
        /// The string overload passes the other id through unchanged. Ids follow the "P" plus three
        /// digits pattern used in this file, for example "P835".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P834").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P834").SlopeTo(otherPointId);
        /// <summary>
        /// This overload and the string one differ only in parameter type. A call like
        /// DistanceTo(null) matches both and fails to compile, so a null argument needs a cast to
        /// pick one.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P834").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P834").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is also read from a fresh SAPoint, not from the instance that produced X or
        /// Elevation.
        /// </summary>
        public static bool IsValid => new SAPoint("P834").IsValid;
        /// <summary>
        /// The surface argument is passed straight to SAPoint with no check made here.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P834").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P835.
    /// </summary>
    public static class P835
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P835").X;
        /// <summary>
        /// The id literal must equal the class name. A copied block with a stale literal would
        /// quietly return another point's values.
        /// </summary>
        public static double Y => new SAPoint("P835").Y;
        public static double Offset => new SAPoint("P835").Offset;
        public static double Elevation => new SAPoint("P835").Elevation;
        /// <summary>
        /// Other points can be named by id string or given as an SAPoint. Both forms forward to the
        /// same-named member of SAPoint for "P835".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P835").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P835").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P835").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P835").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P835").IsValid;
        /// <summary>
        /// Nothing is cached, so each call repeats the point lookup for "P835".
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P835").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P836.
    /// </summary>
    public static class P836
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P836").X;
        /// <summary>
        /// Every member here uses "P836". Changing the literal in one member but not the rest would
        /// mix two points inside one class.
        /// </summary>
        public static double Y => new SAPoint("P836").Y;
        public static double Offset => new SAPoint("P836").Offset;
        public static double Elevation => new SAPoint("P836").Elevation;
        /// <summary>
        /// The calling point is always "P836"; the argument only names the other end.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P836").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P836").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P836").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P836").SlopeTo(otherPoint);
        /// <summary>
        /// Validity is fetched per call. A true result does not hold over later reads, which each
        /// build a new SAPoint.
        /// </summary>
        public static bool IsValid => new SAPoint("P836").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P836").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P837.
    /// </summary>
    public static class P837
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P837").X;
        /// <summary>
        /// The ten members of each class are identical except for the id. Any member added to one
        /// class has to be added to all seventeen, P834 through P850.
        /// </summary>
        public static double Y => new SAPoint("P837").Y;
        public static double Offset => new SAPoint("P837").Offset;
        public static double Elevation => new SAPoint("P837").Elevation;
        /// <summary>
        /// Distance is taken from "P837" to the named point. The order of the two points is fixed
        /// by this wrapper.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P837").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P837").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P837").DistanceTo(otherPoint);
        /// <summary>
        /// For slopes the order may matter: this always computes from "P837" toward the other
        /// point.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P837").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("P837").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P837").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P838.
    /// </summary>
    public static class P838
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P838").X;
        /// <summary>
        /// Y, like X, comes from its own SAPoint("P838"); no instance is shared between properties.
        /// </summary>
        public static double Y => new SAPoint("P838").Y;
        public static double Offset => new SAPoint("P838").Offset;
        public static double Elevation => new SAPoint("P838").Elevation;
        /// <summary>
        /// Passing "P838" here asks SAPoint for the distance from the point to itself.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P838").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P838").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P838").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P838").SlopeTo(otherPoint);
        /// <summary>
        /// This check and any later coordinate read are separate lookups.
        /// </summary>
        public static bool IsValid => new SAPoint("P838").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P838").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P839.
    /// </summary>
    public static class P839
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P839").X;
        /// <summary>
        /// Each property read allocates an SAPoint, so reads inside a loop allocate once per read.
        /// </summary>
        public static double Y => new SAPoint("P839").Y;
        public static double Offset => new SAPoint("P839").Offset;
        public static double Elevation => new SAPoint("P839").Elevation;
        /// <summary>
        /// The string form takes the id as given; no trimming or case change happens here.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P839").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P839").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P839").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P839").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid belongs to "P839" alone and says nothing about the point an argument names.
        /// </summary>
        public static bool IsValid => new SAPoint("P839").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P839").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P840.
    /// </summary>
    public static class P840
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P840").X;
        /// <summary>
        /// All properties return double, so values carry no units here. Units come from SAPoint.
        /// </summary>
        public static double Y => new SAPoint("P840").Y;
        public static double Offset => new SAPoint("P840").Offset;
        public static double Elevation => new SAPoint("P840").Elevation;
        /// <summary>
        /// This is the string overload for "P840"; the SAPoint overload below takes an instance.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P840").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P840").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P840").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P840").SlopeTo(otherPoint);
        /// <summary>
        /// Validity of "P840" is read afresh on each access.
        /// </summary>
        public static bool IsValid => new SAPoint("P840").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P840").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P841.
    /// </summary>
    public static class P841
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P841").X;
        /// <summary>
        /// Y for "P841" comes from a new lookup, independent of X.
        /// </summary>
        public static double Y => new SAPoint("P841").Y;
        public static double Offset => new SAPoint("P841").Offset;
        public static double Elevation => new SAPoint("P841").Elevation;
        /// <summary>
        /// Distance starts from "P841"; swapping points means calling on the other class.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P841").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P841").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P841").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P841").SlopeTo(otherPoint);
        /// <summary>
        /// A fresh SAPoint("P841") answers this check.
        /// </summary>
        public static bool IsValid => new SAPoint("P841").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P841").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P842.
    /// </summary>
    public static class P842
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P842").X;
        /// <summary>
        /// The literal "P842" must stay in step with the class name P842.
        /// </summary>
        public static double Y => new SAPoint("P842").Y;
        public static double Offset => new SAPoint("P842").Offset;
        public static double Elevation => new SAPoint("P842").Elevation;
        /// <summary>
        /// The other id is forwarded unchanged from "P842".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P842").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P842").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P842").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P842").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid for "P842" is not cached between calls.
        /// </summary>
        public static bool IsValid => new SAPoint("P842").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P842").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P843.
    /// </summary>
    public static class P843
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P843").X;
        /// <summary>
        /// Y for "P843" is its own lookup; no state is kept in the class.
        /// </summary>
        public static double Y => new SAPoint("P843").Y;
        public static double Offset => new SAPoint("P843").Offset;
        public static double Elevation => new SAPoint("P843").Elevation;
        /// <summary>
        /// The distance origin is fixed at "P843".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P843").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P843").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P843").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P843").SlopeTo(otherPoint);
        /// <summary>
        /// Validity of "P843" is fetched per call.
        /// </summary>
        public static bool IsValid => new SAPoint("P843").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P843").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P844.
    /// </summary>
    public static class P844
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P844").X;
        /// <summary>
        /// Each read of "P844" builds a new SAPoint.
        /// </summary>
        public static double Y => new SAPoint("P844").Y;
        public static double Offset => new SAPoint("P844").Offset;
        public static double Elevation => new SAPoint("P844").Elevation;
        /// <summary>
        /// The string id is forwarded as given from "P844".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P844").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P844").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P844").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P844").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid for "P844" comes from a separate instance.
        /// </summary>
        public static bool IsValid => new SAPoint("P844").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P844").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P845.
    /// </summary>
    public static class P845
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P845").X;
        /// <summary>
        /// The literal "P845" matches the class name P845.
        /// </summary>
        public static double Y => new SAPoint("P845").Y;
        public static double Offset => new SAPoint("P845").Offset;
        public static double Elevation => new SAPoint("P845").Elevation;
        /// <summary>
        /// The distance origin is always "P845".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P845").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P845").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P845").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P845").SlopeTo(otherPoint);
        /// <summary>
        /// Validity of "P845" is read on every access.
        /// </summary>
        public static bool IsValid => new SAPoint("P845").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P845").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P846.
    /// </summary>
    public static class P846
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P846").X;
        /// <summary>
        /// Y for "P846" is read independently of X.
        /// </summary>
        public static double Y => new SAPoint("P846").Y;
        public static double Offset => new SAPoint("P846").Offset;
        public static double Elevation => new SAPoint("P846").Elevation;
        /// <summary>
        /// The other id is forwarded from "P846" unchanged.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P846").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P846").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P846").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P846").SlopeTo(otherPoint);
        /// <summary>
        /// The check for "P846" is not cached.
        /// </summary>
        public static bool IsValid => new SAPoint("P846").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P846").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P847.
    /// </summary>
    public static class P847
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P847").X;
        /// <summary>
        /// The literal "P847" must match the class name.
        /// </summary>
        public static double Y => new SAPoint("P847").Y;
        public static double Offset => new SAPoint("P847").Offset;
        public static double Elevation => new SAPoint("P847").Elevation;
        /// <summary>
        /// The distance origin is fixed at "P847".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P847").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P847").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P847").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P847").SlopeTo(otherPoint);
        /// <summary>
        /// Each call builds a new SAPoint("P847") for validity.
        /// </summary>
        public static bool IsValid => new SAPoint("P847").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P847").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P848.
    /// </summary>
    public static class P848
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P848").X;
        /// <summary>
        /// Y for "P848" comes from a fresh lookup.
        /// </summary>
        public static double Y => new SAPoint("P848").Y;
        public static double Offset => new SAPoint("P848").Offset;
        public static double Elevation => new SAPoint("P848").Elevation;
        /// <summary>
        /// The other id is forwarded from "P848".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P848").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P848").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P848").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P848").SlopeTo(otherPoint);
        /// <summary>
        /// Validity of "P848" is read per call.
        /// </summary>
        public static bool IsValid => new SAPoint("P848").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P848").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P849.
    /// </summary>
    public static class P849
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P849").X;
        /// <summary>
        /// The literal "P849" must match the class name.
        /// </summary>
        public static double Y => new SAPoint("P849").Y;
        public static double Offset => new SAPoint("P849").Offset;
        public static double Elevation => new SAPoint("P849").Elevation;
        /// <summary>
        /// The distance origin is always "P849".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P849").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P849").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P849").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P849").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid for "P849" is not cached.
        /// </summary>
        public static bool IsValid => new SAPoint("P849").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P849").DistanceToSurface(surface);
    }

    /// <summary>
    /// Represents the calculated horizontal position (X, Y), Offset, and Elevation for the constraint point P850.
    /// </summary>
    public static class P850
    {
        // Parameterless properties for easy access within the subassembly logic
        public static double X => new SAPoint("P850").X;
        /// <summary>
        /// This is the last class in the run P834 to P850. Its literal "P850" must match its name.
        /// </summary>
        public static double Y => new SAPoint("P850").Y;
        public static double Offset => new SAPoint("P850").Offset;
        public static double Elevation => new SAPoint("P850").Elevation;
        /// <summary>
        /// The other id is forwarded from "P850" unchanged.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("P850").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("P850").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P850").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P850").SlopeTo(otherPoint);
        /// <summary>
        /// Validity of "P850" is fetched on every access.
        /// </summary>
        public static bool IsValid => new SAPoint("P850").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P850").DistanceToSurface(surface);
    }
}
