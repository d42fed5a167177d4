// Stand-in for the visual-programming host's engine: a value a node gave on its last run, as the host shows it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ProtoCore.Mirror
{
    public class MirrorData
    {
        public MirrorData(object data)
        {
            Data = data;
        }

        public object Data { get; }

        public bool IsNull => Data == null;

        public bool IsCollection => Data is IEnumerable && !(Data is string);

        public IEnumerable<MirrorData> GetElements() =>
            IsCollection ? ((IEnumerable)Data).Cast<object>().Select(d => new MirrorData(d)).ToList() : new List<MirrorData>();

        public string StringData => Data?.ToString();
    }
}
