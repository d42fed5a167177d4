// Source of <workflow>_Proxy.dll: the subassembly class the corridor engine calls, handing every
// call on to the civil runtime's SubassemblyRunner for the workflow file beside this dll.
// %SubassemblyClassName_Proxy%, %XamlFileName_Proxy% and %Version_Proxy% are filled in by the
// subassembly dll before it compiles this text.
using System;
using System.IO;
using System.Reflection;

[assembly: AssemblyVersion("%Version_Proxy%")]
namespace Autodesk.SubassemblyComposer.CivilRuntime
{
    public class %SubassemblyClassName_Proxy%
    {
        private const string RunnerTypeName = "Autodesk.SubassemblyComposer.CivilRuntime.SubassemblyRunner";
        private const string RuntimeAssemblyName = "Autodesk.SubassemblyComposer.CivilRuntime";

        private readonly object _runner;
        private readonly Type _runnerType;

        public %SubassemblyClassName_Proxy%()
        {
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string workflowFile = Path.Combine(directory, "%XamlFileName_Proxy%");
            if (!Path.HasExtension(workflowFile))
                workflowFile += ".xaml";

            _runnerType = FindRunnerType();
            _runner = Activator.CreateInstance(_runnerType, new object[] { workflowFile, "%SubassemblyClassName_Proxy%" });
        }

        // The runtime is normally loaded already; otherwise it is taken from the program's folder.
        private static Type FindRunnerType()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.GetName().Name == RuntimeAssemblyName)
                    return assembly.GetType(RunnerTypeName, true);
            }
            string programFolder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            Assembly runtime = Assembly.LoadFrom(Path.Combine(programFolder, RuntimeAssemblyName + ".dll"));
            return runtime.GetType(RunnerTypeName, true);
        }

        private object Invoke(string methodName)
        {
            return _runnerType.GetMethod(methodName).Invoke(_runner, null);
        }

        public void Draw()
        {
            Invoke("Draw");
        }

        public void GetLogicalNames()
        {
            Invoke("GetLogicalNames");
        }

        public void GetInputParameters()
        {
            Invoke("GetInputParameters");
        }

        public void GetOutputParameters()
        {
            Invoke("GetOutputParameters");
        }

        public bool IsStationIndependent()
        {
            return (bool)Invoke("IsStationIndependent");
        }
    }
}
