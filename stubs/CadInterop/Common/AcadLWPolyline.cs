// Stand-in for the host CAD program's COM interop: a lightweight polyline, wrapping the drawing polyline.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class AcadLWPolyline : AcadEntity, IAcadLWPolyline
    {
        public AcadLWPolyline(ObjectId id) : base(id) { }

        private Polyline Polyline => (Polyline)Read();

        public bool Closed
        {
            get => Polyline.Closed;
            set => ((Polyline)Write()).Closed = value;
        }

        public double Area => Polyline.Area;

        public double Elevation
        {
            get => Polyline.Elevation;
            set => ((Polyline)Write()).Elevation = value;
        }

        public double GetBulge(int Index) => Polyline.GetBulgeAt(Index);

        /// <summary>The vertices as x, y pairs.</summary>
        public object Coordinates
        {
            // Coordinates has no setter in this stub, while the host's lightweight polyline also
            // lets its vertex list be replaced through this property.
            get
            {
                var p = Polyline;
                var result = new double[p.NumberOfVertices * 2];
                for (int k = 0; k < p.NumberOfVertices; k++)
                {
                    var v = p.GetPoint2dAt(k);
                    result[2 * k] = v.X;
                    result[2 * k + 1] = v.Y;
                }
                return result;
            }
        }
    }
}
