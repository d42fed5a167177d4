namespace Autodesk.SubassemblyComposer.API
{
    using Autodesk.SubassemblyComposer.WorkflowEngine;
    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P919
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // Each read builds a new SAPoint from the id "P919", so this class holds no state and
            // nothing is cached between reads. The literal must stay equal to the class name, or
            // P919.X would report another point.
            get { return new SAPoint("P919").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // Builds its own SAPoint, separate from the one behind X, so X and Y read back to back
            // come from two instances rather than one.
            get { return new SAPoint("P919").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // A fresh SAPoint is built on every access; callers that need the offset more than
            // once can hold it in a local instead of rebuilding the point.
            get { return new SAPoint("P919").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // One new SAPoint per read, keyed by the same id as every other member of this class.
            get { return new SAPoint("P919").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // P919 is always the point the distance is measured from; the id is handed on as
            // given, with no null or empty check here.
            return new SAPoint("P919").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // P919 is the start of the slope and otherPointId the end, so swapping the two ids
            // changes which point is treated as the start.
            return new SAPoint("P919").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Overload for a point already held as an SAPoint; the argument is forwarded as is,
            // unchecked, and P919 stays the receiver.
            return new SAPoint("P919").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // Same direction as the string overload: P919 is the near end and the argument the far
            // end.
            return new SAPoint("P919").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Validity comes from its own SAPoint, so a true result here is not tied to the
            // instance that a later X or Elevation read builds.
            get { return new SAPoint("P919").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // The SurfaceTarget is forwarded unchecked, and P919 is evaluated against whatever
            // surface the caller passes.
            return new SAPoint("P919").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P920
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P920" must match the class name.
            get { return new SAPoint("P920").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P920").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P920").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P920").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P920; the id is passed on unchecked.
            return new SAPoint("P920").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P920 to the given id, not the reverse.
            return new SAPoint("P920").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P920 as the receiver.
            return new SAPoint("P920").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P920 is the start and the argument the end, as above.
            return new SAPoint("P920").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P920").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P920.
            return new SAPoint("P920").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P921
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P921" must match the class name.
            get { return new SAPoint("P921").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P921").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P921").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P921").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P921; the id is passed on unchecked.
            return new SAPoint("P921").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P921 to the given id, not the reverse.
            return new SAPoint("P921").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P921 as the receiver.
            return new SAPoint("P921").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P921 is the start and the argument the end, as above.
            return new SAPoint("P921").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P921").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P921.
            return new SAPoint("P921").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P922
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P922" must match the class name.
            get { return new SAPoint("P922").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P922").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P922").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P922").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P922; the id is passed on unchecked.
            return new SAPoint("P922").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P922 to the given id, not the reverse.
            return new SAPoint("P922").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P922 as the receiver.
            return new SAPoint("P922").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P922 is the start and the argument the end, as above.
            return new SAPoint("P922").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P922").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P922.
            return new SAPoint("P922").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P923
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P923" must match the class name.
            get { return new SAPoint("P923").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P923").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P923").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P923").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P923; the id is passed on unchecked.
            return new SAPoint("P923").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P923 to the given id, not the reverse.
            return new SAPoint("P923").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P923 as the receiver.
            return new SAPoint("P923").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P923 is the start and the argument the end, as above.
            return new SAPoint("P923").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P923").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P923.
            return new SAPoint("P923").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P924
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P924" must match the class name.
            get { return new SAPoint("P924").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P924").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P924").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P924").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P924; the id is passed on unchecked.
            return new SAPoint("P924").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P924 to the given id, not the reverse.
            return new SAPoint("P924").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P924 as the receiver.
            return new SAPoint("P924").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P924 is the start and the argument the end, as above.
            return new SAPoint("P924").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P924").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P924.
            return new SAPoint("P924").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P925
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P925" must match the class name.
            get { return new SAPoint("P925").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P925").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P925").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P925").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P925; the id is passed on unchecked.
            return new SAPoint("P925").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P925 to the given id, not the reverse.
            return new SAPoint("P925").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P925 as the receiver.
            return new SAPoint("P925").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P925 is the start and the argument the end, as above.
            return new SAPoint("P925").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P925").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P925.
            return new SAPoint("P925").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P926
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P926" must match the class name.
            get { return new SAPoint("P926").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P926").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P926").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P926").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P926; the id is passed on unchecked.
            return new SAPoint("P926").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P926 to the given id, not the reverse.
            return new SAPoint("P926").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P926 as the receiver.
            return new SAPoint("P926").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P926 is the start and the argument the end, as above.
            return new SAPoint("P926").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P926").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P926.
            return new SAPoint("P926").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P927
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P927" must match the class name.
            get { return new SAPoint("P927").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P927").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P927").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P927").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P927; the id is passed on unchecked.
            return new SAPoint("P927").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P927 to the given id, not the reverse.
            return new SAPoint("P927").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P927 as the receiver.
            return new SAPoint("P927").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P927 is the start and the argument the end, as above.
            return new SAPoint("P927").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P927").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P927.
            return new SAPoint("P927").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P928
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P928" must match the class name.
            get { return new SAPoint("P928").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P928").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P928").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P928").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P928; the id is passed on unchecked.
            return new SAPoint("P928").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P928 to the given id, not the reverse.
            return new SAPoint("P928").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P928 as the receiver.
            return new SAPoint("P928").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P928 is the start and the argument the end, as above.
            return new SAPoint("P928").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P928").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P928.
            return new SAPoint("P928").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P929
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P929" must match the class name.
            get { return new SAPoint("P929").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P929").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P929").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P929").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P929; the id is passed on unchecked.
            return new SAPoint("P929").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P929 to the given id, not the reverse.
            return new SAPoint("P929").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P929 as the receiver.
            return new SAPoint("P929").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P929 is the start and the argument the end, as above.
            return new SAPoint("P929").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P929").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P929.
            return new SAPoint("P929").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P930
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P930" must match the class name.
            get { return new SAPoint("P930").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P930").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P930").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P930").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P930; the id is passed on unchecked.
            return new SAPoint("P930").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P930 to the given id, not the reverse.
            return new SAPoint("P930").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P930 as the receiver.
            return new SAPoint("P930").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P930 is the start and the argument the end, as above.
            return new SAPoint("P930").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P930").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P930.
            return new SAPoint("P930").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P931
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P931" must match the class name.
            get { return new SAPoint("P931").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P931").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P931").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P931").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P931; the id is passed on unchecked.
            return new SAPoint("P931").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P931 to the given id, not the reverse.
            return new SAPoint("P931").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P931 as the receiver.
            return new SAPoint("P931").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P931 is the start and the argument the end, as above.
            return new SAPoint("P931").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P931").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P931.
            return new SAPoint("P931").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P932
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P932" must match the class name.
            get { return new SAPoint("P932").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P932").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P932").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P932").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P932; the id is passed on unchecked.
            return new SAPoint("P932").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P932 to the given id, not the reverse.
            return new SAPoint("P932").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P932 as the receiver.
            return new SAPoint("P932").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P932 is the start and the argument the end, as above.
            return new SAPoint("P932").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P932").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P932.
            return new SAPoint("P932").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P933
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P933" must match the class name.
            get { return new SAPoint("P933").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P933").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P933").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P933").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P933; the id is passed on unchecked.
            return new SAPoint("P933").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P933 to the given id, not the reverse.
            return new SAPoint("P933").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P933 as the receiver.
            return new SAPoint("P933").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P933 is the start and the argument the end, as above.
            return new SAPoint("P933").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P933").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P933.
            return new SAPoint("P933").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P934
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P934" must match the class name.
            get { return new SAPoint("P934").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P934").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P934").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P934").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P934; the id is passed on unchecked.
            return new SAPoint("P934").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P934 to the given id, not the reverse.
            return new SAPoint("P934").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P934 as the receiver.
            return new SAPoint("P934").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P934 is the start and the argument the end, as above.
            return new SAPoint("P934").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P934").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P934.
            return new SAPoint("P934").DistanceToSurface(surface);
        }
    }

    /// <summary>
    /// Provides static access to point properties and methods (auto-generated).
    /// </summary>
    public static class P935
    {
        /// <summary>
        /// Gets the X coordinate of the point.
        /// </summary>
        /// <returns>The X coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double X
        {
            // New SAPoint per read; "P935" must match the class name.
            get { return new SAPoint("P935").X; }
        }

        /// <summary>
        /// Gets the Y coordinate of the point.
        /// </summary>
        /// <returns>The Y coordinate of the <see cref="SAPoint" /> object.</returns>
        public static double Y
        {
            // A second SAPoint, separate from the one X read.
            get { return new SAPoint("P935").Y; }
        }

        /// <summary>
        /// Gets the offset of the point.
        /// </summary>
        public static double Offset
        {
            // Rebuilt on each access; keep it in a local if it is reused.
            get { return new SAPoint("P935").Offset; }
        }

        /// <summary>
        /// Gets the elevation of the point.
        /// </summary>
        public static double Elevation
        {
            // Same id as every other member of this class.
            get { return new SAPoint("P935").Elevation; }
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(string otherPointId)
        {
            // Measured from P935; the id is passed on unchecked.
            return new SAPoint("P935").DistanceTo(otherPointId);
        }

        /// <summary>
        /// Calculate the slope between the current point to the given point.
        /// </summary>
        /// <param name="otherPointId">The id of the other point.</param>
        /// <returns>The slope between the current point to the given point.</returns>
        public static double SlopeTo(string otherPointId)
        {
            // Runs from P935 to the given id, not the reverse.
            return new SAPoint("P935").SlopeTo(otherPointId);
        }

        /// <summary>
        /// Calculate the horizontal distance between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The horizontal distance between the current point and the given point.</returns>
        public static double DistanceTo(SAPoint otherPoint)
        {
            // Forwards the argument as is, with P935 as the receiver.
            return new SAPoint("P935").DistanceTo(otherPoint);
        }

        /// <summary>
        /// Calculate the slope between the current point and the given point.
        /// </summary>
        /// <param name="otherPoint">The other point.</param>
        /// <returns>The slope between the current point and the given point.</returns>
        public static double SlopeTo(SAPoint otherPoint)
        {
            // P935 is the start and the argument the end, as above.
            return new SAPoint("P935").SlopeTo(otherPoint);
        }

        /// <summary>
        /// Gets a value indicating whether the valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </value>
        public static bool IsValid
        {
            // Own SAPoint; true here is not tied to later reads.
            get { return new SAPoint("P935").IsValid; }
        }

        /// <summary>
        /// Returns the distance to surface of the Point instance.
        /// </summary>
        /// <param name="surface">The surface to evaluate the point on.</param>
        /// <returns>The distance to the given surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface)
        {
            // Surface forwarded unchecked and evaluated from P935.
            return new SAPoint("P935").DistanceToSurface(surface);
        }
    }
}
