using Autodesk.AutoCAD;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DynamoNodes;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;
using Dynamo.Graph.Nodes;
using RxClass = Autodesk.AutoCAD.Runtime.RXClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DynamoNodes
{
    /// <summary>
    /// Wraps the stage-storage data of a control; the data is fetched again on every access, so it
    /// follows edits to the control.
    /// </summary>
    public class StorageCurve
    {
        private readonly StormWaterControl _mgdStormwaterControl;

        internal StorageCurve(StormWaterControl stormWaterControl)
        {
            _mgdStormwaterControl = stormWaterControl;
        }

        /// <summary>
        /// ToString uses the safe count, so a control with no storage data shows 0 instead of
        /// throwing.
        /// </summary>
        public override string ToString() => $"StorageCurve(Data Points = {GetDataPointsCount()})";

        /// <summary>
        /// Returns the area at the given depth for this stage storage.
        /// </summary>
        [NodeCategory(NodeCategories.QUERY)]
        public double AreaAtDepth(double depth)
        {
            // Most members throw InvalidOperationException when the control has no stage-storage
            // data.
            return GetStageStorage().GetAreaAtDepth(depth);
        }

        /// <summary>
        /// Area data for this stage/storage.
        /// </summary>
        public List<double> Areas =>
            GetStageStorage().Select(item => item.Area).ToList();

        /// <summary>
        /// Depth data for this stage/storage.
        /// </summary>
        public List<double> Depths =>
            GetStageStorage().Select(item => item.Depth).ToList();

        /// <summary>
        /// The Stormwater Control that owns this stage/storage curve.
        /// </summary>
        public StormwaterControl StormwaterControl => new StormwaterControl(_mgdStormwaterControl, false);

        /// <summary>
        /// Returns the volume at the given depth for this stage storage.
        /// </summary>
        [NodeCategory(NodeCategories.QUERY)]
        public double VolumeAtDepth(double depth)
        {
            return GetStageStorage().GetVolumeAtDepth(depth);
        }

        /// <summary>
        /// Volume data for this stage/storage.
        /// </summary>
        public List<double> Volumes =>
            GetStageStorage().Select(item => item.Volume).ToList();

        /// <summary>
        /// A null storage collection counts as zero data points; this path never throws.
        /// </summary>
        private double GetDataPointsCount()
        {
            var count = 0;
            var stageStorage = _mgdStormwaterControl.GetStageStorage();
            if (stageStorage != null)
            {
                count = stageStorage.Count;
            }

            return count;
        }

        private StageStorageCollection GetStageStorage()
        {
            var storage = _mgdStormwaterControl.GetStageStorage();
            if (storage == null)
            {
                throw new InvalidOperationException(Resources.Resources.WARNING_INVALID_STAGE_STORAGE_DATA);
            }

            return storage;
        }
    }
}
