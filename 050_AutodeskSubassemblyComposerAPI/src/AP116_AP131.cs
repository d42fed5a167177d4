using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>
/// Static convenience container for control point <c>AP116</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP116
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP116").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP116").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP116").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP116").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP116").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP116").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP116").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP116").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP116").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP116").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP117</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP117
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP117").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP117").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP117").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP117").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP117").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP117").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP117").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP117").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP117").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP117").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP118</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP118
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP118").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP118").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP118").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP118").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP118").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP118").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP118").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP118").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP118").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP118").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP119</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP119
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP119").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP119").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP119").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP119").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP119").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP119").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP119").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP119").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP119").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP119").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP120</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP120
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP120").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP120").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP120").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP120").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP120").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP120").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP120").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP120").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP120").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP120").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP121</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP121
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP121").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP121").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP121").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP121").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP121").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP121").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP121").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP121").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP121").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP121").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP122</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP122
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP122").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP122").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP122").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP122").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP122").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP122").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP122").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP122").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP122").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP122").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP123</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP123
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP123").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP123").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP123").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP123").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP123").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP123").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP123").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP123").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP123").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP123").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP124</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP124
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP124").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP124").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP124").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP124").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP124").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP124").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP124").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP124").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP124").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP124").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP125</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP125
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP125").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP125").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP125").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP125").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP125").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP125").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP125").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP125").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP125").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP125").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP126</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP126
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP126").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP126").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP126").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP126").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP126").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP126").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP126").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP126").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP126").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP126").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP127</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP127
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP127").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP127").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP127").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP127").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP127").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP127").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP127").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP127").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP127").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP127").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP128</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP128
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP128").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP128").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP128").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP128").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP128").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP128").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP128").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP128").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP128").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP128").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP129</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP129
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP129").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP129").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP129").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP129").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP129").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP129").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP129").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP129").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP129").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP129").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP130</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP130
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP130").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP130").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP130").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP130").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP130").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP130").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP130").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP130").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP130").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP130").DistanceToSurface(surface);
}

/// <summary>
/// Static convenience container for control point <c>AP131</c>.
/// Available in type signatures and subassembly code via the API reference.
/// </summary>
public static class AP131
{
    /// <summary>Horizontal coordinate.</summary>
    public static double X => new SAPoint("AP131").X;
    /// <summary>Vertical coordinate.</summary>
    public static double Y => new SAPoint("AP131").Y;
    /// <summary>Offset from corridor centerline.</summary>
    public static double Offset => new SAPoint("AP131").Offset;
    /// <summary>Vertical elevation.</summary>
    public static double Elevation => new SAPoint("AP131").Elevation;

    /// <summary>Distance from this point to another control point by id.</summary>
    public static double DistanceTo(string otherPointId) => new SAPoint("AP131").DistanceTo(otherPointId);
    /// <summary>Slope from this point to another control point by id.</summary>
    public static double SlopeTo(string otherPointId) => new SAPoint("AP131").SlopeTo(otherPointId);
    /// <summary>Distance from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("AP131").DistanceTo(otherPoint);
    /// <summary>Slope from this point to another <see cref="SAPoint"/> instance.</summary>
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("AP131").SlopeTo(otherPoint);
    /// <summary>Whether this point has been calculated successfully.</summary>
    public static bool IsValid => new SAPoint("AP131").IsValid;
    /// <summary>Measure the signed distance to a surface, in lateral offset [+] and elevation [+-].</summary>
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("AP131").DistanceToSurface(surface);
}
