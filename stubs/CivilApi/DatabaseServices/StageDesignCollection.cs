// Stand-in for the civil layer: the stages of an underground storage's design, by depth from its top.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class StageDesignCollection : IEnumerable<StageDesign>
    {
        public List<StageDesign> Items { get; set; } = new List<StageDesign>();

        /// <summary>When set, every stage holds water at the overall void ratio instead of its own.</summary>
        public bool UseOverallVoidRatio { get; set; } = true;

        public double OverallVoidRatio { get; set; } = 1.0;

        public int Count => Items.Count;

        public StageDesign this[int index] => Items[index];

        /// <summary>Adds a stage at the depth, in depth order; a depth already there gives that stage.</summary>
        public StageDesign Add(double depth)
        {
            var existing = GetByDepth(depth);
            if (existing != null)
                return existing;
            var stage = new StageDesign { Depth = depth };
            int at = Items.FindIndex(s => s.Depth > depth);
            Items.Insert(at < 0 ? Items.Count : at, stage);
            return stage;
        }

        public void RemoveAt(int index) => Items.RemoveAt(index);

        public StageDesign GetByDepth(double depth) => Items.FirstOrDefault(s => Math.Abs(s.Depth - depth) < 1e-9);

        internal StageDesignCollection Copy() => new StageDesignCollection
        {
            Items = Items.Select(s => new StageDesign { Depth = s.Depth, VoidRatio = s.VoidRatio }).ToList(),
            UseOverallVoidRatio = UseOverallVoidRatio,
            OverallVoidRatio = OverallVoidRatio,
        };

        public IEnumerator<StageDesign> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
