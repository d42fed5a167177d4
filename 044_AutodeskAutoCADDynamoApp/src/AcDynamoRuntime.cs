using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DynamoApp.Services;
using Dynamo.Graph.Workspaces;
using Dynamo.Logging;
using Dynamo.Models;
using Dynamo.ViewModels;

namespace Autodesk.AutoCAD.DynamoApp
{
    /// <summary>
    /// The node host inside the drawing program: its model and state, the data the host programs add
    /// (icons, layout specs, object descriptors, data folders) and the running of a graph file.
    /// </summary>
    public static class AcDynamoRuntime
    {
        private const string AutoCADObjectDescriptors = "Autodesk.AutoCAD.DynamoNodes.AutoCADObjectDescriptors, AutoCADNodes";

        private static readonly List<Func<KeyValuePair<string, Stream>>> resourceStreamLoaders = new List<Func<KeyValuePair<string, Stream>>>();
        private static readonly List<Func<Stream>> layoutSpecLoaders = new List<Func<Stream>>();
        private static readonly List<string> objectDescriptorsRegisters = new List<string>();
        private static readonly HashSet<string> registeredDescriptors = new HashSet<string>(StringComparer.Ordinal);
        private static bool initialized;
        private static string userDataRoot;
        private static string commonDataRoot;

        public enum DynamoModelState
        {
            SHUTDOWN,
            OPEN,
            RUNNER
        }

        public static DynamoModelState DynamoState { get; set; } = DynamoModelState.SHUTDOWN;

        public static AcDynamoModel DynamoModel { get; internal set; }

        public static DynamoViewModel ViewModel { get; internal set; }

        /// <summary>Set while the player opens or runs a graph, so its runs keep their binding data as the player's.</summary>
        public static bool RunScriptFromPlayer { get; set; }

        /// <summary>Whether the node host's window is open (graphs are then run from it, not by command).</summary>
        public static bool DynamoStarted => DynamoState == DynamoModelState.OPEN;

        /// <summary>The release of the host program the node host belongs to.</summary>
        public const string ReleaseVersion = "2027";

        public static string Version => typeof(Dynamo.Models.DynamoModel).Assembly.GetName().Version.ToString();

        public static string HostVersion => Autodesk.AutoCAD.ApplicationServices.Core.Application.Version.ToString();

        /// <summary>The node host's data folder of the user, per node host version.</summary>
        public static string DynamoUserDataFolder => Path.Combine(userDataRoot ?? DefaultRoot(Environment.SpecialFolder.ApplicationData), VersionFolder);

        /// <summary>The node host's data folder shared by all users (samples, templates), per node host version.</summary>
        public static string DynamoCommonDataFolder => Path.Combine(commonDataRoot ?? DefaultRoot(Environment.SpecialFolder.CommonApplicationData), VersionFolder);

        private static string VersionFolder
        {
            get
            {
                var v = typeof(Dynamo.Models.DynamoModel).Assembly.GetName().Version;
                return v.Major.ToString(CultureInfo.InvariantCulture) + "." + v.Minor.ToString(CultureInfo.InvariantCulture);
            }
        }

        private static string DefaultRoot(Environment.SpecialFolder folder) => Path.Combine(Environment.GetFolderPath(folder), "NodeHost");

        public static IEnumerable<Func<KeyValuePair<string, Stream>>> ResourceStreamLoaders => resourceStreamLoaders.ToArray();

        public static IEnumerable<Func<Stream>> LayoutSpecLoaders => layoutSpecLoaders.ToArray();

        public static IEnumerable<string> ObjectDescriptorsRegisters => objectDescriptorsRegisters.ToArray();

        public static void Initialize()
        {
            if (initialized)
                return;
            initialized = true;
            AddObjectDescriptorsRegister(AutoCADObjectDescriptors);
        }

        public static void Terminate()
        {
            if (!initialized)
                return;
            initialized = false;
            if (DynamoModel != null && !DynamoModel.ShutdownRequested)
                DynamoModel.ShutDown(false);
            DynamoModel = null;
            ViewModel = null;
            DynamoState = DynamoModelState.SHUTDOWN;
        }

        public static void AddResourceStreamLoader(Func<KeyValuePair<string, Stream>> loader)
        {
            if (loader != null && !resourceStreamLoaders.Contains(loader))
                resourceStreamLoaders.Add(loader);
        }

        public static void RemoveResourceStreamLoader(Func<KeyValuePair<string, Stream>> loader) => resourceStreamLoaders.Remove(loader);

        public static void AddLayoutSpecLoader(Func<Stream> loader)
        {
            if (loader != null && !layoutSpecLoaders.Contains(loader))
                layoutSpecLoaders.Add(loader);
        }

        public static void RemoveLayoutSpecLoader(Func<Stream> loader) => layoutSpecLoaders.Remove(loader);

        /// <summary>Names ("Type, Assembly") a node library's IObjectDescriptorsRegister; it registers when the model is made.</summary>
        public static void AddObjectDescriptorsRegister(string typeName)
        {
            if (!string.IsNullOrEmpty(typeName) && !objectDescriptorsRegisters.Contains(typeName))
                objectDescriptorsRegisters.Add(typeName);
            if (DynamoModel != null)
                RegisterObjectDescriptors();
        }

        /// <summary>Sets the roots of the user's and the shared data folders of the node host.</summary>
        public static void SetAppDataPaths(string userDataFolder, string commonDataFolder)
        {
            userDataRoot = userDataFolder;
            commonDataRoot = commonDataFolder;
        }

        /// <summary>Lets each named register add its descriptors, once; a library that is not installed is logged and skipped.</summary>
        internal static void RegisterObjectDescriptors()
        {
            foreach (var name in objectDescriptorsRegisters.ToArray())
            {
                if (registeredDescriptors.Contains(name))
                    continue;
                Type type;
                try
                {
                    type = Type.GetType(name, false) ?? GraphRunner.FindType(name, null);
                }
                catch (Exception)
                {
                    type = null;
                }
                if (type == null || !typeof(IObjectDescriptorsRegister).IsAssignableFrom(type))
                {
                    LogMessage.Warning("Object descriptors not found: " + name);
                    continue;
                }
                registeredDescriptors.Add(name);
                ((IObjectDescriptorsRegister)Activator.CreateInstance(type)).RegisterDescriptors();
            }
        }

        /// <summary>Writes a line to the command line of the active document.</summary>
        public static void WriteLine(string message)
        {
            var document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (document != null)
                document.Editor.WriteMessage(message + "\n");
            else
                System.Diagnostics.Trace.WriteLine(message);
        }

        /// <summary>
        /// Runs an action on the node host's model without its window (made as a runner when there
        /// is none): onRunning when a graph run starts, onCompleted with the run's warnings when it
        /// ends, onEnded after the action whatever happened. What the action throws is thrown on.
        /// </summary>
        public static void RunDynamoAction(Action action, Action onRunning, Action<IList<string>> onCompleted, Action onEnded)
        {
            EnsureRunner();
            var model = DynamoModel;
            EventHandler<EventArgs> started = (sender, e) => onRunning?.Invoke();
            EventHandler<EvaluationCompletedEventArgs> completed = (sender, e) =>
            {
                var warnings = model.EngineController?.LiveRunnerRuntimeCore.RuntimeStatus.Warnings.Select(w => w.Message).ToList() ?? new List<string>();
                if (e.Error != null)
                    warnings.Add(e.Error.Message);
                onCompleted?.Invoke(warnings);
            };
            model.EvaluationStarted += started;
            model.EvaluationCompleted += completed;
            try
            {
                action?.Invoke();
            }
            finally
            {
                model.EvaluationStarted -= started;
                model.EvaluationCompleted -= completed;
                onEnded?.Invoke();
            }
        }

        /// <summary>Opens a graph file on the runner model, runs it and writes the values of its output nodes.</summary>
        public static void RunDynamoScript(string path)
        {
            EnsureRunner();
            DocumentContext.StartupDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            DynamoModel.OpenFileFromPath(path, true);
            DynamoModel.ForceRun();
            foreach (var node in DynamoModel.CurrentWorkspace.Nodes.Where(n => n.IsSetAsOutput))
                WriteLine(node.Name + ": " + Format(node.CachedValue));
        }

        private static void EnsureRunner()
        {
            if (DynamoModel != null && !DynamoModel.ShutdownRequested)
                return;
            Initialize();
            AcDynamo.Instance.CreateDynamo(true);
            DynamoState = DynamoModelState.RUNNER;
        }

        /// <summary>A value as the player shows it: lists in brackets, numbers in invariant form.</summary>
        internal static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return "null";
                case string s:
                    return s;
                case IDictionary dict:
                    return "{" + string.Join(", ", dict.Keys.Cast<object>().Select(k => Format(k) + ": " + Format(dict[k]))) + "}";
                case IEnumerable items:
                    return "[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]";
                case IFormattable f:
                    return f.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
