// Stand-in for the visual-programming host's engine: the call sites of the graph's nodes, by node id.
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoCore.DSASM;

namespace ProtoCore
{
    public class RuntimeData
    {
        private readonly Dictionary<Guid, List<CallSite>> callsites = new Dictionary<Guid, List<CallSite>>();

        /// <summary>The call site of a node, made on first use.</summary>
        public CallSite GetOrCreateCallSite(Guid nodeGuid)
        {
            if (!callsites.TryGetValue(nodeGuid, out var list))
                callsites[nodeGuid] = list = new List<CallSite>();
            if (list.Count == 0)
                list.Add(new CallSite(nodeGuid.ToString()));
            return list[0];
        }

        public IDictionary<Guid, List<CallSite>> GetCallsitesForNodes(IEnumerable<Guid> nodeGuids, Executable executable)
        {
            var result = new Dictionary<Guid, List<CallSite>>();
            foreach (var guid in nodeGuids ?? Enumerable.Empty<Guid>())
                if (callsites.TryGetValue(guid, out var list))
                    result[guid] = list;
            return result;
        }

        /// <summary>The written-out trace data of the nodes whose calls kept any.</summary>
        public IDictionary<Guid, List<CallSite.RawTraceData>> GetTraceDataForNodes(IEnumerable<Guid> nodeGuids, Executable executable)
        {
            var result = new Dictionary<Guid, List<CallSite.RawTraceData>>();
            foreach (var kv in GetCallsitesForNodes(nodeGuids, executable))
            {
                var raw = kv.Value.Select(c => c.GetRawTraceData()).Where(r => r != null).ToList();
                if (raw.Count > 0)
                    result[kv.Key] = raw;
            }
            return result;
        }

        /// <summary>Puts trace data read from outside (a drawing or a graph file) into the nodes' call sites.</summary>
        public void SetTraceDataForNodes(IEnumerable<KeyValuePair<Guid, List<CallSite.RawTraceData>>> traceData)
        {
            if (traceData == null)
                return;
            foreach (var kv in traceData)
            {
                var raw = kv.Value?.FirstOrDefault(r => r != null);
                if (raw == null)
                    continue;
                GetOrCreateCallSite(kv.Key).LoadSerializedDataIntoTraceCache(raw.Data);
            }
        }
    }
}
