// Stand-in for the visual-programming host: the trace data of the node call running now (what a node finds from its last run).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DynamoServices
{
    /// <summary>
    /// While a node runs, the host puts the trace data its call kept on the last run here; the
    /// node reads it (to find the object it made then) and sets what it made now. After the
    /// call the host takes the data back and keeps it with the node's call site.
    /// </summary>
    public static class TraceUtils
    {
        [ThreadStatic]
        private static Dictionary<string, ISerializable> current;

        private static Dictionary<string, ISerializable> Current => current ?? (current = new Dictionary<string, ISerializable>());

        /// <summary>The trace data kept under the key for the running call, or null.</summary>
        public static ISerializable GetTraceData(string key)
        {
            if (key == null)
                return null;
            Current.TryGetValue(key, out var value);
            return value;
        }

        /// <summary>Sets (or with null, removes) the trace data kept under the key for the running call.</summary>
        public static void SetTraceData(string key, ISerializable value)
        {
            if (key == null)
                return;
            if (value == null)
                Current.Remove(key);
            else
                Current[key] = value;
        }

        public static void ClearTLSKey(string key)
        {
            if (key != null)
                Current.Remove(key);
        }

        public static void ClearAllKnownTLSKeys() => Current.Clear();

        /// <summary>Puts a call's kept data in place before the call.</summary>
        internal static void Load(IDictionary<string, ISerializable> data)
        {
            Current.Clear();
            if (data == null)
                return;
            foreach (var kv in data)
                Current[kv.Key] = kv.Value;
        }

        /// <summary>Takes the data the call left, after the call.</summary>
        internal static Dictionary<string, ISerializable> Take()
        {
            var data = new Dictionary<string, ISerializable>(Current);
            Current.Clear();
            return data;
        }
    }
}
