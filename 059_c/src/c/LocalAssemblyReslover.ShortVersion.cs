/*
 * Retries failed assembly loads in the current AppDomain from the executing assembly's folder,
 * looking for a .dll with the requested simple name. AddResolver must run before the load it
 * should rescue.
 */
using System;
using System.IO;
using System.Reflection;

namespace c
{
    class LocalAssemblyReslover
    {

        static Assembly Myhandler(object _, ResolveEventArgs e)
        {
            string folderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            int commaIndex = e.Name.IndexOf(",");
            string assemblyName = commaIndex > 0 ? e.Name.Substring(0, commaIndex) : e.Name;
            string assemblyPath = Path.Combine(folderPath, assemblyName + ".dll");
            // Returning null lets the runtime report its usual load failure.
            if (!File.Exists(assemblyPath)) return null;
            Assembly assembly = Assembly.LoadFrom(assemblyPath);
            return assembly;            
       }

        public static void AddResolver()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Myhandler);
        }

    }
}
