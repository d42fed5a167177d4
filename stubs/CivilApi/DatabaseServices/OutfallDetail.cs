// Stand-in for the civil layer: how water leaves a storm-water control at its outfall.
namespace Autodesk.Civil.DatabaseServices
{
    public class OutfallDetail
    {
        public OutfallDetailOutfallType OutfallType { get; set; } = OutfallDetailOutfallType.FreeDischarge;
        /// <summary>Surcharge level in drawing units for a fixed surcharged outfall.</summary>
        public double SurchargeElevation { get; set; }
    }
}
