/*
 * Produces the C# source of a loader class. The loader forwards Draw, GetLogicalNames,
 * GetInputParameters and GetOutputParameters by reflection to a proxy class compiled separately.
 * GetSourceCode puts the subassembly name, XAML file name and version into a fixed source text,
 * and the caller compiles that text against AssembliesReferenced. When the generated class is
 * first used, its static constructor compiles or reuses the proxy library beside itself. It takes
 * the source for that library from ProxyDllTemplate.tpl in the composer's executable folder. It
 * then stores a single proxy instance and its method handles in static fields that every instance
 * of the loader shares.
 */
namespace Autodesk.SubassemblyComposer.FileAccess
{
    /// <summary>
    ///  class to read the template and create source code
    /// </summary>
    internal class DllFileTemplate
    {
        /// <summary>
        /// This becomes the generated class's name, so it must be a valid C# identifier. It is also
        /// the name of the proxy type, looked up in the Autodesk.SubassemblyComposer.CivilRuntime
        /// namespace of the proxy library.
        /// </summary>
        public string SubassemblyClassName;
        /// <summary>
        /// This names the proxy library that the generated class loads from its own folder; for
        /// "Lane" that is "Lane_Proxy.dll". It is also passed on to the proxy template's
        /// %XamlFileName_Proxy% token.
        /// </summary>
        public string XamlFileName;
        public string Version;

        public string ErrorMessage_SACRuntimeNotFound;
        public string ErrorMessage_SACRuntimeOutDated;

        /// <summary>
        /// Each read returns a new array. The template text repeats the same three names for its
        /// proxy compile and does not read this property. Windows Forms is needed there for
        /// Application.ExecutablePath, and System is needed for the CodeDom compiler types.
        /// </summary>
        public string[] AssembliesReferenced
        {
            get
            {
                string WindowsFormsAssembly = "System.Windows.Forms.dll";
                string MicrosoftCSharpAssembly = "Microsoft.CSharp.dll";
                string SystemAssembly = "System.dll";
                return new string[] { WindowsFormsAssembly, MicrosoftCSharpAssembly, SystemAssembly };
            }
        }


        /// <summary>
        /// Each token is replaced everywhere in the text, including inside the generated class's
        /// own Replace calls; that is how the concrete values reach the proxy template at run time.
        /// The _Proxy tokens are not equal to these three tokens, so they pass through unchanged.
        /// An ApplicationException from the proxy compile surfaces as a TypeInitializationException
        /// on first use of the generated class.
        /// </summary>
        public string GetSourceCode()
        {
            return _template.Replace("%SubassemblyClassName%", SubassemblyClassName)
                .Replace("%XamlFileName%", XamlFileName)
                .Replace("%Version%",Version);
        }

        /// <summary>
        /// The generated class rebuilds the proxy dll only when it is missing or older than
        /// ProxyDllTemplate.tpl; an existing proxy is loaded as it is when the template is absent.
        /// It swallows load failures, and then the Invoke calls later fail on null method fields.
        /// </summary>
        private string _template = @"
           using System;
           using System.Reflection;
           using System.IO;
           using System.CodeDom.Compiler;
           using Microsoft.CSharp;
           using System.Diagnostics;

           [assembly: System.Reflection.AssemblyVersion(""%Version%"")]
           namespace Subassembly
           {


               class %SubassemblyClassName%
               {
                   private static object _subassemblyProxy = null;
                   private static MethodInfo _DrawMethod = null;
                   private static MethodInfo _GetLogicalNamesMethod = null;
                   private static MethodInfo _GetInputParametersMethod = null;
                   private static MethodInfo _GetOutputParametersMethod = null;

                   static %SubassemblyClassName%()
                   {
                       // Read template file
                       string currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                       string dllFile = Path.Combine(currentDirectory, ""%XamlFileName%_Proxy.dll"");

                       // Read Subassembly Composer dlls directory
                       // todo@Sam: this directory should be read from registry??
                       string SACDirectory = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                       string templateFile = Path.Combine(SACDirectory, ""ProxyDllTemplate.tpl"");

                       // if proxy.dll doesn't exist, we create it; if ProxyDllTemplate.tpl is newer than proxy.dll, then we recreate proxy.dll
                       bool doRebuild = false;
                       if ( !File.Exists(dllFile) )
                            doRebuild = true;
                       else if ( File.Exists(templateFile) )
                       {
                           DateTime dllFileTime = File.GetLastWriteTime(dllFile);
                           DateTime templateFileTime = File.GetLastWriteTime(templateFile);
                           if ( dllFileTime < templateFileTime )
                                doRebuild = true;           
                       }
                       else
                       {
                            //without templateFile the existing proxy.dll is loaded as it is
                       }

                       if ( doRebuild )
                       {
                           string template = File.ReadAllText(templateFile);

                           string sourceCode = template.Replace(""%SubassemblyClassName_Proxy%"", ""%SubassemblyClassName%"");
                           sourceCode = sourceCode.Replace(""%XamlFileName_Proxy%"", ""%XamlFileName%"");
                           sourceCode = sourceCode.Replace(""%Version_Proxy%"", ""%Version%"");

                           string WindowsFormsAssembly = ""System.Windows.Forms.dll"";
                           string MicrosoftCSharpAssembly = ""Microsoft.CSharp.dll"";
                           string SystemAssembly = ""System.dll"";

                           string[] referencedAeemblies = new string[] { WindowsFormsAssembly, MicrosoftCSharpAssembly, SystemAssembly };

                           // Generate dll
                           if (File.Exists(dllFile))
                               File.Delete(dllFile); //if not able to delete? Is it possible that it is in use?

                           CompileCodes(sourceCode, referencedAeemblies, dllFile); 
                       }
                       
                       // Load dll and methods
                       InitializeMethods(dllFile); //what if dllFile doesn't exist?
                   }

                   private static void InitializeMethods(string dllFile)
                   {
                       try
                       {
                       Assembly civilRuntimeAssembly = Assembly.LoadFrom(dllFile);

                       Type subassemblyProxyType = civilRuntimeAssembly.GetType(""Autodesk.SubassemblyComposer.CivilRuntime.%SubassemblyClassName%"", true); //class name?

                       // Initialize the methods
                       _DrawMethod = subassemblyProxyType.GetMethod(""Draw"");
                       _GetLogicalNamesMethod = subassemblyProxyType.GetMethod(""GetLogicalNames"");
                       _GetInputParametersMethod = subassemblyProxyType.GetMethod(""GetInputParameters"");
                       _GetOutputParametersMethod = subassemblyProxyType.GetMethod(""GetOutputParameters"");
                        _subassemblyProxy = Activator.CreateInstance(subassemblyProxyType);
                       }
                       catch (Exception e)
                       {
                            //Debug.Assert(false, ""InitializeMethods error"");
                            //Debug.Assert(false, e.Message);
                       }
                   }

                   private static void CompileCodes(string sourceCodes, string[] assembliesReferenced, string outputDLLPath)
                   {
                       CompilerParameters cp = new CompilerParameters(assembliesReferenced, outputDLLPath, true);
                       cp.GenerateExecutable = false;//generate DLL            

                       using (CSharpCodeProvider provider = new CSharpCodeProvider())
                       {
                           CompilerResults cr = provider.CompileAssemblyFromSource(cp, sourceCodes); //handle if dll is in use and cannot be overwritten
                           if (cr.Errors.HasErrors)
                           {
                               //Debug.Assert(false, ""Failed to compile assembly from source!"" + cr.Errors.ToString());
                               throw new ApplicationException(""Failed to compile assembly from source!"" + cr.Errors.ToString());
                           }
                       }
                   }

                   public void Draw()
                   {
                       _DrawMethod.Invoke(_subassemblyProxy, null); //what if _GetLogicalNamesMethod doesn't exist?
                   }

                   public void GetLogicalNames()
                   {
                       _GetLogicalNamesMethod.Invoke(_subassemblyProxy, null);
                   }

                   public void GetOutputParameters()
                   {
                       _GetOutputParametersMethod.Invoke(_subassemblyProxy, null);
                   }

                   public void GetInputParameters()
                   {
                       _GetInputParametersMethod.Invoke(_subassemblyProxy, null);
                   }
               }
           }";
    }
}
