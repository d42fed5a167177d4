/*
 * Builds a class library for one subassembly. A DllFileTemplate is filled with the subassembly
 * name, the XAML file name and the composer's own assembly version. Its generated source is then
 * compiled with CodeDom, and the library is written to outputDLLPath.
 */
namespace Autodesk.SubassemblyComposer.FileAccess
{
    public static class DllFileAccess
    {
        public static void CreateSubassemblyDLL(string subassemblyName, string outputDLLPath, string xamlFileName)
        {
            string currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var template = new DllFileTemplate
            {
                SubassemblyClassName = subassemblyName,
                XamlFileName = xamlFileName,
                Version = currentVersion,
                ErrorMessage_SACRuntimeNotFound = WorkflowEngine.Resources.ErrorMessage_SACRuntimeNotFound,
                ErrorMessage_SACRuntimeOutDated = WorkflowEngine.Resources.ErrorMessage_SACRuntimeOutDated,
            };
            CompileCodes(template.GetSourceCode(), template.AssembliesReferenced, outputDLLPath);
        }

        private static void CompileCodes(string sourceCodes, string[] assembliesReferenced, string outputDLLPath)
        {
            // The third argument asks for debug information. The reference list names the
            // assemblies that the generated source compiles against.
            System.CodeDom.Compiler.CompilerParameters cp = new System.CodeDom.Compiler.CompilerParameters(assembliesReferenced, outputDLLPath, true);
            cp.GenerateExecutable = false;//generate DLL            

            using (Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider())
            {
                System.CodeDom.Compiler.CompilerResults cr = provider.CompileAssemblyFromSource(cp, sourceCodes);
                // Only errors throw here; warnings alone still leave the written library in place.
                if (cr.Errors.HasErrors)
                {
                    throw new System.ApplicationException("Failed to compile assembly from source!" + cr.Errors.ToString());
                }
            }
        }
    }
}
