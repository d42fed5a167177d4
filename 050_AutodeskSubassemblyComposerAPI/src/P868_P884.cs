using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P868.X</c>, <c>P868.DistanceTo("P869")</c>.</summary>
public static class P868
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P868").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P868").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P868").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P868").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P868").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P868").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P868").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P868").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P868").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P868").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P869.X</c>.</summary>
public static class P869
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P869").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P869").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P869").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P869").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P869").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P869").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P869").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P869").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P869").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P869").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P870.X</c>.</summary>
public static class P870
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P870").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P870").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P870").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P870").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P870").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P870").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P870").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P870").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P870").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P870").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P871.X</c>.</summary>
public static class P871
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P871").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P871").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P871").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P871").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P871").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P871").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P871").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P871").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P871").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P871").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P872.X</c>.</summary>
public static class P872
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P872").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P872").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P872").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P872").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P872").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P872").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P872").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P872").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P872").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P872").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P873.X</c>.</summary>
public static class P873
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P873").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P873").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P873").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P873").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P873").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P873").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P873").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P873").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P873").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P873").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P874.X</c>.</summary>
public static class P874
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P874").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P874").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P874").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P874").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P874").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P874").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P874").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P874").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P874").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P874").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P875.X</c>.</summary>
public static class P875
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P875").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P875").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P875").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P875").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P875").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P875").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P875").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P875").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P875").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P875").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P876.X</c>.</summary>
public static class P876
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P876").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P876").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P876").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P876").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P876").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P876").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P876").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P876").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P876").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P876").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P877.X</c>.</summary>
public static class P877
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P877").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P877").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P877").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P877").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P877").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P877").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P877").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P877").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P877").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P877").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P878.X</c>.</summary>
public static class P878
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P878").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P878").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P878").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P878").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P878").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P878").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P878").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P878").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P878").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P878").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P879.X</c>.</summary>
public static class P879
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P879").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P879").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P879").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P879").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P879").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P879").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P879").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P879").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P879").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P879").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P880.X</c>.</summary>
public static class P880
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P880").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P880").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P880").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P880").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P880").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P880").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P880").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P880").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P880").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P880").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P881.X</c>.</summary>
public static class P881
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P881").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P881").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P881").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P881").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P881").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P881").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P881").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P881").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P881").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P881").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P882.X</c>.</summary>
public static class P882
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P882").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P882").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P882").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P882").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P882").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P882").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P882").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P882").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P882").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P882").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P883.X</c>.</summary>
public static class P883
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P883").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P883").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P883").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P883").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P883").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P883").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P883").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P883").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P883").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P883").DistanceToSurface(surface);
}
/// <summary>Statically-bound point helpers. Each member looks the point up by its id on every access — no instance state. Use as <c>P884.X</c>.</summary>
public static class P884
{
   /// <summary>X coordinate.</summary>
   public static double X => new SAPoint("P884").X;
   /// <summary>Y coordinate.</summary>
   public static double Y => new SAPoint("P884").Y;
   /// <summary>Offset of this point.</summary>
   public static double Offset => new SAPoint("P884").Offset;
   /// <summary>Elevation of this point.</summary>
   public static double Elevation => new SAPoint("P884").Elevation;
   /// <summary>Distance to the point with the given id.</summary>
   public static double DistanceTo(string otherPointId) => new SAPoint("P884").DistanceTo(otherPointId);
   /// <summary>Slope to the point with the given id.</summary>
   public static double SlopeTo(string otherPointId) => new SAPoint("P884").SlopeTo(otherPointId);
   /// <summary>Distance to another point instance.</summary>
   public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P884").DistanceTo(otherPoint);
   /// <summary>Slope to another point instance.</summary>
   public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P884").SlopeTo(otherPoint);
   /// <summary>True if this point is valid.</summary>
   public static bool IsValid => new SAPoint("P884").IsValid;
   /// <summary>Distance from this point to a surface.</summary>
   public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P884").DistanceToSurface(surface);
}
