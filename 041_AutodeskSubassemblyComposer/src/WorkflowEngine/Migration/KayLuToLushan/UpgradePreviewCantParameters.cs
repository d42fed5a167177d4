/*
 * Upgrades preview data by putting a Cant block just before the closing PreviewData tag. The block
 * holds five resource-named PreviewCantParam entries: the pivot set to centre line, both rails
 * empty, and both delta elevations set to 0.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.KayLuToLushan
{
    /// <summary>
    /// Upgrade preview parameters for miscellaneous targets (cant).
    /// </summary>
    internal class UpgradePreviewCantParameters : IPvdMigrator
    {
        public string UpgradePvd(string pvdContent)
        {
            // An ordinal search finds only the first closing tag. If the tag is absent, IndexOf
            // gives -1 and the first Insert throws ArgumentOutOfRangeException.
            int index = pvdContent.IndexOf("</PreviewData>", StringComparison.Ordinal);
            // Every insert uses the same index, so each lands before the text of the insert above
            // it. The block therefore reads bottom-up, with <Cant> first and </Cant> last.
            return pvdContent
                .Insert(index, "  </Cant>\r\n")
                .Insert(index, "    </CantParams>\r\n")
                .Insert(index, "      <PreviewCantParam Name=\"" +
                    $"{Resources.Cant_RightRail_DeltaElevation}\" Value=\"0\" />\r\n")
                .Insert(index, "      <PreviewCantParam Name=\"" +
                    $"{Resources.Cant_Right_Rail}\" Value=\"\" />\r\n")
                .Insert(index, "      <PreviewCantParam Name=\"" +
                    $"{Resources.Cant_LeftRail_DeltaElevation}\" Value=\"0\" />\r\n")
                .Insert(index, "      <PreviewCantParam Name=\"" +
                    $"{Resources.Cant_Left_Rail}\" Value=\"\" />\r\n")
                .Insert(index, "      <PreviewCantParam Name=\"" +
                    $"{Resources.Cant_Pivot_Type}\" Value=\"{Resources.Cant_Center_Line}\" />\r\n")
                .Insert(index, "    <CantParams>\r\n")
                .Insert(index, "  <Cant>\r\n");
        }

        public string DowngradePvd(string pvdContent)
        {
            throw new NotSupportedException();
        }
    }
}
