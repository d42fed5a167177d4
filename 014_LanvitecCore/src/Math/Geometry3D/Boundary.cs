using System;
using Lanvitec.Math.Core;

namespace Lanvitec.Math.Geometry3D
{
    /// <summary>
    /// An axis-aligned 3D bounding box grown point by point. A new boundary is "min-max": its
    /// minimum starts at double.MaxValue and its maximum at double.MinValue until a point is applied.
    /// </summary>
    [Serializable]
    public class Boundary
    {
        public double MinX { get; private set; }
        public double MinY { get; private set; }
        public double MinZ { get; private set; }
        public double MaxX { get; private set; }
        public double MaxY { get; private set; }
        public double MaxZ { get; private set; }

        public Boundary()
        {
            Reset();
        }

        /// <summary>True while nothing has been applied.</summary>
        public bool IsMinMax
        {
            get
            {
                return MinX == double.MaxValue && MinY == double.MaxValue && MinZ == double.MaxValue
                    && MaxX == double.MinValue && MaxY == double.MinValue && MaxZ == double.MinValue;
            }
        }

        public Vec3D MinVec3D
        {
            get { return new Vec3D(MinX, MinY, MinZ); }
        }

        public Vec3D MaxVec3D
        {
            get { return new Vec3D(MaxX, MaxY, MaxZ); }
        }

        public Vec3D MidVec3D
        {
            get { return new Vec3D((MinX + MaxX) / 2.0, (MinY + MaxY) / 2.0, (MinZ + MaxZ) / 2.0); }
        }

        public double SizeX
        {
            get { return MaxX - MinX; }
        }

        public double SizeY
        {
            get { return MaxY - MinY; }
        }

        public double SizeZ
        {
            get { return MaxZ - MinZ; }
        }

        private void Reset()
        {
            MinX = MinY = MinZ = double.MaxValue;
            MaxX = MaxY = MaxZ = double.MinValue;
        }

        /// <summary>Grows the boundary to hold the point.</summary>
        public void Apply(double x, double y, double z)
        {
            if (x < MinX) MinX = x;
            if (y < MinY) MinY = y;
            if (z < MinZ) MinZ = z;
            if (x > MaxX) MaxX = x;
            if (y > MaxY) MaxY = y;
            if (z > MaxZ) MaxZ = z;
        }

        /// <summary>Grows the boundary to hold the point.</summary>
        public void Apply(Vec3D point)
        {
            Apply(point.X, point.Y, point.Z);
        }

        /// <summary>Grows the boundary to hold another; a min-max boundary adds nothing.</summary>
        public void Apply(Boundary other)
        {
            if (other == null || other.IsMinMax)
            {
                return;
            }

            Apply(other.MinX, other.MinY, other.MinZ);
            Apply(other.MaxX, other.MaxY, other.MaxZ);
        }

        public override string ToString()
        {
            return IsMinMax ? "(empty)" : MinVec3D + " - " + MaxVec3D;
        }
    }
}
