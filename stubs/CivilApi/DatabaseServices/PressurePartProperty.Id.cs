// Stand-in for the civil layer: the catalog id of a pressure part property.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class PressurePartProperty
    {
        public uint Id { get; set; }
    }
}
