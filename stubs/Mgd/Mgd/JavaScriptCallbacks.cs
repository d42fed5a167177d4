// Stand-in for the host bridge of the drainage analysis add-in: the web page calling the add-in's [JavaScriptCallback] methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Civil.IDDA.Mgd
{
    /// <summary>
    /// Finds the static [JavaScriptCallback] methods of the loaded assemblies by name and calls
    /// them with the page's JSON argument, as the host's web view does when its page calls one.
    /// </summary>
    public static class JavaScriptCallbacks
    {
        /// <summary>Calls the named callback with the JSON text and returns the text it gives back.</summary>
        public static string Invoke(string name, string json)
        {
            var method = Find(name) ?? throw new ArgumentException("No JavaScript callback named " + name, nameof(name));
            try
            {
                var result = method.Invoke(null, new object[] { json });
                if (result is Task task)
                    result = Await(task);
                return result?.ToString() ?? string.Empty;
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Calls a callback written as the page sends it: its name, a space, then its JSON argument
        /// ("{}" when none is written).
        /// </summary>
        public static string InvokeLine(string line)
        {
            line = line.Trim();
            int space = line.IndexOf(' ');
            string name = space < 0 ? line : line.Substring(0, space);
            string json = space < 0 ? "{}" : line.Substring(space + 1).Trim();
            return Invoke(name, json);
        }

        /// <summary>
        /// Waits for an asynchronous callback as the page's web view does, keeping the host's
        /// window messages flowing so work the callback sends back to the host's thread runs.
        /// </summary>
        private static object Await(Task task)
        {
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            task.GetAwaiter().GetResult();
            return task.GetType().GetProperty("Result")?.GetValue(task);
        }

        private static MethodInfo Find(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var type in TypesOf(assembly))
                {
                    MethodInfo[] methods;
                    try
                    {
                        methods = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly);
                    }
                    catch (System.Exception)
                    {
                        continue;
                    }
                    foreach (var method in methods)
                    {
                        JavaScriptCallbackAttribute attribute;
                        try
                        {
                            attribute = method.GetCustomAttributes(typeof(JavaScriptCallbackAttribute), false).FirstOrDefault() as JavaScriptCallbackAttribute;
                        }
                        catch (System.Exception)
                        {
                            // A method whose other attributes need a library missing here is no callback.
                            continue;
                        }
                        if (attribute != null && attribute.Name == name)
                            return method;
                    }
                }
            }
            return null;
        }

        private static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            if (assembly.IsDynamic || !assembly.GetReferencedAssemblies().Any(r => r.Name == "CadApi"))
                return Enumerable.Empty<Type>();
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
