// Stand-in for the civil layer: a surface's display name, state, extents and triangles.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Surface
    {
        public string DisplayName => Name;

        /// <summary>The render material the surface is drawn with.</summary>
        public string Material { get; set; } = string.Empty;

        public bool IsOutOfDate => false;

        public bool IsReferenceObject => false;

        public ObjectId FolderId => ObjectId.Null;

        /// <summary>Counts and extents of the triangles' corners.</summary>
        public GeneralSurfaceProperties GetGeneralProperties()
        {
            var p = new GeneralSurfaceProperties { NumberOfTriangles = corners.Count / 3 };
            if (corners.Count > 0)
            {
                p.MinimumCoordinateX = corners.Min(c => c.X);
                p.MinimumCoordinateY = corners.Min(c => c.Y);
                p.MinimumElevation = corners.Min(c => c.Z);
                p.MaximumCoordinateX = corners.Max(c => c.X);
                p.MaximumCoordinateY = corners.Max(c => c.Y);
                p.MaximumElevation = corners.Max(c => c.Z);
                p.NumberOfPoints = corners.Distinct().Count();
                p.MeanElevation = corners.Distinct().Average(c => c.Z);
            }
            return p;
        }

        /// <summary>The triangles (hidden ones included or not: none is hidden here).</summary>
        public TinSurfaceTriangleCollection GetTriangles(bool includeHiddenTriangles)
        {
            var triangles = new TinSurfaceTriangleCollection();
            for (int i = 0; i + 2 < corners.Count; i += 3)
                triangles.Add(new TinSurfaceTriangle(corners[i], corners[i + 1], corners[i + 2]));
            return triangles;
        }
    }
}
