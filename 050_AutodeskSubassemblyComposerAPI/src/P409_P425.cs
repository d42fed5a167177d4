using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API;

/// <summary>Typed property accessors for subassembly output point P409.</summary>
public static class P409
{
    public static double X => new SAPoint("P409").X;
    public static double Y => new SAPoint("P409").Y;
    public static double Offset => new SAPoint("P409").Offset;
    public static double Elevation => new SAPoint("P409").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P409").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P409").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P409").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P409").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P409").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P409").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P410.</summary>
public static class P410
{
    public static double X => new SAPoint("P410").X;
    public static double Y => new SAPoint("P410").Y;
    public static double Offset => new SAPoint("P410").Offset;
    public static double Elevation => new SAPoint("P410").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P410").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P410").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P410").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P410").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P410").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P410").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P411.</summary>
public static class P411
{
    public static double X => new SAPoint("P411").X;
    public static double Y => new SAPoint("P411").Y;
    public static double Offset => new SAPoint("P411").Offset;
    public static double Elevation => new SAPoint("P411").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P411").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P411").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P411").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P411").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P411").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P411").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P412.</summary>
public static class P412
{
    public static double X => new SAPoint("P412").X;
    public static double Y => new SAPoint("P412").Y;
    public static double Offset => new SAPoint("P412").Offset;
    public static double Elevation => new SAPoint("P412").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P412").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P412").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P412").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P412").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P412").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P412").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P413.</summary>
public static class P413
{
    public static double X => new SAPoint("P413").X;
    public static double Y => new SAPoint("P413").Y;
    public static double Offset => new SAPoint("P413").Offset;
    public static double Elevation => new SAPoint("P413").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P413").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P413").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P413").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P413").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P413").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P413").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P414.</summary>
public static class P414
{
    public static double X => new SAPoint("P414").X;
    public static double Y => new SAPoint("P414").Y;
    public static double Offset => new SAPoint("P414").Offset;
    public static double Elevation => new SAPoint("P414").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P414").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P414").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P414").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P414").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P414").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P414").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P415.</summary>
public static class P415
{
    public static double X => new SAPoint("P415").X;
    public static double Y => new SAPoint("P415").Y;
    public static double Offset => new SAPoint("P415").Offset;
    public static double Elevation => new SAPoint("P415").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P415").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P415").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P415").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P415").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P415").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P415").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P416.</summary>
public static class P416
{
    public static double X => new SAPoint("P416").X;
    public static double Y => new SAPoint("P416").Y;
    public static double Offset => new SAPoint("P416").Offset;
    public static double Elevation => new SAPoint("P416").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P416").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P416").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P416").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P416").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P416").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P416").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P417.</summary>
public static class P417
{
    public static double X => new SAPoint("P417").X;
    public static double Y => new SAPoint("P417").Y;
    public static double Offset => new SAPoint("P417").Offset;
    public static double Elevation => new SAPoint("P417").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P417").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P417").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P417").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P417").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P417").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P417").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P418.</summary>
public static class P418
{
    public static double X => new SAPoint("P418").X;
    public static double Y => new SAPoint("P418").Y;
    public static double Offset => new SAPoint("P418").Offset;
    public static double Elevation => new SAPoint("P418").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P418").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P418").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P418").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P418").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P418").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P418").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P419.</summary>
public static class P419
{
    public static double X => new SAPoint("P419").X;
    public static double Y => new SAPoint("P419").Y;
    public static double Offset => new SAPoint("P419").Offset;
    public static double Elevation => new SAPoint("P419").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P419").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P419").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P419").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P419").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P419").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P419").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P420.</summary>
public static class P420
{
    public static double X => new SAPoint("P420").X;
    public static double Y => new SAPoint("P420").Y;
    public static double Offset => new SAPoint("P420").Offset;
    public static double Elevation => new SAPoint("P420").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P420").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P420").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P420").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P420").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P420").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P420").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P421.</summary>
public static class P421
{
    public static double X => new SAPoint("P421").X;
    public static double Y => new SAPoint("P421").Y;
    public static double Offset => new SAPoint("P421").Offset;
    public static double Elevation => new SAPoint("P421").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P421").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P421").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P421").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P421").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P421").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P421").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P422.</summary>
public static class P422
{
    public static double X => new SAPoint("P422").X;
    public static double Y => new SAPoint("P422").Y;
    public static double Offset => new SAPoint("P422").Offset;
    public static double Elevation => new SAPoint("P422").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P422").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P422").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P422").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P422").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P422").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P422").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P423.</summary>
public static class P423
{
    public static double X => new SAPoint("P423").X;
    public static double Y => new SAPoint("P423").Y;
    public static double Offset => new SAPoint("P423").Offset;
    public static double Elevation => new SAPoint("P423").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P423").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P423").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P423").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P423").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P423").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P423").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P424.</summary>
public static class P424
{
    public static double X => new SAPoint("P424").X;
    public static double Y => new SAPoint("P424").Y;
    public static double Offset => new SAPoint("P424").Offset;
    public static double Elevation => new SAPoint("P424").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P424").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P424").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P424").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P424").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P424").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P424").DistanceToSurface(surface);
}

/// <summary>Typed property accessors for subassembly output point P425.</summary>
public static class P425
{
    public static double X => new SAPoint("P425").X;
    public static double Y => new SAPoint("P425").Y;
    public static double Offset => new SAPoint("P425").Offset;
    public static double Elevation => new SAPoint("P425").Elevation;
    public static double DistanceTo(string otherPointId) => new SAPoint("P425").DistanceTo(otherPointId);
    public static double SlopeTo(string otherPointId) => new SAPoint("P425").SlopeTo(otherPointId);
    public static double DistanceTo(SAPoint otherPoint) => new SAPoint("P425").DistanceTo(otherPoint);
    public static double SlopeTo(SAPoint otherPoint) => new SAPoint("P425").SlopeTo(otherPoint);
    public static bool IsValid => new SAPoint("P425").IsValid;
    public static double DistanceToSurface(SurfaceTarget surface) => new SAPoint("P425").DistanceToSurface(surface);
}
