/*
 * Upgrades workflow XAML text by renaming the x:Key values of point creation rule arguments from
 * names prefixed with the rule name to short names ending in a rule number. UpgradeXaml passes the
 * string through five private helpers, one per rule, and each hands its result to the next.
 * Nothing is parsed: only exact text matches change, and all other content passes through
 * untouched.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    internal class RenamePointCreationRuleArguments : IXamlMigrator
    {
        /// <summary>
        /// The order of the helpers does not matter, because no new key contains the underscore
        /// that every searched key has, so a later helper can never match a key that was already
        /// renamed.
        /// </summary>
        public string UpgradeXaml(string xamlContent)
        {
            var vXamlContent = OffsetAndDeltaElevation(xamlContent);
            vXamlContent = SlopeAndOffset(vXamlContent);
            vXamlContent = SlopeToSurface(vXamlContent);
            vXamlContent = OffsetOnSurface(vXamlContent);
            vXamlContent = SlopeAndDeltaElevation(vXamlContent);

            return vXamlContent;
        }

        private string OffsetAndDeltaElevation(string xamlContent)
        {
            var vXamlContent = xamlContent;

            // string.Replace is ordinal and case-sensitive and replaces every occurrence, so the
            // search text must match the stored key exactly, spelling included; if a key is
            // absent, the input is returned unchanged.
            vXamlContent = vXamlContent
              .Replace("x:Key=\"OffsetAndDeltaElevation_Offset\"", "x:Key=\"Offset1\"")
              .Replace("x:Key=\"OffsetAndDletaElevation_DeltaElevation\"", "x:Key=\"DeltaElevation1\"");

            return vXamlContent;
        }
        private string SlopeAndOffset(string xamlContent)
        {
            var vXamlContent = xamlContent;

            // For example, x:Key="SlopeAndOffset_Slope" becomes x:Key="Slope2"; the digit 2 is
            // this rule's number, as 1, 3, 4 and 5 are in the other helpers.
            vXamlContent = vXamlContent
              .Replace("x:Key=\"SlopeAndOffset_Slope\"", "x:Key=\"Slope2\"")
              .Replace("x:Key=\"SlopeAndOffset_Offset\"", "x:Key=\"Offset2\"")
              .Replace("x:Key=\"SlopeAndOffset_OffsetTarget\"", "x:Key=\"OffsetTarget2\"")
              .Replace("x:Key=\"SlopeAndOffset_ElevationTarget\"", "x:Key=\"ElevationTarget2\"");

            return vXamlContent;
        }
        private string SlopeToSurface(string xamlContent)
        {
            var vXamlContent = xamlContent;

            vXamlContent = vXamlContent
              .Replace("x:Key=\"SlopeToSurface_Slope\"", "x:Key=\"Slope3\"")
              .Replace("x:Key=\"SlopeToSurface_SurfaceTarget\"", "x:Key=\"SurfaceTarget3\"");

            return vXamlContent;
        }
        private string OffsetOnSurface(string xamlContent)
        {
            var vXamlContent = xamlContent;

            vXamlContent = vXamlContent
              .Replace("x:Key=\"OffsetOnSurface_Offset\"", "x:Key=\"Offset4\"")
              .Replace("x:Key=\"OffsetOnSurface_OffsetTarget\"", "x:Key=\"OffsetTarget4\"")
              .Replace("x:Key=\"OffsetOnSurface_SurfaceTarget\"", "x:Key=\"SurfaceTarget4\"");

            return vXamlContent;
        }
        private string SlopeAndDeltaElevation(string xamlContent)
        {
            var vXamlContent = xamlContent;

            vXamlContent = vXamlContent
              .Replace("x:Key=\"SlopeAndDeltaElevation_Slope\"", "x:Key=\"Slope5\"")
              .Replace("x:Key=\"SlopeAndDeltaElevation_DeltaElevation\"", "x:Key=\"DeltaElevation5\"")
              .Replace("x:Key=\"SlopeAndDeltaElevation_ElevationTarget\"", "x:Key=\"ElevationTarget5\"")
              .Replace("x:Key=\"SlopeAndDeltaElevation_OffsetTarget\"", "x:Key=\"OffsetTarget5\"");

            return vXamlContent;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotImplementedException();
        }
    }
}
