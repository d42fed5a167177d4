// The program's start: runs what is typed at the command prompt (part commands, system variables, the host's own commands).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using CoreApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Host
{
    /// <summary>
    /// Resolves a typed name in order: a gathered part command first, then a system variable, then
    /// SAVE or SAVEAS, else it reports an unknown command. A command runs between the document's
    /// will-start and ended events, under a document lock, with a non-static method called on an
    /// instance kept per document and type (a fresh one when no document is open); an exception is
    /// reported on the command line and raises the failed event instead.
    /// </summary>
    internal sealed class CommandRunner
    {
        private readonly Dictionary<string, MethodInfo> commands;
        // One instance of a command class per document, as the host keeps them.
        private readonly Dictionary<Document, Dictionary<Type, object>> instances = new Dictionary<Document, Dictionary<Type, object>>();

        public CommandRunner(Dictionary<string, MethodInfo> commands)
        {
            this.commands = commands;
        }

        public void Execute(string name)
        {
            if (commands.TryGetValue(name, out var method))
            {
                RunCommand(name, method);
                return;
            }
            if (CoreApp.IsSystemVariable(name))
            {
                SetVariable(name);
                return;
            }
            if (name.Equals("SAVEAS", StringComparison.OrdinalIgnoreCase) || name.Equals("SAVE", StringComparison.OrdinalIgnoreCase))
            {
                SaveAs();
                return;
            }
            HostCommandLine.WriteLine("Unknown command \"" + name.ToUpperInvariant() + "\".  Press F1 for help.");
            CoreApp.DocumentManager.MdiActiveDocument?.RaiseUnknownCommand(name);
        }

        private void RunCommand(string name, MethodInfo method)
        {
            var doc = CoreApp.DocumentManager.MdiActiveDocument;
            string globalName = name.ToUpperInvariant();
            try
            {
                doc?.RaiseCommandWillStart(globalName);
                object target = null;
                if (!method.IsStatic)
                    target = InstanceFor(doc, method.DeclaringType);
                using (doc?.LockDocument())
                    method.Invoke(target, null);
                doc?.RaiseCommandEnded(globalName);
            }
            catch (System.Exception ex)
            {
                var inner = Program.Inner(ex);
                HostCommandLine.WriteLine("Error in command " + globalName + ": " + inner.GetType().Name + ": " + inner.Message);
                try
                {
                    doc?.RaiseCommandFailed(globalName);
                }
                catch (System.Exception)
                {
                }
            }
        }

        private object InstanceFor(Document doc, Type type)
        {
            var key = doc;
            if (key == null)
                return Activator.CreateInstance(type, true);
            if (!instances.TryGetValue(key, out var byType))
                instances[key] = byType = new Dictionary<Type, object>();
            if (!byType.TryGetValue(type, out var instance))
                byType[type] = instance = Activator.CreateInstance(type, true);
            return instance;
        }

        /// <summary>As the host: "Enter new value for NAME &lt;current&gt;: "; Enter keeps the value.</summary>
        private static void SetVariable(string name)
        {
            string upper = name.ToUpperInvariant();
            object current = CoreApp.GetSystemVariable(name);
            string line = HostCommandLine.ReadLine("Enter new value for " + upper + " <" + Format(current) + ">: ");
            if (string.IsNullOrWhiteSpace(line))
                return;
            try
            {
                CoreApp.SetSystemVariable(name, line.Trim());
            }
            catch (System.Exception ex)
            {
                HostCommandLine.WriteLine("Invalid value for " + upper + ": " + Program.Inner(ex).Message);
            }
        }

        private static string Format(object value)
        {
            switch (value)
            {
                case double d: return d.ToString("0.####", CultureInfo.InvariantCulture);
                case double[] a: return string.Join(",", Array.ConvertAll(a, d => d.ToString("0.####", CultureInfo.InvariantCulture)));
                case string s: return "\"" + s + "\"";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static void SaveAs()
        {
            var doc = CoreApp.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return;
            string def = doc.IsNamedDrawing ? doc.Name : string.Empty;
            string line = HostCommandLine.ReadLine("Enter file name <" + def + ">: ");
            if (line == null)
                return;
            string path = line.Trim().Trim('"');
            if (path.Length == 0)
                path = def;
            if (path.Length == 0)
                return;
            try
            {
                doc.Database.SaveAs(path, DwgVersion.Current);
            }
            catch (System.Exception ex)
            {
                HostCommandLine.WriteLine("Cannot save " + path + ": " + ex.Message);
            }
        }
    }
}
