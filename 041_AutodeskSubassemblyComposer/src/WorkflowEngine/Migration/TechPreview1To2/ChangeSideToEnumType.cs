/*
 * Rewrites Subassembly.Side values -1, 0 and 1 into bracketed new EnumType(n) expressions and
 * retypes the Side property declaration from Int32 to EnumType, using exact text replacement only.
 */
using System;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview1To2
{
    internal class ChangeSideToEnumType : IXamlMigrator
    {
        public string UpgradeXaml(string xamlContent)
        {
            // Only these three literal values and this exact declaration spacing match; anything
            // else stays unchanged.
            return xamlContent.Replace("this:Subassembly.Side=\"-1\"", "this:Subassembly.Side=\"[new EnumType(-1)]\"")
                .Replace("this:Subassembly.Side=\"0\"", "this:Subassembly.Side=\"[new EnumType(0)]\"")
                .Replace("this:Subassembly.Side=\"1\"", "this:Subassembly.Side=\"[new EnumType(1)]\"")
                .Replace("<x:Property Name=\"Side\" Type=\"InArgument(x:Int32)\" />", "<x:Property Name=\"Side\" Type=\"InArgument(asw:EnumType)\" />");
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotImplementedException();
        }
    }
}
