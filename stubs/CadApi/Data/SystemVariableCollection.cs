// Stand-in for the host CAD program's API: the system variables as bindable objects, by name.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Windows.Data
{
    public sealed class SystemVariableCollection
    {
        private readonly Dictionary<string, SystemVariable> variables = new Dictionary<string, SystemVariable>(StringComparer.OrdinalIgnoreCase);

        internal SystemVariableCollection() { }

        /// <summary>The variable of that name, or null when the host has none.</summary>
        public SystemVariable this[string name]
        {
            get
            {
                if (!ApplicationServices.Core.Application.IsSystemVariable(name))
                    return null;
                if (!variables.TryGetValue(name, out var variable))
                    variables[name] = variable = new SystemVariable(name);
                return variable;
            }
        }
    }
}
