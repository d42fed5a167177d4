// Stand-in for the visual-programming host's engine: the warnings of the last run.
using System;
using System.Collections.Generic;
using ProtoCore.Runtime;

namespace ProtoCore
{
    public class RuntimeStatus
    {
        private readonly List<WarningEntry> warnings = new List<WarningEntry>();

        public IEnumerable<WarningEntry> Warnings => warnings;

        public int WarningCount => warnings.Count;

        public void LogWarning(string message, Guid graphNodeGuid) => warnings.Add(new WarningEntry(message, graphNodeGuid));

        public void ClearWarnings() => warnings.Clear();
    }
}
