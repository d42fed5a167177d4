// Stand-in for the host CAD program's API: a layer.
using Autodesk.AutoCAD.Colors;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class LayerTableRecord : SymbolTableRecord
    {
        public LayerTableRecord() { }

        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByAci, 7);
        public ObjectId LinetypeObjectId { get; set; }
        public LineWeight LineWeight { get; set; } = LineWeight.ByLineWeightDefault;
        public Transparency Transparency { get; set; } = new Transparency((byte)255);
        public bool IsFrozen { get; set; }
        public bool IsOff { get; set; }
        public bool IsLocked { get; set; }
        public bool IsPlottable { get; set; } = true;
        public bool IsHidden { get; set; }
        public bool IsReconciled { get; set; } = true;
        public string Description { get; set; } = string.Empty;
        public bool ViewportVisibilityDefault { get; set; }
        public string PlotStyleName { get; set; } = "Color_7";

        /// <summary>Viewport overrides of this layer's properties; this host keeps none.</summary>
        public bool HasOverrides => false;

        /// <summary>
        /// Found on each read from the unerased entities on this layer, ignoring case; AutoCAD's
        /// value is current only after LayerTable.GenerateUsageData.
        /// </summary>
        public bool IsUsed
        {
            get
            {
                if (database == null)
                    return false;
                foreach (var obj in database.Objects)
                    if (obj is Entity e && !e.IsErased && string.Equals(e.Layer, Name, System.StringComparison.OrdinalIgnoreCase))
                        return true;
                return false;
            }
        }
    }
}
