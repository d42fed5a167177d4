// Stand-in for the host CAD program's API: the plot style a layer is plotted with.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class LayerTableRecord
    {
        public ObjectId PlotStyleNameId { get; set; }
    }
}
