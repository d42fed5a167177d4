// Stand-in for the host CAD program's API: the runtime classes the host knows, by class name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Runtime
{
    public static partial class SystemObjects
    {
        /// <summary>
        /// The runtime classes of the object types loaded (the host's and the civil layer's), by
        /// their class name and by their type name; a name no class has gives null.
        /// </summary>
        public static RXClassDictionary ClassDictionary
        {
            get
            {
                LoadModules();
                var classes = new Dictionary<string, RXClass>(StringComparer.OrdinalIgnoreCase);
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (var type in types.Where(t => typeof(RXObject).IsAssignableFrom(t) && !t.IsAbstract))
                    {
                        var rx = RXClass.GetClass(type);
                        if (!classes.ContainsKey(rx.Name))
                            classes[rx.Name] = rx;
                        if (!classes.ContainsKey(type.Name))
                            classes[type.Name] = rx;
                    }
                }
                return new RXClassDictionary(classes);
            }
        }
    }
}
