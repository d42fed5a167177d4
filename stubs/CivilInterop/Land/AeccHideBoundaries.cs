// Stand-in for the civil layer's COM interop: the hide boundaries of a surface.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AECC.Interop.Land
{
    public class AeccHideBoundaries : IEnumerable
    {
        /// <summary>
        /// Boundaries live only in this process-wide table keyed by surface id, so unlike Civil 3D
        /// none is saved with the drawing or hides any part of the surface.
        /// </summary>
        private static readonly Dictionary<ObjectId, List<AeccHideBoundary>> lists = new Dictionary<ObjectId, List<AeccHideBoundary>>();
        private readonly AeccSurface surface;

        public AeccHideBoundaries(AeccSurface surface)
        {
            this.surface = surface;
        }

        private List<AeccHideBoundary> List
        {
            get
            {
                if (!lists.TryGetValue(surface.ObjectId, out var list))
                    lists[surface.ObjectId] = list = new List<AeccHideBoundary>();
                return list;
            }
        }

        public int Count => List.Count;

        public AeccHideBoundary Add(object points, object pickPoint = null)
        {
            var boundary = new AeccHideBoundary((double[])points);
            List.Add(boundary);
            return boundary;
        }

        public void Remove(object Index) => List.RemoveAt(Convert.ToInt32(Index));

        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }
}
