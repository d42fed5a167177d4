/*
 * Renames point positioning modes and their numbered double-valued argument keys in workflow XAML
 * by exact text replacement, with one private method per mode applied in a fixed sequence. None of
 * the new strings contains an old one, so the order of the calls does not change the result.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW
{
    internal class RenamePointRules : IXamlMigrator, IMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            string xaml = RenameOffsetAndDeltaElevation(xamlContent);
            xaml = RenameSlopeAndOffset(xaml);
            xaml = RenameOffsetOnSurface(xaml);
            xaml = RenameSlopeAndDeltaElevation(xaml);
            xaml = RenameAngleAndOffset(xaml);
            xaml = RenameAngleAndDeltaElevation(xaml);

            return xaml;
        }

        /// <summary>
        /// Matches only the exact text, including attribute order, quotes and spacing; an
        /// InArgument written any other way is left unchanged.
        /// </summary>
        private string RenameOffsetAndDeltaElevation(string xamlContent)
        {
            return xamlContent
                .Replace("Positioning=\"OffsetAndDeltaElevation\"", "Positioning=\"DeltaXAndDeltaY\"")
                .Replace("<InArgument x:TypeArguments=\"x:Double\" x:Key=\"Offset1\">", "<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaX1\">")
                .Replace("<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaElevation1\">", "<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaY1\">");
        }

        /// <summary>
        /// The key is renamed everywhere it appears, whether or not a SlopeAndOffset rule uses it.
        /// </summary>
        private string RenameSlopeAndOffset(string xamlContent)
        {
            return xamlContent
                .Replace("Positioning=\"SlopeAndOffset\"", "Positioning=\"SlopeAndDeltaX\"")
                .Replace("<InArgument x:TypeArguments=\"x:Double\" x:Key=\"Offset2\">", "<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaX2\">");
        }

        /// <summary>
        /// The number suffix ties each key to its mode: 1 for the first rename, 2 and 4 for these
        /// two.
        /// </summary>
        private string RenameOffsetOnSurface(string xamlContent)
        {
            return xamlContent
                .Replace("Positioning=\"OffsetOnSurface\"", "Positioning=\"DeltaXOnSurface\"")
                .Replace("<InArgument x:TypeArguments=\"x:Double\" x:Key=\"Offset4\">", "<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaX4\">");
        }

        /// <summary>
        /// Suffixes 5, 6 and 7 belong to this rename and the next two.
        /// </summary>
        private string RenameSlopeAndDeltaElevation(string xamlContent)
        {
            return xamlContent
                .Replace("Positioning=\"SlopeAndDeltaElevation\"", "Positioning=\"SlopeAndDeltaY\"")
                .Replace("<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaElevation5\">", "<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaY5\">");
        }

        private string RenameAngleAndOffset(string xamlContent)
        {
            return xamlContent
                .Replace("Positioning=\"AngleAndOffset\"", "Positioning=\"AngleAndDeltaX\"")
                .Replace("<InArgument x:TypeArguments=\"x:Double\" x:Key=\"Offset6\">", "<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaX6\">");
        }

        private string RenameAngleAndDeltaElevation(string xamlContent)
        {
            return xamlContent
                .Replace("Positioning=\"AngleAndDeltaElevation\"", "Positioning=\"AngleAndDeltaY\"")
                .Replace("<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaElevation7\">", "<InArgument x:TypeArguments=\"x:Double\" x:Key=\"DeltaY7\">");
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }
    }
}
