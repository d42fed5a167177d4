using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static class representing AP996 with convenience methods to access all attributes
    /// </summary>
    public static class AP996
    {
        /// <summary>
        /// X coordinate of AP996
        /// </summary>
        public static double X => new SAPoint("AP996").X;

        /// <summary>
        /// Y coordinate of AP996
        /// </summary>
        public static double Y => new SAPoint("AP996").Y;

        /// <summary>
        /// Offset of AP996 relative to alignment
        /// </summary>
        public static double Offset => new SAPoint("AP996").Offset;

        /// <summary>
        /// Elevation of AP996
        /// </summary>
        public static double Elevation => new SAPoint("AP996").Elevation;

        /// <summary>
        /// Gets the distance between AP996 and another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP996").DistanceTo(otherPointId);

        /// <summary>
        /// Gets the slope from AP996 to another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP996").SlopeTo(otherPointId);

        /// <summary>
        /// Gets the distance between AP996 and another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP996").DistanceTo(otherPoint);

        /// <summary>
        /// Gets the slope from AP996 to another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP996").SlopeTo(otherPoint);

        /// <summary>
        /// Gets a value indicating whether the point is valid
        /// </summary>
        public static bool IsValid => new SAPoint("AP996").IsValid;

        /// <summary>
        /// Gets the distance from this point to a surface target
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP996").DistanceToSurface(surface);

    }

    /// <summary>
    /// Static class representing AP997 with convenience methods to access all attributes
    /// </summary>
    public static class AP997
    {
        /// <summary>
        /// X coordinate of AP997
        /// </summary>
        public static double X => new SAPoint("AP997").X;

        /// <summary>
        /// Y coordinate of AP997
        /// </summary>
        public static double Y => new SAPoint("AP997").Y;

        /// <summary>
        /// Offset of AP997 relative to alignment
        /// </summary>
        public static double Offset => new SAPoint("AP997").Offset;

        /// <summary>
        /// Elevation of AP997
        /// </summary>
        public static double Elevation => new SAPoint("AP997").Elevation;

        /// <summary>
        /// Gets the distance between AP997 and another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP997").DistanceTo(otherPointId);

        /// <summary>
        /// Gets the slope from AP997 to another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP997").SlopeTo(otherPointId);

        /// <summary>
        /// Gets the distance between AP997 and another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP997").DistanceTo(otherPoint);

        /// <summary>
        /// Gets the slope from AP997 to another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP997").SlopeTo(otherPoint);

        /// <summary>
        /// Gets a value indicating whether the point is valid
        /// </summary>
        public static bool IsValid => new SAPoint("AP997").IsValid;

        /// <summary>
        /// Gets the distance from this point to a surface target
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP997").DistanceToSurface(surface);

    }

    /// <summary>
    /// Static class representing AP998 with convenience methods to access all attributes
    /// </summary>
    public static class AP998
    {
        /// <summary>
        /// X coordinate of AP998
        /// </summary>
        public static double X => new SAPoint("AP998").X;

        /// <summary>
        /// Y coordinate of AP998
        /// </summary>
        public static double Y => new SAPoint("AP998").Y;

        /// <summary>
        /// Offset of AP998 relative to alignment
        /// </summary>
        public static double Offset => new SAPoint("AP998").Offset;

        /// <summary>
        /// Elevation of AP998
        /// </summary>
        public static double Elevation => new SAPoint("AP998").Elevation;

        /// <summary>
        /// Gets the distance between AP998 and another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP998").DistanceTo(otherPointId);

        /// <summary>
        /// Gets the slope from AP998 to another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP998").SlopeTo(otherPointId);

        /// <summary>
        /// Gets the distance between AP998 and another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP998").DistanceTo(otherPoint);

        /// <summary>
        /// Gets the slope from AP998 to another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP998").SlopeTo(otherPoint);

        /// <summary>
        /// Gets a value indicating whether the point is valid
        /// </summary>
        public static bool IsValid => new SAPoint("AP998").IsValid;

        /// <summary>
        /// Gets the distance from this point to a surface target
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP998").DistanceToSurface(surface);

    }

    /// <summary>
    /// Static class representing AP999 with convenience methods to access all attributes
    /// </summary>
    public static class AP999
    {
        /// <summary>
        /// X coordinate of AP999
        /// </summary>
        public static double X => new SAPoint("AP999").X;

        /// <summary>
        /// Y coordinate of AP999
        /// </summary>
        public static double Y => new SAPoint("AP999").Y;

        /// <summary>
        /// Offset of AP999 relative to alignment
        /// </summary>
        public static double Offset => new SAPoint("AP999").Offset;

        /// <summary>
        /// Elevation of AP999
        /// </summary>
        public static double Elevation => new SAPoint("AP999").Elevation;

        /// <summary>
        /// Gets the distance between AP999 and another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP999").DistanceTo(otherPointId);

        /// <summary>
        /// Gets the slope from AP999 to another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP999").SlopeTo(otherPointId);

        /// <summary>
        /// Gets the distance between AP999 and another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP999").DistanceTo(otherPoint);

        /// <summary>
        /// Gets the slope from AP999 to another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP999").SlopeTo(otherPoint);

        /// <summary>
        /// Gets a value indicating whether the point is valid
        /// </summary>
        public static bool IsValid => new SAPoint("AP999").IsValid;

        /// <summary>
        /// Gets the distance from this point to a surface target
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP999").DistanceToSurface(surface);

    }

    /// <summary>
    /// Static class representing AP1000 with convenience methods to access all attributes
    /// </summary>
    public static class AP1000
    {
        /// <summary>
        /// X coordinate of AP1000
        /// </summary>
        public static double X => new SAPoint("AP1000").X;

        /// <summary>
        /// Y coordinate of AP1000
        /// </summary>
        public static double Y => new SAPoint("AP1000").Y;

        /// <summary>
        /// Offset of AP1000 relative to alignment
        /// </summary>
        public static double Offset => new SAPoint("AP1000").Offset;

        /// <summary>
        /// Elevation of AP1000
        /// </summary>
        public static double Elevation => new SAPoint("AP1000").Elevation;

        /// <summary>
        /// Gets the distance between AP1000 and another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(string otherPointId) => new SAPoint("AP1000").DistanceTo(otherPointId);

        /// <summary>
        /// Gets the slope from AP1000 to another point by ID
        /// </summary>
        /// <param name="otherPointId">ID of the other point</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(string otherPointId) => new SAPoint("AP1000").SlopeTo(otherPointId);

        /// <summary>
        /// Gets the distance between AP1000 and another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Euclidean distance between points</returns>
        public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP1000").DistanceTo(otherPoint);

        /// <summary>
        /// Gets the slope from AP1000 to another SAPoint object
        /// </summary>
        /// <param name="otherPoint">Other SAPoint object</param>
        /// <returns>Slope between points</returns>
        public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP1000").SlopeTo(otherPoint);

        /// <summary>
        /// Gets a value indicating whether the point is valid
        /// </summary>
        public static bool IsValid => new SAPoint("AP1000").IsValid;

        /// <summary>
        /// Gets the distance from this point to a surface target
        /// </summary>
        /// <param name="surface">The surface target</param>
        /// <returns>The distance to the surface</returns>
        public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP1000").DistanceToSurface(surface);

    }
}
