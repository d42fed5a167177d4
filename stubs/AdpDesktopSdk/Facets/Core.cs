// Stand-in for the desktop telemetry SDK: the core facet of an event, holding the facets added to it.
using System;
using System.Collections.Generic;

namespace Autodesk.ADPDesktopSDK.Facets
{
    public class Core
    {
        public enum TypeEnum
        {
            Feature
        }

        public enum ScopeEnum
        {
            AllScopes
        }

        private readonly Dictionary<Type, object> _facets = new Dictionary<Type, object>();

        public Core(JsonValue value)
        {
        }

        public TypeEnum Type { get; set; }
        public ScopeEnum Scope { get; set; }

        /// <summary>
        /// Returns the event's facet of the given kind, adding it on first request.
        /// </summary>
        public T Facet<T>() where T : new()
        {
            if (!_facets.TryGetValue(typeof(T), out object facet))
            {
                facet = new T();
                _facets.Add(typeof(T), facet);
            }
            return (T)facet;
        }
    }
}
