// The program's start: a console program standing in for the host CAD program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Host
{
    /// <summary>
    /// mono bin/Host.exe [drawing] [--sysvar NAME=VALUE]... [--parts NAME,NAME]
    /// Opens the drawing given (the stand-in database's text format) or a new one, loads the part
    /// assemblies beside it, calls Initialize on their extension applications, gathers their
    /// commands, then reads commands from standard input at "Command: ". A system variable's name
    /// asks for its new value; SAVEAS writes the drawing; end of input (or QUIT) calls Terminate
    /// on each extension application and ends with 0. --sysvar sets a variable before the parts
    /// load (as the host's saved settings would, e.g. INTERNETACCESS=1); --parts loads only the
    /// part assemblies named (by assembly name).
    /// </summary>
    public static class Program
    {
        private static readonly string[] StandIns = { "Host", "CadApi", "CivilApi", "UIFramework", "CadInterop", "CivilInterop", "DgnInterop", "WordInterop", "NodeHost", "MapApi", "MapWorkflow", "IfcFramework", "AdWindows", "PlayerSdk", "Telerik", "PresentationCore" };
        // --parts A,B loads only the named part assemblies (all of them when not given).
        private static string[] onlyParts;

        public static int Main(string[] args)
        {
            return Run(args, Console.In, Console.Out);
        }

        /// <summary>Runs the host over the given typed lines and output; returns its exit code.</summary>
        public static int Run(string[] args, TextReader input, TextWriter output)
        {
            HostCommandLine.SetInputOutput(input, output);
            // As the host does, an error in a window's message handler is reported on the command
            // line and the windows stay open (with no handler Mono closes every window).
            System.Windows.Forms.Application.ThreadException -= ReportWindowError;
            System.Windows.Forms.Application.ThreadException += ReportWindowError;
            MakeProductKey();
            string drawing = null;
            var settings = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--sysvar" && i + 1 < args.Length)
                {
                    settings.Add(args[++i]);
                }
                else if (args[i] == "--parts" && i + 1 < args.Length)
                {
                    onlyParts = args[++i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }
                else if (drawing == null)
                {
                    drawing = args[i];
                }
            }

            OpenDrawing(drawing);
            foreach (var setting in settings)
                SetVariableArgument(setting);

            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => ResolveBeside(folder, e.Name);
            var parts = LoadParts(folder);
            var applications = InitializeParts(parts);
            var commands = GatherCommands(parts);

            var runner = new CommandRunner(commands);
            HostCommandLine.CommandRunner = runner.Execute;
            bool screen = true;
            while (true)
            {
                try
                {
                    CoreApp.RaiseIdle();
                }
                catch (System.Exception ex)
                {
                    HostCommandLine.WriteLine("Error in idle handler: " + Inner(ex).Message);
                }
                if (!HostCommandLine.AtLineStart)
                    HostCommandLine.WriteLine(string.Empty);
                // While no line is typed, the host's thread keeps its window messages flowing, as
                // the host's idle loop does, so work posted to it (Control.Invoke) runs between commands.
                var typed = System.Threading.Tasks.Task.Run(() => HostCommandLine.ReadLine("Command: "));
                while (!typed.Wait(10) && screen)
                {
                    try
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    catch (TypeInitializationException)
                    {
                        // Without a screen there are no windows, so no messages to keep flowing.
                        screen = false;
                    }
                }
                string line = typed.Result;
                if (line == null)
                    break;
                string name = line.Trim().TrimStart('_', '.', '\'');
                if (name.Length == 0)
                    continue;
                if (name.Equals("QUIT", StringComparison.OrdinalIgnoreCase) || name.Equals("EXIT", StringComparison.OrdinalIgnoreCase))
                    break;
                runner.Execute(name);
            }

            for (int i = applications.Count - 1; i >= 0; i--)
            {
                try
                {
                    applications[i].Terminate();
                }
                catch (System.Exception ex)
                {
                    HostCommandLine.WriteLine("Error terminating " + applications[i].GetType().FullName + ": " + Inner(ex).Message);
                }
            }
            try
            {
                CoreApp.RaiseQuit();
            }
            catch (System.Exception ex)
            {
                HostCommandLine.WriteLine("Error in quit handler: " + Inner(ex).Message);
            }
            return 0;
        }

        private static void ReportWindowError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            HostCommandLine.WriteLine("Error in window message handler: " + Inner(e.Exception).Message);
        }

        /// <summary>
        /// Makes the product key an installed host holds in the machine's registry. Mono keeps that
        /// registry in a folder only root may write, so the host keeps it in the user's own Mono
        /// registry folder unless MONO_REGISTRY_PATH names another.
        /// </summary>
        private static void MakeProductKey()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "registry"));
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(HostApplicationServices.Current.MachineRegistryProductRootKey)?.Dispose();
        }

        private static void SetVariableArgument(string text)
        {
            int eq = text.IndexOf('=');
            if (eq <= 0)
                return;
            string name = text.Substring(0, eq).Trim();
            string value = text.Substring(eq + 1).Trim();
            try
            {
                CoreApp.SetSystemVariable(name, value);
            }
            catch (System.Exception ex)
            {
                HostCommandLine.WriteLine("Cannot set " + name + ": " + ex.Message);
            }
        }

        private static void OpenDrawing(string drawing)
        {
            if (!string.IsNullOrEmpty(drawing))
            {
                try
                {
                    CoreApp.DocumentManager.Open(drawing);
                    return;
                }
                catch (System.Exception ex)
                {
                    HostCommandLine.WriteLine("Cannot open drawing " + drawing + ": " + ex.Message);
                }
            }
            CoreApp.DocumentManager.Add(null);
        }

        private static Assembly ResolveBeside(string folder, string fullName)
        {
            string name = new AssemblyName(fullName).Name;
            foreach (var ext in new[] { ".dll", ".exe" })
            {
                string path = Path.Combine(folder, name + ext);
                if (File.Exists(path))
                    return Assembly.LoadFrom(path);
            }
            return null;
        }

        /// <summary>Every assembly beside the host that uses the host's API, except the stand-ins and the host itself.</summary>
        private static List<Assembly> LoadParts(string folder)
        {
            var parts = new List<Assembly>();
            var files = Directory.GetFiles(folder, "*.dll").Concat(Directory.GetFiles(folder, "*.exe"))
                .OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase);
            foreach (var file in files)
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (StandIns.Contains(name, StringComparer.OrdinalIgnoreCase))
                    continue;
                if (onlyParts != null && !onlyParts.Contains(name, StringComparer.OrdinalIgnoreCase))
                    continue;
                try
                {
                    AssemblyName.GetAssemblyName(file);
                }
                catch (System.Exception)
                {
                    continue;
                }
                try
                {
                    var asm = Assembly.LoadFrom(file);
                    if (asm.GetReferencedAssemblies().Any(r => r.Name == "CadApi"))
                        parts.Add(asm);
                }
                catch (System.Exception ex)
                {
                    HostCommandLine.WriteLine("Cannot load " + Path.GetFileName(file) + ": " + ex.Message);
                }
            }
            return parts;
        }

        private static readonly Dictionary<Assembly, Type[]> usableTypes = new Dictionary<Assembly, Type[]>();

        /// <summary>The types of a part that load here; one line reports those that do not.</summary>
        internal static Type[] TypesOf(Assembly asm)
        {
            if (usableTypes.TryGetValue(asm, out var cached))
                return cached;
            Type[] types;
            string firstError = null;
            try
            {
                types = asm.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                firstError = ex.LoaderExceptions.FirstOrDefault(e => e != null)?.Message ?? ex.Message;
                types = ex.Types.Where(t => t != null).ToArray();
            }
            int failed = 0;
            var usable = new List<Type>();
            foreach (var t in types)
            {
                try
                {
                    typeof(IExtensionApplication).IsAssignableFrom(t);
                    t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                    usable.Add(t);
                }
                catch (System.Exception ex)
                {
                    failed++;
                    firstError = firstError ?? ex.Message;
                }
            }
            if (firstError != null)
                HostCommandLine.WriteLine("Cannot load some types of " + asm.GetName().Name + ": " + firstError);
            return usableTypes[asm] = usable.ToArray();
        }

        private static List<IExtensionApplication> InitializeParts(List<Assembly> parts)
        {
            var applications = new List<IExtensionApplication>();
            foreach (var asm in parts)
            {
                var named = asm.GetCustomAttributes(typeof(ExtensionApplicationAttribute), false)
                    .Cast<ExtensionApplicationAttribute>().Select(a => a.Type).Where(t => t != null).ToList();
                var types = named.Count > 0 ? named
                    : TypesOf(asm).Where(t => t.IsClass && !t.IsAbstract && t.IsPublic && typeof(IExtensionApplication).IsAssignableFrom(t)).ToList();
                foreach (var type in types)
                {
                    try
                    {
                        var app = (IExtensionApplication)Activator.CreateInstance(type, true);
                        applications.Add(app);
                        app.Initialize();
                    }
                    catch (System.Exception ex)
                    {
                        HostCommandLine.WriteLine("Error initializing " + type.FullName + ": " + Inner(ex).Message);
                    }
                }
            }
            return applications;
        }

        private static Dictionary<string, MethodInfo> GatherCommands(List<Assembly> parts)
        {
            var commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (var asm in parts)
            {
                var named = asm.GetCustomAttributes(typeof(CommandClassAttribute), false)
                    .Cast<CommandClassAttribute>().Select(a => a.Type).Where(t => t != null).ToList();
                var types = named.Count > 0 ? named.ToArray() : TypesOf(asm);
                foreach (var type in types)
                {
                    MethodInfo[] methods;
                    try
                    {
                        methods = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                    }
                    catch (System.Exception)
                    {
                        continue;
                    }
                    foreach (var method in methods)
                    {
                        object[] attributes;
                        try
                        {
                            attributes = method.GetCustomAttributes(typeof(CommandMethodAttribute), false);
                        }
                        catch (System.Exception)
                        {
                            continue;
                        }
                        foreach (CommandMethodAttribute attribute in attributes)
                            if (!string.IsNullOrEmpty(attribute.GlobalName) && !commands.ContainsKey(attribute.GlobalName))
                                commands.Add(attribute.GlobalName, method);
                    }
                }
            }
            return commands;
        }

        internal static System.Exception Inner(System.Exception ex)
        {
            while (ex is TargetInvocationException && ex.InnerException != null)
                ex = ex.InnerException;
            return ex;
        }
    }
}
