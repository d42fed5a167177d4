/*
 * Replaces every occurrence of OldChars in CurStr with NewChars, using case-sensitive, 1-based VB
 * search. An empty OldChars returns CurStr unchanged. Each search resumes after the inserted text,
 * so replacements are not rescanned. For example, "a-b-c" with "-" replaced by "+" finds matches
 * at 2 and then 4, giving "a+b+c".
 */
namespace AeccHydroFeaturesLib
{
    public sealed class Utility
    {
        public static string FRS(string CurStr, string OldChars, string NewChars)
        {
            var OldLen = Microsoft.VisualBasic.Strings.Len(OldChars);
            var NewLen = Microsoft.VisualBasic.Strings.Len(NewChars);

            checked
            {
                var SrtPos = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Microsoft.VisualBasic.Interaction.IIf(OldLen > 0, Microsoft.VisualBasic.Strings.InStr(1, CurStr, OldChars, Microsoft.VisualBasic.CompareMethod.Binary), 0));

                while (SrtPos > 0)
                {
                    CurStr = CurStr[..(SrtPos - 1)] + NewChars + Microsoft.VisualBasic.Strings.Mid(CurStr, SrtPos + OldLen);
                    SrtPos = Microsoft.VisualBasic.Strings.InStr(SrtPos + NewLen, CurStr, OldChars, Microsoft.VisualBasic.CompareMethod.Binary);
                }
            }

            return CurStr;
        }
    }
}
