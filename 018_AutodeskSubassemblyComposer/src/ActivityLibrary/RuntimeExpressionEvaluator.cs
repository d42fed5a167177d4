/*
 * Evaluates an expression string by pasting it into a C# source template as the body of a static
 * Run method. The source is compiled in memory against mscorlib, System and the
 * Subassembly.WorkflowEngine.dll found next to the executing assembly, and the generated method is
 * then invoked by reflection. Any compile error makes the result default(T).
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Text;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    class RuntimeExpressionEvaluator<T>
    {
        public static T Evaluate(string vbExpression)
        {
            CompilerParameters options = new CompilerParameters();
            options.CompilerOptions = "/target:library /optimize";
            options.GenerateInMemory = true;
            options.IncludeDebugInformation = false;
            options.ReferencedAssemblies.Add("mscorlib.dll");
            options.ReferencedAssemblies.Add("System.dll");
            string selfasm = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Subassembly.WorkflowEngine.dll");
            options.ReferencedAssemblies.Add(selfasm);
            string template = " \r\n" +
                              "                                using System;\r\n" +
                              "                                using Autodesk.SubassemblyComposer.WorkflowEngine;\r\n" +
                              "                                public class TemporaryClass \r\n" +
                              "                                {\r\n" +
                              "                                   public static <T> Run() \r\n" +
                              "                                   {\r\n" +
                              "                                     return <vbExpression>; \r\n" +
                              "                                   }\r\n" +
                              "                                }";

            var sb = new StringBuilder(template);
            sb.Replace("<vbExpression>", vbExpression);
            // The short type name is written into the source, so T must be resolvable under the
            // template's two using directives; for T = bool the method is declared as returning
            // Boolean.
            sb.Replace("<T>", typeof(T).Name);
            // Every occurrence of "True" in the source is changed to "true", so a Visual Basic
            // style literal such as "True" compiles as the C# keyword.
            sb.Replace("True", "true"); // actual will always be lowercase
            var provider = CodeDomProvider.CreateProvider("CSharp");
            string s = sb.ToString();  
            CompilerResults results = provider.CompileAssemblyFromSource(options, s);
            if (!results.Errors.HasErrors)
            {
                // The instance is created only to get its Type; Run is static, so the target
                // passed to Invoke is ignored.
                var type = results.CompiledAssembly.CreateInstance("TemporaryClass").GetType();
                return (T)type.GetMethod("Run").Invoke(type, null);
            }

            return default(T);
        }
    }
}
