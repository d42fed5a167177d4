// Stand-in for the host CAD program's API: a viewport on a layout (its place on the sheet and the model view it shows).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Viewport : Entity
    {
        [DrawingField]
        private List<ObjectId> frozenLayers = new List<ObjectId>();
        [DrawingField]
        private string annotationScaleName = "1:1";

        public Viewport() { }

        public Point3d CenterPoint { get; set; }
        public double Width { get; set; } = 1;
        public double Height { get; set; } = 1;
        public Vector3d ViewDirection { get; set; } = Vector3d.ZAxis;
        public Point3d ViewTarget { get; set; }
        public Point2d ViewCenter { get; set; }
        public double ViewHeight { get; set; } = 1;
        public double TwistAngle { get; set; }
        public bool Locked { get; set; }
        public bool On { get; set; }
        public bool NonRectClipOn { get; set; }
        public ObjectId NonRectClipEntityId { get; set; }
        public bool LinkedToSheetView { get; set; }
        public Point3d UcsOrigin { get; set; }
        public Vector3d UcsXAxis { get; set; } = Vector3d.XAxis;
        public Vector3d UcsYAxis { get; set; } = Vector3d.YAxis;

        /// <summary>1 for the first viewport on its layout (the sheet's own), then 2, 3, ... in the order they were added.</summary>
        public int Number
        {
            get
            {
                // The position is counted whether or not On is set, and 0 comes back when the
                // viewport has no owner. In AutoCAD, Number gives -1 for a viewport that is off or
                // not active.
                var btr = OwnerId.IsNull ? null : database?.Find(OwnerId.OldId) as BlockTableRecord;
                if (btr == null)
                    return 0;
                var list = btr.Entities().OfType<Viewport>().ToList();
                return list.IndexOf(this) + 1;
            }
        }

        public void SetUcs(Point3d origin, Vector3d xAxis, Vector3d yAxis)
        {
            UcsOrigin = origin;
            UcsXAxis = xAxis;
            UcsYAxis = yAxis;
        }

        public void SetUcsToWorld() => SetUcs(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis);

        /// <summary>Paper units per model unit; setting it sets the model height the viewport shows.</summary>
        public double CustomScale
        {
            get => ViewHeight == 0 ? 0 : Height / ViewHeight;
            set => ViewHeight = value == 0 ? ViewHeight : Height / value;
        }

        public AnnotationScale AnnotationScale
        {
            get => (database ?? HostApplicationServices.WorkingDatabase)?.ObjectContextManager
                       .GetContextCollection("ACDB_ANNOTATIONSCALES").GetContext(annotationScaleName) as AnnotationScale
                   ?? new AnnotationScale { Name = annotationScaleName };
            set => annotationScaleName = value.Name;
        }

        public void FreezeLayersInViewport(IEnumerator layerIds)
        {
            while (layerIds.MoveNext())
            {
                var id = (ObjectId)layerIds.Current;
                if (!frozenLayers.Contains(id))
                    frozenLayers.Add(id);
            }
        }

        public void ThawLayersInViewport(IEnumerator layerIds)
        {
            while (layerIds.MoveNext())
                frozenLayers.Remove((ObjectId)layerIds.Current);
        }

        public void ThawAllLayersInViewport() => frozenLayers.Clear();

        public bool IsLayerFrozenInViewport(ObjectId layerId) => frozenLayers.Contains(layerId);

        public ObjectIdCollection GetFrozenLayers() => new ObjectIdCollection(frozenLayers.ToArray());

        /// <summary>
        /// This body is empty, so nothing is redrawn. In AutoCAD, UpdateDisplay refreshes the
        /// viewport's graphics.
        /// </summary>
        public void UpdateDisplay() { }

        /// <summary>
        /// This body is empty, so the argument is ignored. In AutoCAD, the call marks the
        /// viewport's graphics as modified.
        /// </summary>
        public void RecordGraphicsModified(bool setModified) { }

        public override Extents3d GeometricExtents
            => new Extents3d(new Point3d(CenterPoint.X - Width / 2, CenterPoint.Y - Height / 2, CenterPoint.Z),
                new Point3d(CenterPoint.X + Width / 2, CenterPoint.Y + Height / 2, CenterPoint.Z));

        public override void TransformBy(Matrix3d transform)
        {
            var corner = new Point3d(CenterPoint.X + Width / 2, CenterPoint.Y + Height / 2, CenterPoint.Z).TransformBy(transform);
            CenterPoint = CenterPoint.TransformBy(transform);
            Width = 2 * System.Math.Abs(corner.X - CenterPoint.X);
            Height = 2 * System.Math.Abs(corner.Y - CenterPoint.Y);
        }

        protected override void AfterClone()
        {
            frozenLayers = new List<ObjectId>(frozenLayers);
        }
    }
}
