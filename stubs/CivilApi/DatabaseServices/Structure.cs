// Stand-in for the civil layer: a structure of a pipe network (manhole, inlet, outfall).
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Structure : Part
    {
        public Structure() { }

        public override Extents3d GeometricExtents => new Extents3d(Position, Position);

        /// <summary>A circle of the inner diameter or width around the position, with this structure's properties.</summary>
        public override void Explode(DBObjectCollection entitySet)
        {
            var circle = new Circle(Position, Vector3d.ZAxis, (InnerDiameterOrWidth ?? 0.0) / 2);
            circle.SetPropertiesFrom(this);
            entitySet.Add(circle);
        }

        public Point3d Position { get; set; }
        public PipeNetworkStructureType StructureType { get; set; } = PipeNetworkStructureType.Manhole;
        public BoundingShapeType BoundingShape { get; set; } = BoundingShapeType.Cylinder;

        /// <summary>Dimensions and levels in drawing units; a value the part does not define is null.</summary>
        public double? RimElevation { get; set; }
        public double? SumpElevation { get; set; }
        public double? SumpDepth { get; set; }
        public double? InnerDiameterOrWidth { get; set; }
        public double? InnerLength { get; set; }
        public double? RimToSumpHeight
        {
            get => RimElevation.HasValue && SumpElevation.HasValue ? RimElevation - SumpElevation : null;
            set => SumpElevation = RimElevation - value;
        }

        /// <summary>Known inflow at the structure, in the drawing's flow unit.</summary>
        public double KnownFlow { get; set; }

        public TailwaterConditionType TailwaterCondition { get; set; } = TailwaterConditionType.Normal;
        public double TailwaterElevation { get; set; }

        /// <summary>Analysis results, in drawing units.</summary>
        public double HydraulicGradeLine { get; set; }
        public double EnergyGradeLine { get; set; }

        public InletLocationType InletLocation { get; set; } = InletLocationType.OnGrade;
        public InletGrateType InletGrateType { get; set; } = InletGrateType.RectHeavyRectBars;
        public InletThroatAngleType InletThroatAngle { get; set; } = InletThroatAngleType.Vertical;
        public ObjectId BypassTarget { get; set; }
        public double InletClogging { get; set; }
        public double InletLocalDepression { get; set; }
        public double InletRoadCrossSlope { get; set; }
        public double InletGutterCrossSlope { get; set; }
        public double InletGutterWidth { get; set; }
        public double InletGutterManningsCoefficient { get; set; }
        public double InletLongitudinalSlope { get; set; }
        public double InletGrateLength { get; set; }
        public double InletGrateWidth { get; set; }
        public double InletCurbOpeningLength { get; set; }
        public double InletCurbOpeningHeight { get; set; }

        private ObjectId[] ConnectedPipes()
        {
            var id = ObjectId;
            if (id.IsNull)
                return new ObjectId[0];
            return DrawingObjects.Where<Pipe>(Database, p => p.StartStructureId == id || p.EndStructureId == id)
                .Select(p => p.ObjectId).ToArray();
        }

        /// <summary>How many pipes start or end at this structure.</summary>
        public int ConnectedPipesCount => ConnectedPipes().Length;

        /// <summary>The id of the connected pipe at an index (pipes in drawing order).</summary>
        public ObjectId get_ConnectedPipe(int index) => ConnectedPipes()[index];

        /// <summary>True when the connected pipe at the index flows into this structure.</summary>
        public bool IsConnectedPipeFlowingIn(int index) => FlowsTo(index, true);

        /// <summary>True when the connected pipe at the index flows out of this structure.</summary>
        public bool IsConnectedPipeFlowingOut(int index) => FlowsTo(index, false);

        private bool FlowsTo(int index, bool inward)
        {
            var pipe = (Pipe)get_ConnectedPipe(index).GetObject(OpenMode.ForRead);
            bool endsHere = pipe.EndStructureId == ObjectId;
            bool reversed = pipe.FlowDirection == FlowDirectionType.EndToStart;
            return inward ? endsHere != reversed : endsHere == reversed;
        }

        /// <summary>The catchments that discharge to this structure.</summary>
        public ObjectIdCollection GetConnectedCatchmentIds()
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            if (id.IsNull)
                return ids;
            foreach (var c in DrawingObjects.Where<Catchment>(Database, c => c.ReferenceDischargeObjectId == id))
                ids.Add(c.ObjectId);
            return ids;
        }
    }
}
