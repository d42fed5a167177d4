// Stand-in for the civil layer's COM interop: the boundaries of a volume surface; a data clip boundary limits where volumes are measured.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.Civil.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccSurfaceBoundaries : IEnumerable
    {
        // Kept per surface, in the order added.
        private static readonly Dictionary<ObjectId, List<AeccSurfaceBoundary>> lists = new Dictionary<ObjectId, List<AeccSurfaceBoundary>>();
        private readonly AeccTinVolumeSurface surface;

        public AeccSurfaceBoundaries(AeccTinVolumeSurface surface)
        {
            this.surface = surface;
        }

        private List<AeccSurfaceBoundary> List
        {
            get
            {
                if (!lists.TryGetValue(surface.ObjectId, out var list))
                    lists[surface.ObjectId] = list = new List<AeccSurfaceBoundary>();
                return list;
            }
        }

        public int Count => List.Count;

        public AeccSurfaceBoundary this[int index] => List[index];

        /// <summary>Adds a boundary from a closed polyline; a name already used throws.</summary>
        public AeccSurfaceBoundary Add(AcadEntity BoundaryEntity, string Name, AeccBoundaryType BoundaryType, bool Nondestructive, double MidOrdinateDistance)
        {
            if (List.Any(b => b.Name == Name))
                throw new ArgumentException("A boundary named " + Name + " already exists.");
            var boundary = new AeccSurfaceBoundary(Name, BoundaryType, BoundaryEntity, Nondestructive, MidOrdinateDistance);
            List.Add(boundary);
            Apply();
            return boundary;
        }

        /// <summary>Removes by position or by name.</summary>
        public void Remove(object Index)
        {
            if (Index is string name)
                List.RemoveAll(b => b.Name == name);
            else
                List.RemoveAt(Convert.ToInt32(Index));
            Apply();
        }

        /// <summary>The last data clip boundary gives the outline the volumes are measured within.</summary>
        private void Apply()
        {
            var clip = List.LastOrDefault(b => b.Type == AeccBoundaryType.aeccBoundaryDataClip);
            var outline = new List<Point2d>();
            if (clip != null && clip.BoundaryEntity.ObjectId.GetObject(OpenMode.ForRead) is Polyline polyline)
                for (int i = 0; i < polyline.NumberOfVertices; i++)
                    outline.Add(polyline.GetPoint2dAt(i));
            ((TinVolumeSurface)surface.ObjectId.GetObject(OpenMode.ForWrite)).SetClipOutline(outline);
        }

        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }
}
