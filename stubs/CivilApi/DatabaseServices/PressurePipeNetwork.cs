// Stand-in for the civil layer: a pressure pipe network, the owner of its pressure parts.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressurePipeNetwork : Entity
    {
        public PressurePipeNetwork() { }

        public string PartsListName { get; set; } = string.Empty;

        /// <summary>Creates an empty pressure network in the model space of the drawing.</summary>
        public static ObjectId Create(Database database, string name) => DrawingObjects.AddToModelSpace(database, new PressurePipeNetwork { Name = name });

        public ObjectId ReferenceAlignmentId { get; set; }

        public ObjectId ReferenceSurfaceId { get; set; }

        private ObjectIdCollection PartsOf<T>() where T : PressurePart
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var part in DrawingObjects.Where<T>(Database, p => p.NetworkId == id))
                ids.Add(part.ObjectId);
            return ids;
        }

        public ObjectIdCollection GetPipeIds() => PartsOf<PressurePipe>();

        public ObjectIdCollection GetFittingIds() => PartsOf<PressureFitting>();

        public ObjectIdCollection GetAppurtenanceIds() => PartsOf<PressureAppurtenance>();

        public bool IsEmpty => GetPipeIds().Count + GetFittingIds().Count + GetAppurtenanceIds().Count == 0;

        private IEnumerable<double> Elevations()
        {
            foreach (ObjectId id in GetPipeIds())
            {
                var pipe = (PressurePipe)id.GetObject(OpenMode.ForRead);
                yield return pipe.StartPoint.Z;
                yield return pipe.EndPoint.Z;
            }
        }

        public double MaximumElevation => Elevations().DefaultIfEmpty(0).Max();

        public double MinimumElevation => Elevations().DefaultIfEmpty(0).Min();
    }
}
