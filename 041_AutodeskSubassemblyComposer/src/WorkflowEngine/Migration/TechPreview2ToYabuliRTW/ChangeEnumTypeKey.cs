/*
 * Renumbers EnumType keys in workflow XAML by plain text substitution. The EnumType(...) token
 * just before the Yes name, the No name and each cross segment type name gets a fixed number.
 * Afterwards every remaining default written as EnumType with a four-character argument gets the
 * next number from 301 upward. string.Replace changes every occurrence of the old token in the
 * whole document, not only the one that was found.
 */
using System;
using Autodesk.SubassemblyComposer.FileAccess;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration.TechPreview2ToYabuliRTW
{
    class ChangeEnumTypeKey : IXamlMigrator, IMigrator
    {

        #region IXamlMigrator

        public string UpgradeXaml(string xamlContent)
        {
            string targetString = string.Empty;
            string returnString = xamlContent;

            // Deal with Yes
            targetString = GetReplaceString(returnString, "Name=\"Yes\"");
            if (!string.IsNullOrEmpty(targetString))
                returnString = returnString.Replace(targetString, "EnumType(10)");

            // Deal with No
            targetString = GetReplaceString(returnString, "Name=\"No\"");
            if (!string.IsNullOrEmpty(targetString))
                returnString = returnString.Replace(targetString, "EnumType(11)");

            // Deal with CrossSegmentType
            int startPos = 0;
            int index = 0;
            // index rises for every segment type, found or not, so the first type in the list
            // always maps to EnumType(20), the second to 21, and so on.
            foreach (CrossSegmentType segType in CrossSegmentTypeExtension.GetAvailableSegmentTypes(CrossSegmentType.None))
            {
                string typeName = string.Format("Name=\"{0}\"", segType.ToString());
                string targetTypeName = string.Format("EnumType({0})", 20 + index++);
                targetString = GetReplaceString(returnString, typeName);
                if (!string.IsNullOrEmpty(targetString))
                    returnString = returnString.Replace(targetString, targetTypeName);
            }

            // Keys rewritten above have two digits and the new ones here three, so the
            // 27-character test in the search never picks them up again.
            long realIndex = 0;
            startPos = 0;
            targetString = GetReplaceString(returnString, ref startPos);
            while (!string.IsNullOrEmpty(targetString))
            {
                realIndex++;
                long standardIndex = 300 + realIndex;
                string targetTypeName = string.Format("EnumType({0})", standardIndex);
                returnString = returnString.Replace(targetString, targetTypeName);
                targetString = GetReplaceString(returnString, ref startPos);
            }

            return returnString;
        }

        /// <summary>
        /// Uses only the first occurrence of the name, searches backward from it for EnumType, and
        /// returns the text from there through the first ")" before the name. It returns empty when
        /// any of the three searches fails.
        /// </summary>
        private string GetReplaceString(string xamlContent, string crossSegmentName)
        {
            int startIndex = xamlContent.IndexOf(crossSegmentName, StringComparison.Ordinal);
            if (startIndex != -1)
            {
                // search backward for "EnumType"
                int firstAppearIndex = xamlContent.LastIndexOf("EnumType", startIndex, StringComparison.Ordinal);
                if (firstAppearIndex != -1)
                {
                    int secondAppearIndex = xamlContent.IndexOf(")", firstAppearIndex, startIndex - firstAppearIndex, StringComparison.Ordinal);
                    if (secondAppearIndex != -1)
                    {
                        return xamlContent.Substring(firstAppearIndex, secondAppearIndex - firstAppearIndex + 1);
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The search token is 23 characters, so a ")" exactly 27 characters after its start means
        /// four characters inside the parentheses, and the 14 characters ending at that ")" are the
        /// whole EnumType(....) text. startPos moves one past each hit, so the next call resumes
        /// after it.
        /// </summary>
        private string GetReplaceString(string xamlContent, ref int startPos)
        {
            int firstAppearIndex = xamlContent.IndexOf("Default=\"[new EnumType(", startPos, StringComparison.Ordinal);
            while (firstAppearIndex != -1)
            {
                startPos = firstAppearIndex + 1;
                int secondAppearIndex = xamlContent.IndexOf(")", firstAppearIndex, StringComparison.Ordinal);
                if (secondAppearIndex - firstAppearIndex == 27)
                {
                    return xamlContent.Substring(secondAppearIndex - 13, 14);
                }
                else
                    firstAppearIndex = xamlContent.IndexOf("Default=\"[new EnumType(", startPos, StringComparison.Ordinal);
            }

            return string.Empty;
        }

        public string DowngradeXaml(string xamlContent)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
