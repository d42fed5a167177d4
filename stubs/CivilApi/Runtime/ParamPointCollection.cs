// Stand-in for the civil layer: the named point parameters of the corridor state.
using System.Collections.Generic;

namespace Autodesk.Civil.Runtime
{
    public class ParamPointCollection
    {
        private readonly Dictionary<string, ParamPoint> points = new Dictionary<string, ParamPoint>();

        /// <summary>Throws KeyNotFoundException for a name never added.</summary>
        public ParamPoint this[string key] => points[key];

        public int Count => points.Count;

        /// <summary>The point of that name, made when it is new.</summary>
        public ParamPoint Add(string key)
        {
            if (!points.TryGetValue(key, out var point))
            {
                point = new ParamPoint(key);
                points.Add(key, point);
            }
            return point;
        }
    }
}
