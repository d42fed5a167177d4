// Stand-in for the visual-programming host's engine: one warning a run raised, with the node that raised it.
using System;

namespace ProtoCore.Runtime
{
    public struct WarningEntry
    {
        public WarningEntry(string message, Guid graphNodeGuid)
        {
            Message = message;
            GraphNodeGuid = graphNodeGuid;
        }

        public string Message { get; }

        public Guid GraphNodeGuid { get; }

        public override string ToString() => Message;
    }
}
