// Stand-in for the civil layer: the stage table of a storm-water control.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class StageStorageCollection : IEnumerable<StageStorageItem>
    {
        private readonly List<StageStorageItem> items;

        internal StageStorageCollection(List<StageStorageItem> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public StageStorageItem this[int index] => items[index];

        /// <summary>The area at a depth, read straight between the stages around it.</summary>
        public double GetAreaAtDepth(double depth) => Interpolate(depth, i => i.Area);

        /// <summary>The volume at a depth, read straight between the stages around it.</summary>
        public double GetVolumeAtDepth(double depth) => Interpolate(depth, i => i.Volume);

        private double Interpolate(double depth, System.Func<StageStorageItem, double> value)
        {
            if (items.Count == 0 || depth < items[0].Depth - 1e-9 || depth > items[items.Count - 1].Depth + 1e-9)
                throw new System.ArgumentOutOfRangeException(nameof(depth));
            for (int i = 1; i < items.Count; i++)
                if (depth <= items[i].Depth)
                {
                    double span = items[i].Depth - items[i - 1].Depth;
                    double t = span <= 0 ? 1 : (depth - items[i - 1].Depth) / span;
                    return value(items[i - 1]) + t * (value(items[i]) - value(items[i - 1]));
                }
            return value(items[items.Count - 1]);
        }

        public IEnumerator<StageStorageItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
