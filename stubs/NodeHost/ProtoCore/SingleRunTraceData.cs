// Stand-in for the visual-programming host's engine: the trace data one call of a node kept (key to serializable value).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ProtoCore
{
    [Serializable]
    public class SingleRunTraceData
    {
        public SingleRunTraceData()
        {
        }

        public SingleRunTraceData(IDictionary<string, ISerializable> data)
        {
            if (data != null)
                foreach (var kv in data)
                    Data[kv.Key] = kv.Value;
        }

        public Dictionary<string, ISerializable> Data { get; } = new Dictionary<string, ISerializable>();

        public bool HasData => Data.Count > 0;
    }
}
