/*
 * A side-shot leg, calculated like a line; later items skip it when choosing their previous item.
 */
namespace Autodesk.Civil.UiCogo.TrvxFile
{
    public class CogoTrvxItemSideShot : CogoTrvxItemLine
    {
        public CogoTrvxItemSideShot(CogoTrvxItemBase previousTrvxItem, CogoPaletteData cogoPaletteData)
            : base(previousTrvxItem, cogoPaletteData)
        {
        }
    }
}
