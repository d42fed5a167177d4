// Stand-in for the host CAD program's API: hands out the COM objects (in the interop stand-ins beside it) for drawing objects.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// The COM wrappers live in the interop stand-ins (civil first, then the host's own); each has a
    /// static ComObjects.Wrap(DBObject) giving its wrapper for an object, or null for a kind it
    /// does not wrap.
    /// </summary>
    internal static class ComObjects
    {
        private static readonly string[] Providers =
        {
            "Autodesk.AECC.Interop.Land.ComObjects, CivilInterop",
            "Autodesk.AutoCAD.Interop.Common.ComObjects, CadInterop",
        };

        private static object application;

        public static object Wrap(DBObject obj)
        {
            if (obj == null || obj.IsNewObject)
                return null;
            foreach (string provider in Providers)
            {
                var wrap = Type.GetType(provider, false)?.GetMethod("Wrap", new[] { typeof(DBObject) });
                object wrapper = wrap?.Invoke(null, new object[] { obj });
                if (wrapper != null)
                    return wrapper;
            }
            return null;
        }

        /// <summary>The host's COM application object, made once.</summary>
        public static object Application
        {
            get
            {
                if (application == null)
                {
                    var type = Type.GetType("Autodesk.AutoCAD.Interop.AcadApplication, CadInterop", false);
                    if (type != null)
                        application = Activator.CreateInstance(type);
                }
                return application;
            }
        }
    }
}
