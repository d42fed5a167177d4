// Stand-in for the DGN program's COM interface: the workspace's configuration variables.
using System;
using System.Collections.Generic;

namespace Bentley.Interop.MicroStationDGN
{
    public class Workspace
    {
        private readonly Dictionary<string, string> variables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public bool IsConfigurationVariableDefined(string Name)
        {
            return variables.ContainsKey(Name);
        }

        /// <summary>The variable's value; with Expand, $(NAME) references and environment variables are expanded.</summary>
        public string ConfigurationVariableValue(string Name, bool Expand)
        {
            // An undefined variable reads as empty, as in a configuration file.
            if (!variables.TryGetValue(Name, out string value))
                return string.Empty;
            if (!Expand)
                return value;
            foreach (var pair in variables)
                value = value.Replace("$(" + pair.Key + ")", pair.Value);
            return Environment.ExpandEnvironmentVariables(value);
        }

        public void AddConfigurationVariable(string Name, string Value, bool AddToUserConfigurationFile)
        {
            variables[Name] = Value ?? string.Empty;
        }
    }
}
