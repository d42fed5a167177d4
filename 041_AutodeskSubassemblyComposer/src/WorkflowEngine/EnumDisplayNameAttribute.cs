using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Reflection;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// ResourceManager for the WPF or XAML enumerator type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumDisplayNameAttribute : Attribute
    {
        /// <summary>
        /// Static cache shared by every instance and keyed by provider type name plus resource key.
        /// It is not locked, so attributes built on several threads at once can clash on Add.
        /// </summary>
        static readonly Dictionary<string, string> _cacheResources = new Dictionary<string, string>(); 

        string _displayName;

        /// <summary>
        /// Get the value from ResourceManager according to the resource key.
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
        }

        /// <summary>
        /// Get the value from ResourceManager according to the resource key.
        /// </summary>
        /// <param name="resourceManagerProvider">What provides the resource manager.</param>
        /// <param name="resourceKey">The resource key which point to the value in ResourceManager.</param>
        public EnumDisplayNameAttribute(Type resourceManagerProvider, string resourceKey)
        {
            // The two parts are joined with no separator, so different provider and key pairs can
            // produce the same cache key.
            string fullKey = resourceManagerProvider.FullName + resourceKey;
            if (_cacheResources.ContainsKey(fullKey))
            {
                _displayName = _cacheResources[fullKey];
            }
            else
            {
                bool found = false;
                // Only non-public static properties of type ResourceManager are searched, in
                // reflection order, and the first non-empty value is used.
                var props = resourceManagerProvider.GetProperties(BindingFlags.NonPublic | BindingFlags.Static);

                foreach (var p in props)
                {
                    if (p.PropertyType == typeof(ResourceManager))
                    {
                        var manager = (ResourceManager)p.GetValue(null, null);
                        // The lookup uses the current UI culture, but the result is cached for all
                        // cultures, so later culture changes do not take effect.
                        _displayName = manager.GetString(resourceKey);
                        if (!string.IsNullOrEmpty(_displayName))
                        {
                            found = true;
                            _cacheResources.Add(fullKey, _displayName);
                            break;
                        }
                    }
                }

                // When no resource is found, the key itself is shown, and that fallback is cached
                // too.
                if (!found) // use resourceKey instead
                {
                    _displayName = resourceKey;
                    _cacheResources.Add(fullKey, resourceKey);
                }
            }
        }
    }
}
