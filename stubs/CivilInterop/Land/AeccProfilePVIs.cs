// Stand-in for the civil layer's COM interop: the points of vertical intersection of a profile.
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AECC.Interop.Land
{
    public sealed class AeccProfilePVIs : IEnumerable
    {
        private readonly List<AeccProfilePVI> pvis = new List<AeccProfilePVI>();

        public AeccProfilePVIs(IList<Point2d> vertices)
        {
            for (int i = 0; i < vertices.Count; i++)
            {
                double gradeIn = i > 0 ? (vertices[i].Y - vertices[i - 1].Y) / (vertices[i].X - vertices[i - 1].X) : 0;
                double gradeOut = i + 1 < vertices.Count ? (vertices[i + 1].Y - vertices[i].Y) / (vertices[i + 1].X - vertices[i].X) : 0;
                pvis.Add(new AeccProfilePVI(vertices[i].X, vertices[i].Y, gradeIn, gradeOut));
            }
        }

        public int Count => pvis.Count;

        public AeccProfilePVI Item(int index) => pvis[index];

        public IEnumerator GetEnumerator() => pvis.GetEnumerator();
    }
}
