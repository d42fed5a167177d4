namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Provides access to point 851.
    /// </summary>
    public static class P851
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Each read builds a new SAPoint from the literal ID, so nothing is cached in this
            // class. Reading X and then Y makes two separate lookups, and the pair can differ from
            // a single snapshot if point P851 changes between the reads.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The ID literal must match the class name. A copied class that keeps the wrong
            // literal still compiles and quietly reports another point's values.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The ID string is handed to SAPoint unchanged. Whatever an unknown, empty or null ID
            // does is decided inside SAPoint, because this wrapper adds no check of its own.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P851 is the receiver and the argument is the other end. To get the slope the other
            // way round, call SlopeTo on the other point's class rather than passing P851 here.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            // This overload takes an existing SAPoint instead of an ID. The caller's instance is
            // passed straight through, with no lookup by ID in this wrapper.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            // P851 stays the receiver here, in the same order as the string overload, so both
            // overloads agree for the same pair of points.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // No member of this class consults IsValid before reading coordinates or distances.
            // Callers that need a guard must check this property themselves first.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            // The surface argument is passed through without a null check in this wrapper.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P851").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 852.
    /// </summary>
    public static class P852
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Like every member here, this builds a fresh SAPoint for "P852" on each call. A value
            // read earlier is not kept in step with later reads.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The literal "P852" must stay in step with the class name. Nothing at compile time
            // ties the two together.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The other point's ID goes to SAPoint as given. Any rules on its format or existence
            // belong to SAPoint, not to this class.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // The slope is asked of P852 with the other point as the argument. Reversing the pair
            // means calling SlopeTo on the other point's class.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // Reading this property does not change what the other members return. They all go
            // straight to SAPoint whether or not the point is valid.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P852").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 853.
    /// </summary>
    public static class P853
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Every access constructs its own SAPoint for "P853". Combining X and Y in one
            // calculation therefore makes two separate lookups.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // Keep "P853" matching the class name when copying or renaming. A mismatch would route
            // every member of this class to a different point.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The string overload hands the ID straight to SAPoint. This class does no trimming,
            // case folding or null check on it.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            // The SAPoint overload avoids a lookup by ID in this wrapper. Use it when the caller
            // already holds the other point as an instance.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // No other member in this class is gated on this flag.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P853").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 854.
    /// </summary>
    public static class P854
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Each read creates a new SAPoint for "P854", so consecutive reads are independent
            // lookups rather than one snapshot.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The ID literal "P854" is the only link between this class and its point. It has to
            // match the class name.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The other ID is forwarded unchanged. Errors for an unknown ID, if any, come from
            // SAPoint.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P854 is the receiver, so the result is the slope asked of P854 toward the given ID,
            // in that order.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // Coordinates and distances below and above are read without checking this flag first.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            // The surface is forwarded as given. A null surface reaches SAPoint unchecked.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P854").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 855.
    /// </summary>
    public static class P855
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // A fresh SAPoint for "P855" is built on every access. Nothing is stored in this
            // static class between calls.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // "P855" must match the class name. The compiler cannot catch a literal left over from
            // a copied class.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The other point's ID is passed through unchanged to SAPoint.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // The receiver is P855 and the argument is the other point, the same order the SAPoint
            // overload below uses.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // This flag is not checked by any other member of this class before it delegates.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P855").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 856.
    /// </summary>
    public static class P856
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Each access is a separate lookup of "P856"; there is no caching, so reads made at
            // different moments are not one snapshot.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The literal must stay "P856" to match the class name.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The ID overload and the SAPoint overload below both use P856 as the receiver, so
            // they give the same result for the same other point.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // Every other member delegates without looking at this flag.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P856").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 857.
    /// </summary>
    public static class P857
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // New SAPoint per read for "P857"; two reads are two lookups.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // "P857" must match the class name, since nothing else ties this class to its point.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The ID is handed on unchanged. Its validation, if any, happens in SAPoint.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P857 is the receiver, so the slope is asked of P857 toward the other point.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // Reading this flag does not guard the other members.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P857").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 858.
    /// </summary>
    public static class P858
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // A fresh SAPoint for "P858" is built on each read, with no caching between calls.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The literal must remain "P858" so that this class reads its own point.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The other point's ID reaches SAPoint exactly as the caller passed it.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // The members here call SAPoint directly whether this returns true or false.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P858").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 859.
    /// </summary>
    public static class P859
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Each read constructs a new SAPoint for "P859"; values from different reads are not
            // one snapshot.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // "P859" has to match the class name for the class to address the right point.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P859 is the receiver, with the argument as the other end of the slope.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // No other member in this class checks this flag first.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P859").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 860.
    /// </summary>
    public static class P860
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // A new SAPoint for "P860" is built per access; nothing is held between calls.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The literal "P860" must match the class name.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The ID goes to SAPoint unchanged, including any null or empty value.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // The coordinate and distance members are not gated on this flag.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P860").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 861.
    /// </summary>
    public static class P861
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Every access builds its own SAPoint for "P861", so reads are separate lookups.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // Keep the literal "P861" in step with the class name.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P861 is the receiver; the other ID is the far end.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // Other members here do not consult this flag before delegating.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P861").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 862.
    /// </summary>
    public static class P862
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // A fresh SAPoint for "P862" is built on each read.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The literal must stay "P862" to match the class.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The other ID is forwarded without any check in this class.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // This flag does not gate the other members.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P862").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 863.
    /// </summary>
    public static class P863
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Each read is a new SAPoint for "P863" with no caching between calls.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // "P863" must match the class name.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P863 is the receiver of the slope call and the other ID is the argument.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // Nothing else in this class checks this flag.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P863").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 864.
    /// </summary>
    public static class P864
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // A new SAPoint for "P864" is built per access; separate reads are separate lookups.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The literal must remain "P864".
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The ID is passed on to SAPoint unchanged.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // Other members delegate without consulting this flag.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P864").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 865.
    /// </summary>
    public static class P865
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Every read builds its own SAPoint for "P865".
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // Keep "P865" matching the class name.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P865 is the receiver, and the argument is the other end.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // This flag does not guard the other members of the class.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P865").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 866.
    /// </summary>
    public static class P866
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // A fresh SAPoint for "P866" is built per read, with nothing cached.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // The literal must stay "P866".
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // The other ID is handed to SAPoint unchanged.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // No other member here checks this flag first.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P866").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides access to point 867.
    /// </summary>
    public static class P867
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        public static double X
        {
            // Each access makes a new SAPoint for "P867"; reads made at different times are
            // independent.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").X;
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        public static double Y
        {
            // "P867" must match the class name, and nothing but this literal ties the class to its
            // point.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").Y;
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").Offset;
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").Elevation;
        }

        /// <summary>
        /// Gets the distance to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(string otherPointId)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Gets the slope to another point by ID.
        /// </summary>
        /// <param name="otherPointId">The ID of the other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P867 is the receiver; the given ID is the other end of the slope.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Gets the distance to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The distance.</returns>
        public static double DistanceTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Gets the slope to another point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope.</returns>
        public static double SlopeTo(Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint otherPoint)
        {
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets whether the point is valid.
        /// </summary>
        public static bool IsValid
        {
            // The other members delegate whether or not this flag is true.
            get => new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").IsValid;
        }

        /// <summary>
        /// Gets the distance to a surface.
        /// </summary>
        /// <param name="surface">The surface target.</param>
        /// <returns>The distance to the surface.</returns>
        public static double DistanceToSurface(Autodesk.SubassemblyComposer.WorkflowEngine.SurfaceTarget surface)
        {
            // The surface is forwarded unchanged, with no null check here.
            return new Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint("P867").DistanceToSurface(surface);
        }
    }
}
