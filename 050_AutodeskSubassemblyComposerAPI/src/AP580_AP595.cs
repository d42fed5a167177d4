using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Defines script-accessible <c>AP580</c> APIs.
    /// </summary>
    public static class AP580
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP580").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP580").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP580").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP580").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP580").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP580").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP580").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP580").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP580").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP580").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP581</c> APIs.
    /// </summary>
    public static class AP581
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP581").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP581").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP581").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP581").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP581").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP581").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP581").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP581").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP581").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP581").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP582</c> APIs.
    /// </summary>
    public static class AP582
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP582").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP582").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP582").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP582").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP582").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP582").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP582").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP582").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP582").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP582").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP583</c> APIs.
    /// </summary>
    public static class AP583
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP583").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP583").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP583").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP583").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP583").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP583").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP583").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP583").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP583").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP583").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP584</c> APIs.
    /// </summary>
    public static class AP584
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP584").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP584").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP584").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP584").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP584").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP584").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP584").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP584").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP584").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP584").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP585</c> APIs.
    /// </summary>
    public static class AP585
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP585").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP585").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP585").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP585").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP585").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP585").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP585").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP585").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP585").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP585").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP586</c> APIs.
    /// </summary>
    public static class AP586
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP586").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP586").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP586").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP586").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP586").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP586").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP586").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP586").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP586").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP586").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP587</c> APIs.
    /// </summary>
    public static class AP587
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP587").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP587").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP587").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP587").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP587").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP587").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP587").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP587").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP587").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP587").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP588</c> APIs.
    /// </summary>
    public static class AP588
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP588").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP588").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP588").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP588").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP588").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP588").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP588").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP588").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP588").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP588").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP589</c> APIs.
    /// </summary>
    public static class AP589
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP589").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP589").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP589").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP589").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP589").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP589").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP589").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP589").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP589").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP589").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP590</c> APIs.
    /// </summary>
    public static class AP590
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP590").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP590").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP590").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP590").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP590").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP590").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP590").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP590").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP590").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP590").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP591</c> APIs.
    /// </summary>
    public static class AP591
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP591").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP591").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP591").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP591").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP591").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP591").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP591").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP591").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP591").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP591").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP592</c> APIs.
    /// </summary>
    public static class AP592
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP592").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP592").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP592").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP592").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP592").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP592").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP592").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP592").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP592").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP592").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP593</c> APIs.
    /// </summary>
    public static class AP593
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP593").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP593").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP593").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP593").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP593").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP593").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP593").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP593").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP593").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP593").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP594</c> APIs.
    /// </summary>
    public static class AP594
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP594").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP594").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP594").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP594").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP594").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP594").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP594").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP594").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP594").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP594").DistanceToSurface(surface); }
    }

    /// <summary>
    /// Defines script-accessible <c>AP595</c> APIs.
    /// </summary>
    public static class AP595
    {
        /// <summary>
        /// Gets the X value of the generated point or vector
        /// </summary>
        public static double X { get { return new SAPoint("AP595").X; } }

        /// <summary>
        /// Gets the Y value of the generated point or vector
        /// </summary>
        public static double Y { get { return new SAPoint("AP595").Y; } }

        /// <summary>
        /// Gets the Offset value of the generated point or vector
        /// </summary>
        public static double Offset { get { return new SAPoint("AP595").Offset; } }

        /// <summary>
        /// Gets the Elevation of the generated point 
        /// </summary>
        public static double Elevation { get { return new SAPoint("AP595").Elevation; } }

        /// <summary>
        /// Gets the distance to other generated point
        /// </summary>
        public static double DistanceTo(string otherPointId) { return new SAPoint("AP595").DistanceTo(otherPointId); }

        /// <summary>
        /// Gets the slope to other generated point
        /// </summary>
        public static double SlopeTo(string otherPointId) { return new SAPoint("AP595").SlopeTo(otherPointId); }

        /// <summary>
        /// Gets the distance to a specific point
        /// </summary>
        public static double DistanceTo(SAPoint otherPoint) { return new SAPoint("AP595").DistanceTo(otherPoint); }

        /// <summary>
        /// Gets the slope to a specific point
        /// </summary>
        public static double SlopeTo(SAPoint otherPoint) { return new SAPoint("AP595").SlopeTo(otherPoint); }

        /// <summary>
        /// Gets a flag to check if the targeted point exists in the generation context or not
        /// </summary>
        /// <remarks>
        /// This can be called from a Targeting subassembly to validate or backup as needed.
        /// </remarks>
        public static bool IsValid { get { return new SAPoint("AP595").IsValid; } }

        /// <summary>
        /// The distance from the point to a targeted surface
        /// </summary>
        public static double DistanceToSurface(SurfaceTarget surface) { return new SAPoint("AP595").DistanceToSurface(surface); }
    }
}
