/*
 * A category attribute whose text is looked up in a resource class when the designer reads it. The
 * constructor passes the resource key to CategoryAttribute as the raw value. The base class hands
 * that key to GetLocalizedString, which finds a static non-public ResourceManager property on the
 * provider type and reads the string. Results go into a static dictionary shared by every
 * instance. Index only stores the number passed in.
 */
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Autodesk.SubassemblyComposer.ActivityLibrary
{
    /// <summary>
    /// Dynamically put the attribute in the Xaml view.
    /// Using this attribute to override the static attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    class CustomCategoryAttribute: CategoryAttribute
    {
        public CustomCategoryAttribute(Type resourceManagerProvider, string resourceKey, int index): base(resourceKey)
        {
            ResourceManagerProvider = resourceManagerProvider;
            Index = index;
        }

        public int Index { get; private set; }

        private Type ResourceManagerProvider { get; set; }

        protected override string GetLocalizedString(string value)
        {
            // Joining the provider's full name and the key keeps the same key from two resource
            // classes apart.
            var key = ResourceManagerProvider.FullName + value;
            if (_cacheResources.ContainsKey(key))
                return _cacheResources[key];

            // Only the first ResourceManager property found is used. If there is none, an empty
            // string is returned and nothing is cached, so the search runs again on the next call.
            foreach (var property in ResourceManagerProvider.GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
            {
                if (property.PropertyType == typeof(System.Resources.ResourceManager))
                {
                    var rm = (System.Resources.ResourceManager)property.GetValue(null, null);
                    // For a key missing from the resources GetString gives null, and that null is
                    // cached and returned.
                    var displayName = rm.GetString(value);
                    _cacheResources.Add(key, displayName);
                    return displayName;
                }
            }

            return string.Empty;
        }

        private static Dictionary<string, string> _cacheResources = new Dictionary<string, string>();
    }
}
