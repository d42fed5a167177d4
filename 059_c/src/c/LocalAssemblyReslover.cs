/*
 * Loads assemblies the runtime fails to find by looking for a DLL named after the request, in the
 * executing assembly's folder. The handler only runs for loads that happen after AddResolver is
 * called.
 */
using System;
using System.IO;
using System.Reflection;

namespace c
{
    class LocalAssemblyReslover
    {
        private static Assembly Myhandler(object _, ResolveEventArgs e)
        {
            string dir1 = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string asn = e.Name;

            int commaIndex = 0;
            string delim = ",";
            if ((commaIndex = asn.IndexOf(delim)) > 0)
            {
                asn = e.Name.Substring(0, commaIndex);
            }
            else
                asn = e.Name;

            var afile = System.IO.Path.Combine(dir1, asn + ".dll");
            if (!File.Exists(afile))
            {
                // Returning null leaves the assembly unresolved for this handler.
                return null;
            }

            return Assembly.LoadFrom(afile);
        }
        public static void AddResolver()
        {
            // Each call adds the handler again.
            AppDomain.CurrentDomain.AssemblyResolve += Myhandler;
        }
    }
}
