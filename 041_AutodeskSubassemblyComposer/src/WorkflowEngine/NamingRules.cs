using System.CodeDom.Compiler;
using System.Text.RegularExpressions;
using Microsoft.CSharp;
using NameSpaceMicrosoftVisualBasic = Microsoft.VisualBasic;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// Naming checks for user-entered parameter names and display names.
    /// </summary>
    public static class NamingRules
    {
        /// <summary>
        /// Verify if the parameter name specified is a valid parameter name which will be used in code, which means the parameter name should be also a valid C# variable name and a valid C# property name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool VerifyParamName(string name)
        {
            // The name must be valid in both C# and VB.NET, because parameters can be emitted as
            // code in either language. Keywords of either language are rejected.
            CSharpCodeProvider cSharpProvider = new CSharpCodeProvider();
            NameSpaceMicrosoftVisualBasic.VBCodeProvider vbProvider = new NameSpaceMicrosoftVisualBasic.VBCodeProvider();

            // check if name is valid in both csharp and VBnet
            return cSharpProvider.IsValidIdentifier(name) && vbProvider.IsValidIdentifier(name);
        }
        /// <summary>
        /// Verify if a display name is valid.
        ///  (Can't start with a number, optionally preceded by spaces, a minus sign or a dot.)
        /// </summary>
        /// <param name="displayName"></param>
        /// <returns></returns>
        public static bool VerifyDisplayName(string displayName)
        {
            // Rejects names that start with something that reads as a number, such as "5a", " -3"
            // or "-.5".
            Regex invalidReg = new Regex(@"^[ ]*[-]?[ ]*[.]?[ ]*\d+");

            if (invalidReg.IsMatch(displayName))
            {
                return false;
            }
            return true;
        }
    }
}
