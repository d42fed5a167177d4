// Stand-in for the civil layer: a pressure parts list (the pipes, fittings and appurtenances a pressure network is laid out from).
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public class PressurePartList : StyleBase
    {
        public PressurePartList() { }
        public string Description { get; set; } = string.Empty;
    }
}
