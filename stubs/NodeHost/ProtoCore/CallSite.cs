// Stand-in for the visual-programming host's engine: the call site of a node, keeping the trace data of each of its calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ProtoCore
{
    /// <summary>
    /// One call site a node; a node replicated over a list is called once an item, and call i
    /// of a run keeps its trace data in <see cref="TraceData"/>[i], so the same item finds it
    /// again on the next run.
    /// </summary>
    public class CallSite
    {
        public CallSite(string callSiteID)
        {
            CallSiteID = callSiteID;
        }

        public string CallSiteID { get; }

        public List<SingleRunTraceData> TraceData { get; } = new List<SingleRunTraceData>();

        /// <summary>The trace data written out: the call site's id and its data as base64 text.</summary>
        public RawTraceData GetRawTraceData()
        {
            if (!TraceData.Any(t => t != null && t.HasData))
                return null;
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, TraceData.ToList());
                return new RawTraceData(CallSiteID, Convert.ToBase64String(stream.ToArray()));
            }
        }

        /// <summary>Replaces the trace data with what a written-out copy holds.</summary>
        public void LoadSerializedDataIntoTraceCache(string data)
        {
            TraceData.Clear();
            TraceData.AddRange(Deserialize(data));
        }

        private static List<SingleRunTraceData> Deserialize(string data)
        {
            if (string.IsNullOrEmpty(data))
                return new List<SingleRunTraceData>();
            using (var stream = new MemoryStream(Convert.FromBase64String(data)))
                return (List<SingleRunTraceData>)new BinaryFormatter().Deserialize(stream);
        }

        /// <summary>Every value kept in a written-out copy of one call site's trace data.</summary>
        public static List<ISerializable> GetAllSerializablesFromSingleRunTraceData(RawTraceData rawTraceData)
        {
            var result = new List<ISerializable>();
            if (rawTraceData == null)
                return result;
            foreach (var run in Deserialize(rawTraceData.Data))
                if (run != null)
                    result.AddRange(run.Data.Values.Where(v => v != null));
            return result;
        }

        /// <summary>A call site's trace data as kept outside the engine: its id and serialized data.</summary>
        [Serializable]
        public class RawTraceData
        {
            public RawTraceData(string id, string data)
            {
                ID = id;
                Data = data;
            }

            public string ID { get; }

            public string Data { get; }
        }
    }
}
