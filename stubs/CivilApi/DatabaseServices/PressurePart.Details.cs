// Stand-in for the civil layer: where a pressure part sits, the parts joined to it and the names of the objects it refers to.
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class PressurePart
    {
        /// <summary>The part's insertion point: a fitting's or appurtenance's location, a pipe's start.</summary>
        public Point3d Position
        {
            get
            {
                switch (this)
                {
                    case PressureFitting f: return f.Location;
                    case PressureAppurtenance a: return a.Location;
                    case PressurePipe p: return p.StartPoint;
                    default: return Point3d.Origin;
                }
            }
        }

        public string ReferenceAlignmentName => Part.NameOf(ReferenceAlignmentId);

        public string ReferenceSurfaceName => Part.NameOf(ReferenceSurfaceId);

        /// <summary>
        /// The connections: a pipe's two ends (with the parts joined there, or none); for a
        /// fitting or appurtenance, one for each pressure pipe ending at it.
        /// </summary>
        private List<PressurePartConnection> Connections()
        {
            if (this is PressurePipe pipe)
                return new List<PressurePartConnection>
                {
                    new PressurePartConnection(pipe.StartPartId, pipe.StartPoint),
                    new PressurePartConnection(pipe.EndPartId, pipe.EndPoint),
                };
            var id = ObjectId;
            if (id.IsNull)
                return new List<PressurePartConnection>();
            return DrawingObjects.Where<PressurePipe>(Database, p => p.StartPartId == id || p.EndPartId == id)
                .Select(p => new PressurePartConnection(p.ObjectId, p.StartPartId == id ? p.StartPoint : p.EndPoint))
                .ToList();
        }

        public int ConnectionCount => Connections().Count;

        public PressurePartConnection GetConnectionAt(int index) => Connections()[index];
    }
}
