// Stand-in for the civil layer: the base of ponds and underground storage.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class StormWaterControl : Entity
    {
        [DrawingField]
        private List<StageStorageItem> stageStorage = new List<StageStorageItem>();

        [DrawingField]
        private List<InletDetail> inletDetails = new List<InletDetail>();

        [DrawingField]
        private List<OutletDetail> outletDetails = new List<OutletDetail>();

        protected StormWaterControl() { }

        public override string Name { get; set; } = string.Empty;
        public virtual Point3d Location { get; set; }

        /// <summary>Levels and depths in drawing units.</summary>
        public double BottomElevation { get; set; }
        public double TopElevation { get; set; }
        public double Depth { get; set; }
        public double Freeboard { get; set; }
        public double InitialDepth { get; set; }
        public double TravelTimeLength { get; set; }
        /// <summary>Void ratio in percent.</summary>
        public double Porosity { get; set; } = 100;
        public double SafetyFactor { get; set; } = 1;
        public double SideInfiltrationRate { get; set; }
        public double BottomInfiltrationRate { get; set; }
        public StormWaterControlPerimeterType PerimeterType { get; set; } = StormWaterControlPerimeterType.Rectangular;
        public StormWaterControlVelocityType VelocityType { get; set; } = StormWaterControlVelocityType.Manning;
        public double VelocityRoughness { get; set; }

        /// <summary>How water leaves when it reaches the outfall; null when the control has none.</summary>
        public OutfallDetail OutfallDetail { get; set; }

        public StageStorageCollection GetStageStorage() => new StageStorageCollection(stageStorage);

        public void AddStageStorage(StageStorageItem item) => stageStorage.Add(item);

        /// <summary>Replaces the stage table (a control works it out from its shape).</summary>
        protected void SetStageStorage(IEnumerable<StageStorageItem> items) => stageStorage = new List<StageStorageItem>(items);

        public IEnumerable<InletDetail> GetInletDetails() => inletDetails;

        public void AddInletDetail(InletDetail detail) => inletDetails.Add(detail);

        public IEnumerable<OutletDetail> GetOutletDetails() => outletDetails;

        public void AddOutletDetail(OutletDetail detail) => outletDetails.Add(detail);

        public OutfallDetail GetOutfallDetail() => OutfallDetail;
    }
}
