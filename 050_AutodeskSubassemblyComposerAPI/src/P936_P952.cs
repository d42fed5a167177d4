/*
 * Gives named static shortcuts for the points with IDs P936 through P952, so calling code can
 * write P940.X instead of building an SAPoint by ID. Each of the seventeen static classes is the
 * same wrapper: every property read and every method call constructs a new SAPoint from the
 * class's hard-coded ID string and forwards to the member of the same name on it. No class holds
 * fields or caches anything, so each result comes from whatever SAPoint resolves for that ID at
 * the moment of the call, and no call order is required between members. The ID literal inside
 * each class is the only thing that differs between classes, so it must match the class name for
 * the shortcut to reach the intended point.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    #region P point classes for direct access

    /// <summary>
    /// Wrapper for ID "P936". The literal is repeated in every member below rather than held in a
    /// constant, so renaming or copying this class means editing all ten occurrences.
    /// </summary>
    public static class P936
    {
        /// <summary>
        /// Each coordinate property builds its own SAPoint, so reading X and then Y here is two
        /// separate constructions. A caller that needs several values repeatedly can build one
        /// SAPoint("P936") itself instead.
        /// </summary>
        public static double X => new SAPoint("P936").X;
        public static double Y => new SAPoint("P936").Y;
        public static double Offset => new SAPoint("P936").Offset;
        public static double Elevation => new SAPoint("P936").Elevation;
        /// <summary>
        /// String overload: the other point is given by its ID and passed through unchanged, so
        /// P936.DistanceTo("P940") is the same as new SAPoint("P936").DistanceTo("P940").
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P936");
            return origin.DistanceTo(otherPointId);
        }
        /// <summary>
        /// P936 is always the origin and the argument is always the target. The result is whatever
        /// SAPoint.SlopeTo returns for that order, so swapping the two IDs starts from a different
        /// origin point.
        /// </summary>
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P936");
            return origin.SlopeTo(otherPointId);
        }
        /// <summary>
        /// Overload for a point object the caller already holds. Only the origin is rebuilt from
        /// its ID, and the target object is passed as is.
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P936");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P936");
            return origin.SlopeTo(otherPoint);
        }
        /// <summary>
        /// Read from a fresh SAPoint, separate from the one used by X or DistanceTo. A check here
        /// and a later coordinate read are therefore two independent lookups of the same ID.
        /// </summary>
        public static bool IsValid => new SAPoint("P936").IsValid;
        /// <summary>
        /// The surface target is passed through as given. This wrapper adds no check of its own
        /// before SAPoint.DistanceToSurface.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P936");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Same forwarding pattern with ID "P937". Nothing is shared with P936, so the two classes can
    /// be changed independently.
    /// </summary>
    public static class P937
    {
        public static double X => new SAPoint("P937").X;
        public static double Y => new SAPoint("P937").Y;
        public static double Offset => new SAPoint("P937").Offset;
        public static double Elevation => new SAPoint("P937").Elevation;
        /// <summary>
        /// Example: P937.DistanceTo("P936") constructs SAPoint("P937") and asks it for the distance
        /// to "P936". The reverse call, P936.DistanceTo("P937"), starts from the other point.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P937");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P937");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P937");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P937");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P937").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P937");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P938". Every one of its members is a one-line delegation, so behaviour on an
    /// unknown or invalid point is decided entirely inside SAPoint.
    /// </summary>
    public static class P938
    {
        public static double X => new SAPoint("P938").X;
        public static double Y => new SAPoint("P938").Y;
        public static double Offset => new SAPoint("P938").Offset;
        public static double Elevation => new SAPoint("P938").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P938");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P938");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P938");
            return origin.DistanceTo(otherPoint);
        }
        /// <summary>
        /// Both SlopeTo overloads keep P938 as the origin. The SAPoint overload only skips
        /// resolving the target by ID.
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P938");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P938").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P938");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P939", built member for member like the others, so calling code can switch
    /// between points in this range by changing only the class name.
    /// </summary>
    public static class P939
    {
        public static double X => new SAPoint("P939").X;
        public static double Y => new SAPoint("P939").Y;
        public static double Offset => new SAPoint("P939").Offset;
        public static double Elevation => new SAPoint("P939").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P939");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P939");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P939");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P939");
            return origin.SlopeTo(otherPoint);
        }
        /// <summary>
        /// IsValid is a property, not a stored flag: each read builds a new SAPoint("P939").
        /// </summary>
        public static bool IsValid => new SAPoint("P939").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P939");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P940". It is static with no fields, so there is no instance to create and no
    /// state to reset between uses.
    /// </summary>
    public static class P940
    {
        public static double X => new SAPoint("P940").X;
        public static double Y => new SAPoint("P940").Y;
        public static double Offset => new SAPoint("P940").Offset;
        public static double Elevation => new SAPoint("P940").Elevation;
        /// <summary>
        /// The origin is a local that lives only for this call, and this class keeps nothing from
        /// it after the result is returned.
        /// </summary>
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P940");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P940");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P940");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P940");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P940").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P940");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P941". When adding or checking a class in this block, compare each of its ten
    /// ID literals against the class name, because a mismatched literal would still compile.
    /// </summary>
    public static class P941
    {
        public static double X => new SAPoint("P941").X;
        public static double Y => new SAPoint("P941").Y;
        public static double Offset => new SAPoint("P941").Offset;
        public static double Elevation => new SAPoint("P941").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P941");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P941");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P941");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P941");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P941").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P941");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P942". The string and SAPoint overloads of DistanceTo and SlopeTo differ only
    /// in how the far point is supplied.
    /// </summary>
    public static class P942
    {
        public static double X => new SAPoint("P942").X;
        public static double Y => new SAPoint("P942").Y;
        public static double Offset => new SAPoint("P942").Offset;
        public static double Elevation => new SAPoint("P942").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P942");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P942");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P942");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P942");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P942").IsValid;
        /// <summary>
        /// The surface distance is measured with P942 as origin, and the surface is passed straight
        /// to SAPoint.
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P942");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P943". Because each member constructs its own SAPoint, reading X, Y, Offset and
    /// Elevation in one expression is four lookups of "P943".
    /// </summary>
    public static class P943
    {
        public static double X => new SAPoint("P943").X;
        public static double Y => new SAPoint("P943").Y;
        public static double Offset => new SAPoint("P943").Offset;
        public static double Elevation => new SAPoint("P943").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P943");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P943");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P943");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P943");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P943").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P943");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P944". Every method returns the double from SAPoint as is, with no rounding or
    /// unit change added here.
    /// </summary>
    public static class P944
    {
        public static double X => new SAPoint("P944").X;
        public static double Y => new SAPoint("P944").Y;
        public static double Offset => new SAPoint("P944").Offset;
        public static double Elevation => new SAPoint("P944").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P944");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P944");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P944");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P944");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P944").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P944");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P945". The class offers no setter, so values can only be read through it.
    /// </summary>
    public static class P945
    {
        public static double X => new SAPoint("P945").X;
        public static double Y => new SAPoint("P945").Y;
        public static double Offset => new SAPoint("P945").Offset;
        public static double Elevation => new SAPoint("P945").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P945");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P945");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P945");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P945");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P945").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P945");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P946". P946.SlopeTo(new SAPoint("P947")) and P946.SlopeTo("P947") name the same
    /// target point, one by object and one by ID.
    /// </summary>
    public static class P946
    {
        public static double X => new SAPoint("P946").X;
        public static double Y => new SAPoint("P946").Y;
        public static double Offset => new SAPoint("P946").Offset;
        public static double Elevation => new SAPoint("P946").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P946");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P946");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P946");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P946");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P946").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P946");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P947". Like its neighbours it has ten members, and each one builds
    /// SAPoint("P947") when used.
    /// </summary>
    public static class P947
    {
        public static double X => new SAPoint("P947").X;
        public static double Y => new SAPoint("P947").Y;
        public static double Offset => new SAPoint("P947").Offset;
        public static double Elevation => new SAPoint("P947").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P947");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P947");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P947");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P947");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P947").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P947");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P948". IsValid and the measurements are independent calls, so a caller that
    /// checks IsValid first still triggers a new lookup for each later read.
    /// </summary>
    public static class P948
    {
        public static double X => new SAPoint("P948").X;
        public static double Y => new SAPoint("P948").Y;
        public static double Offset => new SAPoint("P948").Offset;
        public static double Elevation => new SAPoint("P948").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P948");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P948");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P948");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P948");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P948").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P948");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P949". The ID literal in each member is the only link between this class and
    /// its point.
    /// </summary>
    public static class P949
    {
        public static double X => new SAPoint("P949").X;
        public static double Y => new SAPoint("P949").Y;
        public static double Offset => new SAPoint("P949").Offset;
        public static double Elevation => new SAPoint("P949").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P949");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P949");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P949");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P949");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P949").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P949");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P950". DistanceToSurface takes the surface object from the caller and uses P950
    /// as the point measured from.
    /// </summary>
    public static class P950
    {
        public static double X => new SAPoint("P950").X;
        public static double Y => new SAPoint("P950").Y;
        public static double Offset => new SAPoint("P950").Offset;
        public static double Elevation => new SAPoint("P950").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P950");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P950");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P950");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P950");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P950").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P950");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P951". Passing its own ID to DistanceTo or SlopeTo makes origin and target the
    /// same point, and the result is whatever SAPoint returns for that case.
    /// </summary>
    public static class P951
    {
        public static double X => new SAPoint("P951").X;
        public static double Y => new SAPoint("P951").Y;
        public static double Offset => new SAPoint("P951").Offset;
        public static double Elevation => new SAPoint("P951").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P951");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P951");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P951");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P951");
            return origin.SlopeTo(otherPoint);
        }
        public static bool IsValid => new SAPoint("P951").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P951");
            return origin.DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Wrapper for "P952", the last ID in this block. The region covers the consecutive IDs P936 to
    /// P952 and no others.
    /// </summary>
    public static class P952
    {
        public static double X => new SAPoint("P952").X;
        public static double Y => new SAPoint("P952").Y;
        public static double Offset => new SAPoint("P952").Offset;
        public static double Elevation => new SAPoint("P952").Elevation;
        public static double DistanceTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P952");
            return origin.DistanceTo(otherPointId);
        }
        public static double SlopeTo(string otherPointId)
        {
            SAPoint origin = new SAPoint("P952");
            return origin.SlopeTo(otherPointId);
        }
        public static double DistanceTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P952");
            return origin.DistanceTo(otherPoint);
        }
        public static double SlopeTo(SAPoint otherPoint)
        {
            SAPoint origin = new SAPoint("P952");
            return origin.SlopeTo(otherPoint);
        }
        /// <summary>
        /// As in every class here, this validity read is not tied to any earlier coordinate read on
        /// P952.
        /// </summary>
        public static bool IsValid => new SAPoint("P952").IsValid;
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            SAPoint origin = new SAPoint("P952");
            return origin.DistanceToSurface(surface);
        }
    }

    #endregion
}
