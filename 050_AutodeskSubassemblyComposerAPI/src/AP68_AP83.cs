/*
 * Sixteen static classes, AP68 through AP83, each give parameterless access to one point by its
 * string id, so an expression can write AP70.Offset without first building a point. Every member
 * constructs a new SAPoint from its class's literal id and returns what the same-named member of
 * that instance returns, unchanged. No class has fields, a static constructor or caching, so the
 * classes share no state and nothing carries over between calls. Because no member catches
 * anything, whatever the SAPoint constructor or member throws reaches the caller directly.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// Every member passes the literal "AP68". The literal has to match the class name in all ten
    /// places, because one mistyped id would make that single member read a different point while
    /// the other nine stay correct.
    /// </summary>
    public static class AP68 {
        /// <summary>
        /// X and Y each build their own instance, so reading both creates two SAPoint objects. A
        /// caller that wants several values from one instance can construct new SAPoint("AP68")
        /// itself and read from it, exactly as these members do internally.
        /// </summary>
        public static double X => new SAPoint("AP68").X;
        public static double Y => new SAPoint("AP68").Y;
        public static double Offset => new SAPoint("AP68").Offset;
        public static double Elevation => new SAPoint("AP68").Elevation;
        /// <summary>
        /// The string overload hands the other point's id straight to SAPoint.DistanceTo(string),
        /// so AP68.DistanceTo("AP69") asks AP68's instance about the point named "AP69".
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP68").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP68").SlopeTo(otherPointId);
        /// <summary>
        /// A static class such as AP69 cannot be passed here, since this overload needs an SAPoint
        /// instance. A bare null argument to DistanceTo does not compile, because the string and
        /// SAPoint overloads accept it equally well.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP68").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP68").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid is read from its own fresh instance, so checking AP68.IsValid before reading
        /// AP68.X does not share an object with the later read.
        /// </summary>
        public static bool IsValid => new SAPoint("AP68").IsValid;
        /// <summary>
        /// The surface argument is forwarded as given, null included; how SAPoint.DistanceToSurface
        /// treats it is decided there.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP68").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class has the same forwarding shape as AP68, bound to "AP69". The sixteen classes stay
    /// interchangeable in expressions only while a member added to or removed from one is repeated
    /// in all of them.
    /// </summary>
    public static class AP69 {
        public static double X => new SAPoint("AP69").X;
        public static double Y => new SAPoint("AP69").Y;
        public static double Offset => new SAPoint("AP69").Offset;
        public static double Elevation => new SAPoint("AP69").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP69").DistanceTo(otherPointId);
        /// <summary>
        /// The receiver is always AP69's point and the argument is the other point. So
        /// AP69.SlopeTo("AP70") and AP70.SlopeTo("AP69") make the same call with the roles swapped,
        /// and any sign or direction in the result comes from SAPoint.
        /// </summary>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP69").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP69").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP69").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP69").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP69").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP70". Its properties are get-only expression bodies, so nothing
    /// here can assign X, Y, Offset or Elevation.
    /// </summary>
    public static class AP70 {
        public static double X => new SAPoint("AP70").X;
        public static double Y => new SAPoint("AP70").Y;
        /// <summary>
        /// Offset and Elevation come from the SAPoint just as X and Y do; this class applies no
        /// conversion between the two pairs.
        /// </summary>
        public static double Offset => new SAPoint("AP70").Offset;
        public static double Elevation => new SAPoint("AP70").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP70").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP70").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP70").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP70").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP70").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP70").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP71". Each value comes from an instance built at the moment of the
    /// call, not from anything stored when the type loads.
    /// </summary>
    public static class AP71 {
        public static double X => new SAPoint("AP71").X;
        public static double Y => new SAPoint("AP71").Y;
        public static double Offset => new SAPoint("AP71").Offset;
        public static double Elevation => new SAPoint("AP71").Elevation;
        /// <summary>
        /// AP71.DistanceTo("AP71") compiles and passes the class's own id as the other point; what
        /// a point measured to itself yields is up to SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP71").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP71").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP71").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP71").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP71").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP71").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP72". Like the others, it forwards each result without rounding,
    /// checking or defaulting.
    /// </summary>
    public static class AP72 {
        public static double X => new SAPoint("AP72").X;
        public static double Y => new SAPoint("AP72").Y;
        public static double Offset => new SAPoint("AP72").Offset;
        public static double Elevation => new SAPoint("AP72").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP72").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP72").SlopeTo(otherPointId);
        /// <summary>
        /// To measure from AP72 to another class's point through this overload, the caller passes
        /// new SAPoint("AP73") or a similar instance, because the class name AP73 alone is not a
        /// value.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP72").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP72").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP72").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP72").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP73". Renaming the class without changing its literals, or the
    /// other way round, breaks the match between name and point.
    /// </summary>
    public static class AP73 {
        public static double X => new SAPoint("AP73").X;
        public static double Y => new SAPoint("AP73").Y;
        public static double Offset => new SAPoint("AP73").Offset;
        public static double Elevation => new SAPoint("AP73").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP73").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP73").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP73").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP73").SlopeTo(otherPoint);
        /// <summary>
        /// IsValid gives no guard to the other members: X and the rest of this class construct and
        /// read the point whether or not IsValid would return true.
        /// </summary>
        public static bool IsValid => new SAPoint("AP73").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP73").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP74" and follows the same ten-member pattern.
    /// </summary>
    public static class AP74 {
        public static double X => new SAPoint("AP74").X;
        public static double Y => new SAPoint("AP74").Y;
        public static double Offset => new SAPoint("AP74").Offset;
        public static double Elevation => new SAPoint("AP74").Elevation;
        /// <summary>
        /// The id string is passed through untouched, so a misspelled id such as "ap75" reaches
        /// SAPoint as it is, and the outcome depends on how SAPoint handles unknown ids.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP74").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP74").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP74").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP74").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP74").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP74").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP75". Its two DistanceTo and two SlopeTo overloads differ only in
    /// whether the other point arrives as an id or as an instance.
    /// </summary>
    public static class AP75 {
        public static double X => new SAPoint("AP75").X;
        public static double Y => new SAPoint("AP75").Y;
        public static double Offset => new SAPoint("AP75").Offset;
        public static double Elevation => new SAPoint("AP75").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP75").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP75").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP75").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP75").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP75").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP75").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP76". Each member is a single expression, so every call is one
    /// construction followed by one forwarded call.
    /// </summary>
    public static class AP76 {
        public static double X => new SAPoint("AP76").X;
        public static double Y => new SAPoint("AP76").Y;
        public static double Offset => new SAPoint("AP76").Offset;
        public static double Elevation => new SAPoint("AP76").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP76").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP76").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP76").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP76").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP76").IsValid;
        /// <summary>
        /// A new SAPoint is made for every call, so measuring to several surfaces builds one
        /// instance per surface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP76").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP77".
    /// </summary>
    public static class AP77 {
        public static double X => new SAPoint("AP77").X;
        public static double Y => new SAPoint("AP77").Y;
        public static double Offset => new SAPoint("AP77").Offset;
        public static double Elevation => new SAPoint("AP77").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP77").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP77").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP77").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP77").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP77").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP77").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP78".
    /// </summary>
    public static class AP78 {
        public static double X => new SAPoint("AP78").X;
        public static double Y => new SAPoint("AP78").Y;
        public static double Offset => new SAPoint("AP78").Offset;
        public static double Elevation => new SAPoint("AP78").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP78").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP78").SlopeTo(otherPointId);
        /// <summary>
        /// The SAPoint argument can be one built from any id, including "AP78" itself, and is
        /// handed on unchanged.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP78").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP78").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP78").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP78").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP79".
    /// </summary>
    public static class AP79 {
        public static double X => new SAPoint("AP79").X;
        public static double Y => new SAPoint("AP79").Y;
        public static double Offset => new SAPoint("AP79").Offset;
        public static double Elevation => new SAPoint("AP79").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP79").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP79").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP79").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP79").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP79").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP79").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP80".
    /// </summary>
    public static class AP80 {
        public static double X => new SAPoint("AP80").X;
        public static double Y => new SAPoint("AP80").Y;
        public static double Offset => new SAPoint("AP80").Offset;
        public static double Elevation => new SAPoint("AP80").Elevation;
        /// <summary>
        /// AP80.DistanceTo("AP81") and AP81.DistanceTo("AP80") differ only in which id builds the
        /// receiver; whether they agree depends on SAPoint.
        /// </summary>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP80").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP80").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP80").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP80").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP80").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP80").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP81".
    /// </summary>
    public static class AP81 {
        public static double X => new SAPoint("AP81").X;
        public static double Y => new SAPoint("AP81").Y;
        public static double Offset => new SAPoint("AP81").Offset;
        public static double Elevation => new SAPoint("AP81").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP81").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP81").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP81").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP81").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP81").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP81").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP82".
    /// </summary>
    public static class AP82 {
        public static double X => new SAPoint("AP82").X;
        public static double Y => new SAPoint("AP82").Y;
        public static double Offset => new SAPoint("AP82").Offset;
        public static double Elevation => new SAPoint("AP82").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP82").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP82").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP82").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP82").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP82").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP82").DistanceToSurface(surface);
    }
}
namespace Autodesk.SubassemblyComposer.API {
    /// <summary>
    /// This class is bound to "AP83", the last in the run that starts at AP68. It repeats the same
    /// ten forwarding members unchanged.
    /// </summary>
    public static class AP83 {
        public static double X => new SAPoint("AP83").X;
        public static double Y => new SAPoint("AP83").Y;
        public static double Offset => new SAPoint("AP83").Offset;
        public static double Elevation => new SAPoint("AP83").Elevation;
        public static double DistanceTo(string otherPointId) => new SAPoint("AP83").DistanceTo(otherPointId);
        public static double SlopeTo(string otherPointId) => new SAPoint("AP83").SlopeTo(otherPointId);
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP83").DistanceTo(otherPoint);
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP83").SlopeTo(otherPoint);
        public static bool IsValid => new SAPoint("AP83").IsValid;
        /// <summary>
        /// Like every other member here, this one allocates a fresh SAPoint per call, so frequent
        /// evaluation allocates in proportion to the number of reads.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP83").DistanceToSurface(surface);
    }
}
