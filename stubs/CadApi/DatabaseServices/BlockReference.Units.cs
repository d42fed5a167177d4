// Stand-in for the host CAD program's API: a block reference's units, the scale they give against the drawing's, and its anonymous block.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockReference
    {
        /// <summary>The anonymous block a dynamic block reference is drawn from; the null id for a plain reference.</summary>
        public ObjectId AnonymousBlockTableRecord { get; set; }

        private UnitsValue BlockUnits
        {
            get
            {
                if (BlockTableRecord.IsNull || BlockTableRecord.Database == null)
                    return UnitsValue.Undefined;
                return (BlockTableRecord.Database.Find(BlockTableRecord.OldId) as BlockTableRecord)?.Units ?? UnitsValue.Undefined;
            }
        }

        /// <summary>The block's insertion units, as their number (the units value).</summary>
        public int BlockUnit
        {
            get => (int)BlockUnits;
            set
            {
                var btr = BlockTableRecord.IsNull ? null : BlockTableRecord.Database?.Find(BlockTableRecord.OldId) as BlockTableRecord;
                if (btr != null)
                    btr.Units = (UnitsValue)value;
            }
        }

        /// <summary>The factor from the block's units to the drawing's (1 where either is unitless).</summary>
        public double UnitFactor
        {
            get
            {
                var drawing = database?.Insunits ?? UnitsValue.Undefined;
                var block = BlockUnits;
                if (block == UnitsValue.Undefined || drawing == UnitsValue.Undefined)
                    return 1.0;
                return UnitsConverter.GetConversionFactor(block, drawing);
            }
        }
    }
}
